/*
 * Writes AlcMeasureObject lists back to the database for the year adjustment tool. AlcMeasureWrite
 * turns the objects into SQL statements through ConvertAlcMeasureWrite_T_UDC and passes them to
 * WriteDiffJounal. It then writes a maintenance log when the statements target T_AlcMeasure and
 * runs them with DBWrite. The DB_ver setter only forwards to the converter, where it decides
 * whether updates also set sokutei_startDateTime, so it must be set before AlcMeasureWrite runs.
 */
using System;
using System.Collections.Generic;
using VeltaRel.FileIO;
using RecDB.DB;
using RecDB.Object;
using RecCore.Object;
using RecFileIO.FileIO;

namespace Tool_UniYearAdjustment
{
    public class AlcMeasureDBWrite_T_UDC : AlcMeasureDBWrite
    {
        public virtual int DB_ver
        {
            set => _converter.DB_ver = value;
        }

        /// <summary>
        /// T_AlcMeasureTBLの登録・更新・削除メソッド
        /// </summary>
        /// <param name="writeMode">メソッド実行区分( ADD=2, REV=3, DEL=4 )</param>
        /// <param name="alcObj">登録・更新対象のオブジェクト</param>
        /// <param name="errObj">エラーオブジェクト</param>
        /// <returns>実行結果（ true（ 正常終了 ） , false（ 以上終了 ） ）</returns>
        public virtual bool AlcMeasureWrite(int writeMode, List<AlcMeasureObject> alcObj, ref DBErrorObject errObj)
        {
            SLC.Debug(72110011);

            this.init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool sql = false;
            bool mtx = false;
            List<string> listSQL = new List<string>();
            Log_MaintenanceClass logMainte = new Log_MaintenanceClass();

            try
            {
                // Modes 2, 3 and 4 build insert, update and delete statements. Any other mode
                // leaves sql false, and the method ends in the error branch with a system error
                // set on errObj.
                switch (writeMode)
                {
                    case 2:
                        sql = _converter.ConvertInsertSQL(alcObj, ref listSQL);
                        break;
                    case 3:
                        sql = _converter.ConvertUpdateSQL(alcObj, ref listSQL);
                        break;
                    case 4:
                        sql = _converter.ConvertDeleteSQL(alcObj, ref listSQL);
                        break;
                    default:
                        SLC.Warn(72110033);
                        sql = false;
                        break;
                }

                if (sql)
                {
                    // WriteDiffJounal may take _syncobj and report that through mtx. On every exit
                    // the finally block releases the mutex only when mtx came back true. On
                    // failure, each object's key pair is logged before returning false.
                    if (!WriteDiffJounal(listSQL, ref mtx, ref errObj))
                    {
                        for (int i = 0; i < alcObj.Count; i++)
                        {
                            SLC.InfoFormat(72110062, 
                                writeMode, alcObj[i].member_id_spAdd, alcObj[i].company_cd_spAdd);
                        }

                        SLC.ErrorFormat(72110054, _dbType);
                        ret = false;
                        SLC.Debug(72110021);

                        return ret;
                    }

                    // Only the first statement naming either table decides. T_AlcMeasureWork must
                    // be tested first because its name contains T_AlcMeasure. A list whose first
                    // statement targets T_AlcMeasureWork gives false even if later ones target
                    // T_AlcMeasure.
                    bool isAlcMeasure = false;
                    foreach (var line in listSQL)
                    {
                        if (line.Contains("T_AlcMeasureWork"))
                        {
                            isAlcMeasure = false;
                            break;
                        }
                        else if (line.Contains("T_AlcMeasure"))
                        {
                            isAlcMeasure = true;
                            break;
                        }
                    }

                    if (isAlcMeasure)
                    {
                        // The log is written before DBWrite runs, so it appears whether or not the
                        // database write then succeeds.
                        logMainte.alcMaintenanceWriteLog(alcObj);
                    }

                    if (DBWrite(listSQL, ref errObj))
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
            catch (Exception ex)
            {
                SLC.Error(72110044, ex);
                SetSystemErrObj(ref errObj);
                ret = false;
            }
            finally
            {
                if (mtx)
                {
                    _syncobj.ReleaseMutex();
                }
            }

            SLC.Debug(72110021);
            return ret;
        }

        /// <summary>
        /// DB_ver and AlcMeasureWrite both use this instance, so a version set through DB_ver
        /// reaches the update statements.
        /// </summary>
        protected ConvertAlcMeasureWrite_T_UDC _converter = new ConvertAlcMeasureWrite_T_UDC();
    }
}
