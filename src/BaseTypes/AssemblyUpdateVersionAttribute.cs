namespace BaseTypes
{
	using System;
	
	/// <summary>
	///   The Assembly Update Version
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class AssemblyUpdateVersionAttribute : Attribute
	{
		/// <summary>
		/// Set only by the constructor; the private setter of UpdateVersion is never used here.
		/// </summary>
		private string updateVersion;
		
		/// <summary>
		///   Get the Assembly Update Version
		/// </summary>
		public string UpdateVersion {
			get {
				return this.updateVersion;
			}
			private set {
				this.updateVersion = value;
			}
		}
	
		/// <summary>
		///   Create instance
		/// </summary>
		public AssemblyUpdateVersionAttribute(string updateVersion)
		{
			this.updateVersion = updateVersion;
		}
	}
}
