/*
 * Holds three strings, each set once by the constructor and read back through a getter; ToString
 * yields the display name.
 */
using System.Runtime.CompilerServices;

namespace Startup
{
	internal class Bootstrapper
	{
		/// <summary>
		/// Fields are typed object, but the constructor only assigns strings, so the getters' casts
		/// succeed, including on null.
		/// </summary>
		private object primaryLabel;

		private object displayName;

		private object tag;

		public string GetPrimaryLabel()
		{
			return (string)primaryLabel;
		}

		public string GetDisplayName()
		{
			return (string)displayName;
		}

		public string GetTag()
		{
			return (string)tag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Bootstrapper(string primaryLabel, string displayName, string tag)
		{
			this.primaryLabel = primaryLabel;
			this.displayName = displayName;
			this.tag = tag;
		}

		/// <summary>
		/// String formatting of a Bootstrapper shows its display name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return (string)displayName;
		}
	}
}
