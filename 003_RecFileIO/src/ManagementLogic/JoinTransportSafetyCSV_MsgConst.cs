/*
 * Numbers the system logs and monitor messages for the transport safety link as enums, and fixes
 * the monitor slot used for warnings.
 */
namespace RecFileIO.ManagementLogic
{
    /// <summary>運輸安全連携のシステムログ番号(下1桁はログレベル)</summary>
    public enum SyslogId
    {
        /// <summary>
        /// The last digit is the log level: startFileHandling 85701012 is level 2, csvDeleteError
        /// 85701033 is level 3 and failedFileHandling 85701044 is level 4.
        /// </summary>
        startFileHandling = 85701012, endFileHandling = 85701022, csvDeleteError = 85701033,
        failedFileHandling = 85701044, readExchangeFileError = 85701054, fuseiFileHandling = 85701064,
    }

    /// <summary>運輸安全連携のモニターメッセージ番号</summary>
    public enum MsgId
    {
        kbnMismatchWarn = 85702013, readCsvFormatWarn = 85702023, lockFolderError = 85702033, csvFileWriteFailErrMsg = 85702043,
    }

    /// <summary>モニターメッセージの格納先(警告は共通モニタ 0)</summary>
    public static class LevelFlagNum
    {
        public const int _WARN = 0;
    }

}
