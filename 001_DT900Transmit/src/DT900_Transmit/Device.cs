/*
 * A single public field holds a file name, and the class has no behavior.
 */
namespace DT900_Transmit.DT900_Transmit
{
	public class Device
	{
		public string Fname; // ファイル名
	}
}
