namespace Belmerex.BaseTypes
{
	/// <summary>
	/// Defines an Production Version
	/// </summary>
	public sealed class ProductionVersion
	{
		/// <value>
		/// Gets the Version (in Release mode).
		/// </value>
		public static string Version	{
			get
            {
                // Fixed text; it is not read from the assembly attributes.
                return "9.0.154.1";
			}
		}
        
        /// <value>Gets the corresponding version (Version for paired apps).</value>
        public static string Corresponding
        {
            get
            {
                // The last component is a literal x standing for any build of this release.
                return "9.0.154.x";
            }
        }

		/// <summary>
		/// Private constructor: the type only exposes static members.
		/// </summary>
		private ProductionVersion()
		{
		}
	}
}
