/*
 * Turns a list of SyncControlObject into commands for T_SyncControl, one per object, using the
 * parameter, Table and Where members inherited from ConvertSQL. writeMode selects insert, update
 * or delete for the whole list. For each object the parameters are cleared and refilled, then the
 * matching command property is read and appended to listCommand. The order of these steps matters
 * because the command is read only after Table, the parameters and Where are in place.
 */
#region 利用ライブラリ

using System;
using System.Collections.Generic;
using System.Data;
using TDUtil.DB;
#endregion

namespace RecDB.DB
{
    /// <summary>
    /// 同期管理テーブルを書き込むためのＳＱＬ文を作成します。
    /// </summary>
    /// <memo>
    /// 本クラスを修正したらConvertSyncControlWriteも修正すること
    /// </memo>
    public class ConvertSyncControlWrite_Base : ConvertSQL
    {
        /// <summary>
        /// ログ出力クラス
        /// </summary>
        /// <memo></memo>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertSyncControlWrite_Base()
        {
        }

        /// <summary>
        /// ＳＱＬ作成処理を行います。
        /// </summary>
        /// <param name="writeMode">書き込みタイプ</param>
        /// <param name="listObj">同期情報</param>
        /// <param name="listCommand">作成したＳＱＬ格納リスト</param>
        /// <returns>成功の旨</returns>
        /// <memo></memo>
        public virtual Boolean ConvertSQL(int writeMode, List<RecCore.Object.SyncControlObject> listObj, ref List<SQLCommandObject> listCommand)
        {
            SLC.Debug(72317091);

            foreach (RecCore.Object.SyncControlObject obj in listObj)
            {
                // Parameters are reset for each object; without this, a command would also carry
                // the previous object's values.
                ClearParameter();

                Table = "T_SyncControl";

                // A writeMode matching none of the three cases adds no command for any object, yet
                // the method still returns true.
                switch (writeMode)
                {
                    case (int)EditModeEnum.INSERT:     // 挿入

                        AddParameter("last_update", 
                            obj.last_update, 
                            System.Data.DbType.DateTime);
                        AddParameter("master_type", 
                            obj.master_type, 
                            System.Data.DbType.Int32);
                        AddParameter("created", 
                            obj.created, 
                            System.Data.DbType.DateTime);
                        AddParameter("modified",
                            obj.modified, 
                            DbType.DateTime); 

                        // InsertCommand is read only after Table and all four parameters have been
                        // set for this object.
                        listCommand.Add(this.InsertCommand);
                        
                        break;

                    case (int)EditModeEnum.UPDATE:     //更新

                        AddParameter("last_update", 
                            obj.last_update, 
                            System.Data.DbType.DateTime);
                        AddParameter("modified",
                            obj.modified, 
                            DbType.DateTime);

                        // master_type goes into a separate WHERE list rather than the SET
                        // parameters. The update therefore changes last_update and modified only
                        // on the row with that master_type.
                        List<SQLParameterObject> listWhere = new List<SQLParameterObject>();
                        //Where句
                        AddParameter(ref listWhere, "master_type", 
                            obj.master_type, 
                            System.Data.DbType.String);

                        //Where文の取得
                        Where = AndWheres(listWhere, this._db_engine);

                        listCommand.Add(this.UpdateCommand);

                        break;

                    // Delete is limited to the row of its master_type, as the update is.
                    case (int)EditModeEnum.DELETE:     //削除

                        List<SQLParameterObject> listDeleteWhere = new List<SQLParameterObject>();
                        AddParameter(ref listDeleteWhere, "master_type", obj.master_type, System.Data.DbType.String);
                        Where = AndWheres(listDeleteWhere, this._db_engine);
                        listCommand.Add(this.DeleteCommand);

                        break;
                }
            }
            // There is no false path; the result is true even for an empty list.
            return true;
        }
    }
}
