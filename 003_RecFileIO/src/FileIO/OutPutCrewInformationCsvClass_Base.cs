/*
 * Writes a list of MemberObject records to a CSV file through the inherited OutPutMasterCsv,
 * passing 0 as its third argument. It then sets MsgObj.cd to a success or failure message code
 * according to the returned flag and returns that same flag.
 */
using System.Collections.Generic;

using RecCore.Object;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 社員CSV出力クラス
    /// </summary>
    public class OutPutCrewInformationCsvClass_Base : OutPutMasterCsvBase
    {
        #region メソッド
        /// <summary>
		/// 社員情報高速CSV出力
		/// </summary>
		/// <param name="objs">社員情報リスト</param>
		/// <param name="fullPath">出力先フルパス</param>
		/// <returns>成否</returns>
		public virtual bool OutPutCrewInformationCsv(List<MemberObject> objs, string fullPath)
        {
            // MsgObj.cd is set on both paths before returning, so a caller can read the message
            // code after either result.
            if (this.OutPutMasterCsv(objs, fullPath, 0))
            {
                // 「正常終了しました」
                MsgObj.cd = 65001011;

                return (true);
            }
            else
            {
                // 「書込みに失敗しました」
                MsgObj.cd = 65004014;

                return (false);
            }
        }
        #endregion
    }
}
