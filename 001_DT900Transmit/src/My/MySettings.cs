using System.Configuration;

namespace DT900_Transmit.My
{
	/// <summary>
	/// The project's settings (My.Settings); it holds no setting yet.
	/// </summary>
	internal sealed class MySettings : ApplicationSettingsBase
	{
		private static readonly MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}
