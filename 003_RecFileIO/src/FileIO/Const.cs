/*
 * Gives the constants of the GlobalConstClass result sections short names as enums for editing CSV
 * items, through the aliases W, E, K and B. Each member equals its source constant, so values read
 * from the measurement tables cast to these enums and back without a lookup table.
 */
using W = RecCore.Global.GlobalConstClass.SokuteiResultSection.SokuteiWay;
using E = RecCore.Global.GlobalConstClass.SokuteiResultSection.Sokutei_endWay;
using K = RecCore.Global.GlobalConstClass.SokuteiResultSection.Kinmu_Kubun;
using B = RecCore.Global.GlobalConstClass.BldResultSection.SokuteiWay;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// CSV項目編集用の区分(値は GlobalConstClass.SokuteiResultSection / BldResultSection の定数)
    /// </summary>
    public static class Const
    {
        /// <summary>測定方法(S:手動 P:予定)</summary>
        public enum SokuteiWayType : short
        {
            /// <summary>
            /// The enum is short, so every W constant used here must fit in a short for the code to
            /// compile.
            /// </summary>
            MIS = W.START_BY_MANUAL, MIP = W.START_BY_LICENCE,
            VIS = W.TEST_BY_USER, VIP = W.TEST_BY_CAST,
            MDS = W.START_BY_MANUAL_WHILE, MDP = W.START_BY_LICENCE_WHILE,
            TIS = W.START_BY_MANUAL_E_TENKO_PRO, TIP = W.START_BY_LICENCE_E_TENKO_PRO,
            MES = W.GATHER_VAI_MAIL, Mop = W.GATHER_VAI_MOBILE, TTS = W.GATHER_VAI_TELETENKO,
            TSP = W.GATHER_VAI_MOBILE_2, TTP = W.GATHER_VAI_TELETENKO_2, TPM = W.GATHER_VAI_MOBILE_3,
            VET = W.GATHER_VAI_ALCZERO, RET = W.TEST_WITH_ALCOHOL, RDD = W.TEST_WITHOUT_ALCOHOL, Homon = W.TEST_WITHOUT_MEASURE,
            MPS = W.MISOKUTEI, MPP = W.MISOKUTEI_MAIL, TES = W.GATHER_VAI_TCP,
            RIS = W.START_BY_NONMEAS_MANUAL, RIP = W.START_BY_NONMEAS_LICENCE,
        }

        /// <summary>血圧測定方法</summary>
        public enum SokuteiWayType_Bld : short
        {
            /// <summary>
            /// Only four blood pressure ways have names; any other stored value cast to this enum
            /// stays unnamed, and its ToString gives the number.
            /// </summary>
            BES = B.START_BY_MANUAL, BEP = B.START_BY_LICENCE, BDS = B.GATHER_VAI_MAIL, BAS = B.GATHER_VAI_TCP,
        }

        /// <summary>勤務区分</summary>
        public enum SokuteiKinmuKubunType : short
        {
            NoSelet = K.NONE, Attend = K.ATTENDANCE, Leave = K.CLOCKOUT,
        }

        /// <summary>測定終了方法</summary>
        public enum SokuteiEndWayType : short
        {
            /// <summary>
            /// These names differ from the E names: Mishiyou is E.TERMINATE_CANCEL and
            /// OutDataCreateError is E.OUT_OF_MEASUREMENT. Match them by value, not by name.
            /// </summary>
            NoData = E.NO_MEASURE, Normal = E.TERMINATE_NORMAL, Mishiyou = E.TERMINATE_CANCEL,
            InputDataDeform = E.ILLEGAL_WITH_PICTURE, ParameterError = E.ILLEGAL_NOT_PICTURE,
            Error = E.MEASUREMENT_ERROR, OutDataCreateError = E.OUT_OF_MEASUREMENT,
        }

        /// <summary>FTP連携モード(1=PULL型:相手が取りに来るため本体は接続しない)</summary>
        public enum FTPConnectMode : short
        {
            /// <summary>
            /// Only mode 1 has a name; other values cast to this enum stay unnamed.
            /// </summary>
            NoConnect = 1,
        }
    }

    /// <summary>
    /// 測定方法(日次.dat 出力用)
    /// </summary>
    public static class EnumDefine
    {
        /// <summary>
        /// Way declares no base type, so it is int, unlike the short enums above; the c and number
        /// at the start of each name belong to the identifier only, and the value comes from W.
        /// </summary>
        public enum Way
        {
            /// <summary>
            /// Way lists only some W constants, with none for TEST_WITH_ALCOHOL or GATHER_VAI_TCP,
            /// so those stored values cast to Way have no name.
            /// </summary>
            c1秘匿 = W.START_BY_MANUAL, c2直接 = W.START_BY_LICENCE, c3マスタ = W.TEST_BY_USER, c4秘匿マスタ = W.TEST_BY_CAST,
            c11ＬＥＤ補正 = W.START_BY_MANUAL_WHILE, c12ＬＥＤ補正秘匿 = W.START_BY_LICENCE_WHILE,
            c16予防測定 = W.START_BY_MANUAL_E_TENKO_PRO, c17予防測定秘匿 = W.START_BY_LICENCE_E_TENKO_PRO,
            c21測定拠点api = W.GATHER_VAI_MAIL, c22測定拠点ＱＲ画像 = W.GATHER_VAI_MOBILE, c23測定拠点ＱＲ地図 = W.GATHER_VAI_TELETENKO,
            c24測定拠点ＱＲ画像秘匿 = W.GATHER_VAI_MOBILE_2, c25測定拠点ＱＲ地図秘匿 = W.GATHER_VAI_TELETENKO_2, c26測定拠点ＱＲ画像取込み = W.GATHER_VAI_MOBILE_3,
        }
    }
}
