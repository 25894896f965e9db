/*
 * Holds one T_AlcoholMeasure row as plain public fields, each read by ConvertSQL and written as a
 * parameter of the same name.
 */
using System;

namespace RecDB.Object
{
    /// <summary>
    /// T_AlcoholMeasure の1行(ConvertAlcMeasureWrite_Base.ConvertSQL が読む項目)
    /// </summary>
    public class AlcoholMeasureObject
    {
        /// <summary>
        /// Strings start null and are passed on unchanged if never set.
        /// </summary>
        public string member_id, company_cd, alco_serialNum, betaCam1_comment, txt_1, txt_2, txt_3, txt_4, txt_5;
        public DateTime alco_datetime;
        public decimal alco_value, val_1, val_2, val_3, val_4, val_5;
        /// <summary>
        /// Ints start at 0 and are sent as 0 when unset.
        /// </summary>
        public int alco_Result_cd, mouthSuction_cd, soundmode, StartWaycd;
        /// <summary>
        /// Booleans start false, so any flag that is never set goes out as false.
        /// </summary>
        public bool ampCheck, isAlcMachine_nonConnect, isAlcMachine_error, isAlcMachine_warning, isAlcMachine_timeout,
            isAlcMachine_cancel, isAlcMachine_waitRetry, isAlcMachine_dbNonSame, isAlcMachine_mouthPice, isAlcFaceDetectMiss,
            isAlcMouthSuction1, isAlcMouthSuction2, isAlcMouthSuction3, isAlcDataCommErr01, isAlcDataCommErr02,
            isAlcFaceCamera, isAlcMachine, isAlcMachine_evacu, isAlcMachine_backup, isEntryError, isAlcDetect;
    }
}
