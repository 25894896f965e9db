using System;
using VeltaRel.Global;

namespace RecFileIO.ManagementLogic
{
    /// <summary>運輸安全連携のシステムログ番号(下1桁はログレベル)</summary>
    public enum SyslogId
    {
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

    /// <summary>
    /// 運輸安全連携用メッセージを管理するクラス
    /// </summary>
    [Serializable]
    public class JoinTransportSafetyCSV_MsgConst : MsgConstBasicClass
    {
        public JoinTransportSafetyCSV_MsgConst()
            : base()
        {
            Add((int)SyslogId.startFileHandling, "ファイル処理を開始します。({0})");
            Add((int)SyslogId.endFileHandling, "ファイル処理を終了しました。({0})");
            Add((int)SyslogId.csvDeleteError, "CSVファイルの削除に失敗しました。({0})");
            Add((int)SyslogId.failedFileHandling, "{0}:ファイル処理に失敗しました。({1})");
            Add((int)SyslogId.readExchangeFileError, "{0}:授受ファイルの読込に失敗しました。");
            Add((int)SyslogId.fuseiFileHandling, "不正なファイルを処理しました。({0})");
            Add((int)MsgId.kbnMismatchWarn, "{0}:IDが数字ではありません。");
            Add((int)MsgId.readCsvFormatWarn, "{0}:CSVファイルの形式が正しくありません。");
            Add((int)MsgId.lockFolderError, "{0}:フォルダを使用できません。");
            Add((int)MsgId.csvFileWriteFailErrMsg, "CSVファイルの書込みに失敗しました。");
        }

        private void Add(int cd, string msg)
        {
            this._msgDic.Add(cd, new MsgRecordObject());
            this._msgDic[cd].msg = msg;
            this._msgDic[cd].lv = cd % 10;
        }
    }
}
