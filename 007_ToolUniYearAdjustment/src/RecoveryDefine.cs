/*
 * Defines the result codes of a recovery run, the write modes for measurement results, the
 * recovery target choices and the database mode number.
 */
namespace Tool_UniYearAdjustment
{
    /// <summary>
    /// 復旧処理の結果（バックグラウンド処理のResult）
    /// </summary>
    public enum RecoveryStatus
    {
        SUCCESS = 0,
        /// <summary>
        /// Members after SUCCESS count up from 1, so DB_BACKUP_ERROR is 1 and REACQUIRE_A_ERROR is
        /// 7.
        /// </summary>
        DB_BACKUP_ERROR,
        DB_ERROR,
        MEASUREMENT_RESULT_UPD_ERROR,
        MEASUREMENT_RESULT_DEL_ERROR,
        DATA_DEL_ERROR,
        REACQUIRE_ERROR,
        REACQUIRE_A_ERROR,
    }

    /// <summary>
    /// 測定結果の書込み区分（AlcMeasureWriteのwriteMode：REV=3, DEL=4）
    /// </summary>
    public enum AlcMeasureState
    {
        UPDATE = 3,
        CLEANUP = 4,
    }

    /// <summary>
    /// 復旧対象の選択（コンボボックスの項目順）
    /// </summary>
    public enum Form_SelectRecovData
    {
        Dat = 0,
        /// <summary>
        /// MeasurementResult is 1 and MailRemoveAndMeasurementResult is 2, following Dat at 0.
        /// </summary>
        MeasurementResult,
        MailRemoveAndMeasurementResult,
    }

    /// <summary>
    /// 測定結果DBのファイル種別（GetDBVersionのdbMode：1=本DB）
    /// </summary>
    public enum AlcMeasureDB
    {
        DB_VER = 1,
    }
}
