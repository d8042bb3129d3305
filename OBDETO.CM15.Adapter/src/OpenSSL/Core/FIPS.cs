namespace OpenSSL.Core
{
	//static class to handle global enabling of FIPS mode
	public static class FIPS
	{
		/// <summary>
		/// Plain auto-property: no locking and no side effects when changed.
		/// </summary>
		public static bool Enabled
		{
			get;
			set;
		}
	}
}
