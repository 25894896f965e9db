/*
 * Turns lists of alcohol-measure records into SQL statements through ConvertAlcMeasureWrite and
 * runs them with the inherited DBControl helpers. The mode-based AlcMeasureWrite builds insert,
 * update or delete SQL, calls WriteDiffJounal and then DBWrite. It releases _syncobj in finally
 * only when WriteDiffJounal reported holding it. The overload that takes a data source writes
 * recovered records straight to that source. Maintenance_Data1 queues the historic SQL and then
 * runs Maintenance.
 */
using System;
using System.Collections.Generic;

using VeltaRel.FileIO;
using static TDUtil.DB.DBCommon;

using RecCore.Global;
using RecCore.Object;



namespace RecDB.DB
{
    public class AlcMeasureDBWrite_Base : DBControl
    {
        #region privateメンバ
        /// <summary>
        /// Shared by every method here. Maintenance_Data1 and the mode-based write reset its
        /// DBEngine from _db_engine, while the data-source overload uses whatever engine was last
        /// set.
        /// </summary>
        protected ConvertAlcMeasureWrite _converter = new ConvertAlcMeasureWrite();
        #endregion

        #region publicメソッド
        /// <summary>
        /// 測定データ系の書き込み
        /// </summary>
        /// <param name="writeMode">
        /// 処理内容（2.追加,3.修正,4.削除）
        /// </param>
        /// <param name="alcObj">書込データ</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool AlcMeasureWrite(int writeMode, List<AlcMeasureObject> alcObj,
            ref RecDB.Object.DBErrorObject errObj)
        {
            SLC.Debug(72110011);

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool convRet = false;
            bool isHaveLock = false;
            List<string> SQL = new List<string>();
            
            try
            {
                // Any mode other than 2, 3 or 4 logs a warning and falls into the
                // conversion-failure branch, which sets the system error.
                switch (writeMode)
                {
                    case 2:
                        convRet = _converter.ConvertInsertSQL(alcObj, ref SQL);
                        break;
                    case 3:
                        convRet = _converter.ConvertUpdateSQL(alcObj, ref SQL);
                        break;
                    case 4:
                        convRet = _converter.ConvertDeleteSQL(alcObj, ref SQL);
                        break;
                    default:
                        SLC.Warn(72110033);
                        convRet = false;
                        break;
                }

                if (convRet)
                {
                    // WriteDiffJounal runs before DBWrite and reports through isHaveLock whether
                    // it took the mutex; this method never calls WaitOne itself. On failure, each
                    // record's member_id_spAdd and company_cd_spAdd are logged with the mode, and
                    // the early return still passes through finally.
                    if (!WriteDiffJounal( SQL, ref isHaveLock, ref errObj ))
                    {
                        for (int i = 0; i < alcObj.Count; i++)
                        {
                            SLC.InfoFormat(72110062, writeMode,
                                alcObj[i].member_id_spAdd, alcObj[i].company_cd_spAdd);

                        }
                        SLC.ErrorFormat(72110054, _dbType);
                        ret = false;
                        SLC.Debug(72110021);

                        return (ret);

                    }

                    // DBWrite receives the whole statement list. If WriteDiffJounal took the
                    // mutex, the mutex is still held here and is released only in finally.
                    if (DBWrite(SQL, ref errObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72110084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72110074);
                    SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception EX)
            {
                SLC.Error(72110044, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (isHaveLock)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72110021);

            return (ret);
        }
        /// <summary>
        /// Writes recovered records to the given data source. It calls no init_Data1, does no
        /// engine refresh, writes no journal and takes no lock, and the DBWrite overload used here
        /// takes no error object.
        /// </summary>
        public virtual bool AlcMeasureWrite( string _dataSource, List<AlcMeasureObject> alcObj,
            ref RecDB.Object.DBErrorObject errObj)
        {

            bool ret = false;
            bool convRet = false;
            List<string> SQL = new List<string>();
            try
            {
                convRet = _converter.RecoveryToConvertInsertSQL(alcObj, ref SQL);

                if (convRet)
                {
                    if (DBWrite(SQL, _dataSource))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72110084);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72110074);
                    SetSystemErrObj(ref errObj);
                    ret = false;
                }
            }
            catch (Exception EX)
            {
                SLC.Error(72110044, EX);
                SetSystemErrObj(ref errObj);
                ret = false;
            }

            return (ret);
        }


        /// <summary>
        /// 指定メンテナンス処理
        /// </summary>
        /// <param name="processType">
        /// 処理方法（2.履歴分離 3.データベース圧縮）
        /// </param>
        /// <param name="dbErr">エラーオブジェクト</param>
        /// <returns>処理結果（True:成功 False:失敗）</returns>
        public virtual bool Maintenance_Data1( int processType, ref RecDB.Object.DBErrorObject dbErr )
        {
            bool ret = false;

            init_Data1();
            _converter.DBEngine = _db_engine;

            bool converRet = false;
            string tmpSql = "";
            
            // The converter's result flag is not consulted. Whatever string ConvertHistoricSQL
            // leaves in tmpSql is appended to the inherited _lisOldDataDel before Maintenance
            // runs.
            converRet = _converter.ConvertHistoricSQL( ref tmpSql );
            
            _lisOldDataDel.Add( tmpSql );

            ret = Maintenance( processType, ref dbErr );

            return( ret );
        }

        #endregion
    }
    public class AlcMeasureDBWrite : AlcMeasureDBWrite_Base
    {
    }
}
