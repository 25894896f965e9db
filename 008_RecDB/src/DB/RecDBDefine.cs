/*
 * Collects the numeric codes that RecDB uses for system logs, monitor messages, display lists, end
 * ways, blood pressure filters, and write, backup and maintenance modes. The end ways alias
 * Sokutei_endWay constants through E, so they equal the stored sokutei_endWay values; the other
 * enums hold literal numbers.
 */
using E = RecCore.Global.GlobalConstClass.SokuteiResultSection.Sokutei_endWay;

namespace RecDB.DB
{
    /// <summary>システムログのメッセージ番号(値はメッセージ番号そのもの)</summary>
    public enum ALCMessages
    {
        /// <summary>
        /// Each name is MSG followed by its own value, so the name shows the number.
        /// </summary>
        MSG72211081 = 72211081, MSG72211091 = 72211091, MSG72211101 = 72211101, MSG72211111 = 72211111,
        MSG72215041 = 72215041, MSG84399012 = 84399012, MSG84399013 = 84399013, MSG84399023 = 84399023,
        MSG84399033 = 84399033,
    }

    /// <summary>RecDBのモニターメッセージ番号</summary>
    public enum MsgRecDB
    {
        /// <summary>
        /// Each name pads its value to ten digits after R, as R0003010167 does for 3010167.
        /// </summary>
        R0000010004 = 10004, R0000010021 = 10021, R0003010167 = 3010167, R0003010182 = 3010182, R0099999918 = 99999918,
    }

    /// <summary>共通のモニターメッセージ番号</summary>
    public enum MsgGlobal
    {
        R0099999999 = 99999999,
    }

    /// <summary>モニターメッセージの表示先</summary>
    public enum MonitorMsgType
    {
        /// <summary>共通エリア(最終エラー)</summary>
        LastError_Registered = 0,
    }

    /// <summary>一覧区分(件数取得ではDBモードとして渡す: 1=本DB)</summary>
    public enum ListKubun
    {
        監視結果DisplayList = 1,
        印刷再発行 = 2,
    }

    /// <summary>測定終了方法(T_AlcMeasure.sokutei_endWay)</summary>
    public enum SokuteiEndWayNum
    {
        /// <summary>正常終了</summary>
        NORMAL = E.TERMINATE_NORMAL,
        /// <summary>途中放棄</summary>
        TIMEOUT = E.TERMINATE_CANCEL,
        /// <summary>PRO2</summary>
        PRO2 = E.ILLEGAL_WITH_PICTURE,
        /// <summary>強制終了（機器エラー）</summary>
        SYSTEM = E.MEASUREMENT_ERROR,
        /// <summary>強制終了（試薬交換）</summary>
        INSPECTION = E.OUT_OF_MEASUREMENT,
        /// <summary>強制終了（電源OFF)</summary>
        POWEROFF = E.RESULT_RECV_ERROR,
        /// <summary>強制終了（手動）</summary>
        MANUAL = E.ILLEGAL_NOT_PICTURE,
    }

    /// <summary>血圧測定の除外区分(T_BloodMeasure.sokutei_way)</summary>
    public enum ModeSokuteiTypeEnum
    {
        /// <summary>平均血圧</summary>
        AVERAGE = 131,
        /// <summary>測定エラー</summary>
        ERROR = 199,
    }

    /// <summary>測定結果情報(平均値計算)抽出条件</summary>
    public enum BldMeasureSelectDataUseEnum
    {
        /// <summary>受信データのみを使用する</summary>
        RECV_ONLY_USE = 1,
    }

    /// <summary>アルコール・血圧の連動条件</summary>
    public enum BldMeasureSelectAlcBldLinkingEnum
    {
        /// <summary>相互:検知時間前後</summary>
        MUTUAL = 0,
        /// <summary>起動●:検知時間以前</summary>
        BLD_LOW = 1,
        /// <summary>起動○:起動時間以降</summary>
        BLD_ONLY = 2,
    }

    /// <summary>平均算出対象のT_BloodMeasure列名</summary>
    public enum DBTargetItemNameBldMeasure
    {
        /// <summary>
        /// No values are given, so bld_hi is 0, bld_low is 1 and bld_pulse is 2, and ToString gives
        /// the column name itself.
        /// </summary>
        bld_hi, bld_low, bld_pulse,
    }

    /// <summary>書込みモード(2:登録 3:更新 4:削除)</summary>
    public enum EditModeEnum
    {
        /// <summary>
        /// 2, 3 and 4 match DelRecordState Add, Edit and Active and the cases of
        /// ConvertAlcMeasureWrite_Base.ConvertSQL, where only 2 builds commands.
        /// </summary>
        INSERT = 2, UPDATE = 3, DELETE = 4,
    }

    /// <summary>マスタ書込みモード(5:ワークテーブルへの一括登録)</summary>
    public enum WriteMode
    {
        /// <summary>
        /// 5 lies above the insert, update and delete numbers, so it does not collide with
        /// EditModeEnum.
        /// </summary>
        RItemWriteList = 5,
    }

    /// <summary>バックアップモード(2:リストアのみ 3:バックアップ作成のみ)</summary>
    public enum BackupMode
    {
        /// <summary>
        /// No member exists for 1 or for any value above 3.
        /// </summary>
        Restore = 2, BackUp = 3,
    }

    /// <summary>メンテナンスモード(1:削除処理＋最適化)</summary>
    public enum MaintenanceMode
    {
        ExecuteCmd = 1,
    }
}
