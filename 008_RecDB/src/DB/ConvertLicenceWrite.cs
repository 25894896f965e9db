namespace RecDB.DB
{
	/// <summary>
	/// Summary description for ConvertLicenceWrite.
	/// </summary>
	internal class ConvertLicenceWrite : ConvertLicenceWrite_Base 
	{
		#region Constructors
		/// <summary>
		/// Adds no behaviour of its own; all conversion logic is inherited from
		/// ConvertLicenceWrite_Base.
		/// </summary>
		public ConvertLicenceWrite()
		{
		}
		#endregion
	}
}
