/*
 * Reads measurement rows for the year adjustment tool by taking a fixed SELECT from
 * ConvertAlcMeasureRead_T_UDC, running it through DBRead while holding the shared _syncobj mutex,
 * and handing the DataTable back to the same converter to build AlcMeasureObject instances. Both
 * methods call init_Data1 before copying _db_engine into the converter, and that step must stay
 * ahead of any converter use.
 */
using System;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using VeltaRel.FileIO;
using RecDB.DB;
using RecDB.Object;
using RecCore.Object;

namespace Tool_UniYearAdjustment
{
    public class AlcMeasureDBRead_T_UDC : DBControl
    {
        /// <summary>DB接続変数初期化</summary>
        public virtual bool GetDBVersion_Data1(int dbMode, ref int version, ref DBErrorObject dbErr)
        {
            this.init_Data1();
            _converter.DBEngine = _db_engine;

            return GetDBVersion(dbMode, ref version, ref dbErr);
        }

        protected ConvertAlcMeasureRead_T_UDC _converter = new ConvertAlcMeasureRead_T_UDC();

        public virtual bool AlcMeasureUniDataRead(ref List<AlcMeasureObject> dataObj, ref DBErrorObject errObj,
            int sw)
        {
            SLC.Debug(72010011);

            this.init_Data1();
            _converter.DBEngine = _db_engine;

            bool ret = false;
            bool mtx = false;
            string strSQL = "";
            DataTable dt = null;

            try
            {
                // A sw of 1 selects the Mistake query; any other value, including 0, selects the
                // Check query.
                if (sw == 1)
                {
                    _converter.SelectExcSQLtoUniMistakeConvertAlcMeasureTBL(ref strSQL);
                }
                else
                {
                    _converter.SelectExcSQLtoUniCheckConvertAlcMeasureTBL(ref strSQL);
                }

                try
                {
                    // Waits at most 5000 ms for the mutex. On timeout the method returns false
                    // without filling errObj, and finally skips the release because mtx is still
                    // false.
                    mtx = _syncobj.WaitOne(5000, false);
                    if (!mtx)
                    {
                        SLC.ErrorFormat(72010044, _dbType);
                        ret = false;
                        SLC.Debug(72010021);
                        return ret;
                    }
                }
                catch (AbandonedMutexException)
                {
                    // The thread still owns an abandoned mutex, so it is marked as held and
                    // released in finally.
                    mtx = true;
                }

                // When DBRead fails, errObj is left as DBRead set it. Only converter failures and
                // exceptions overwrite it through SetSystemErrObj.
                if (DBRead(strSQL, ref dt, ref errObj))
                {
                    if (_converter.DataTable2Object(dt, ref dataObj))
                    {
                        ret = true;
                    }
                    else
                    {
                        SLC.Error(72010074);
                        SetSystemErrObj(ref errObj);
                        ret = false;
                    }
                }
                else
                {
                    SLC.Error(72010064);
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                SLC.Error(72010034, ex);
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

            SLC.Debug(72010021);
            return ret;
        }
    }
}
