/*
 * Runs a database backup by calling init_Data1 and then DBBackUp with the caller's process type
 * and error object, returning DBBackUp's result. The derived class adds no members.
 */
using System;

using VeltaRel.FileIO;

using static TDUtil.DB.DBCommon;


namespace RecDB.DB
{
    public class AlcMeasureDBBackUp_Base : DBControl
    {
        #region publicメソッド
        /// <summary>
        /// アルコール測定データベースバックアップ処理
        /// </summary>
        /// <param name="processType">
        /// 処理方法
        /// </param>
        /// <param name="dbErr">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool DBBackUp_Data1( int processType, ref RecDB.Object.DBErrorObject dbErr )
        {
            bool ret = false;

            // init_Data1 runs before DBBackUp, the same order that every Data1 entry point in
            // these files follows.
            init_Data1();
            ret = DBBackUp( processType, ref dbErr );

            return( ret );
        }
        #endregion
    }
    public class AlcMeasureDBBackUp : AlcMeasureDBBackUp_Base
    {
    }
}
