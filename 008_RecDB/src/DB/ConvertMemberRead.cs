using VeltaRel.FileIO;
using RecCore.Global;
using RecCore.Object;

namespace RecDB.DB
{
	/// <summary>
	/// Summary description for ConvertMemberRead.
	/// </summary>
	internal class ConvertMemberRead : ConvertMemberRead_Base
    {
        #region constructors

        /// <summary>
        /// 默认构造函数
        /// </summary>
		public ConvertMemberRead()
		{
		}
        #endregion
	}
}
