/*
 * Maps each sokutei_way input kind to a constant of
 * GlobalConstClass.SokuteiResultSection.SokuteiWay through the alias W, so a stored short value
 * can be cast straight to SOKUTEI_INPUT.
 */
using W = RecCore.Global.GlobalConstClass.SokuteiResultSection.SokuteiWay;

namespace RecCore.Define
{
    /// <summary>T_AlcMeasure.sokutei_way の測定区分(一覧の区分グループ1～10)</summary>
    public static class RecGlobalDefine
    {
        public enum SOKUTEI_INPUT : short
        {
            MOUTH_FRONT = W.START_BY_MANUAL, MOUTOH_BACK = W.START_BY_LICENCE,
            MANUAL = W.START_BY_MANUAL_WHILE,
            WINKING = W.GATHER_VAI_MOBILE, IDO = W.GATHER_VAI_MOBILE_2,
            BUTTON = W.START_BY_LICENCE_WHILE,
            BLD_MIGHTY = W.START_BY_NONMEAS_MANUAL, OMRON = W.START_BY_NONMEAS_LICENCE,
            OMRON_BLE = W.START_BY_MANUAL_E_TENKO_PRO, OMRON_NFC = W.START_BY_LICENCE_E_TENKO_PRO,
            MITAKA = W.GATHER_VAI_ALCZERO,
            SOKUTEI_COM_1 = W.GATHER_VAI_TELETENKO, SOKUTEI_COM_2 = W.GATHER_VAI_TELETENKO_2, SOKUTEI_COM_3 = W.GATHER_VAI_TCP,
            MAIL_SOKUTEI = W.GATHER_VAI_MAIL,
            /// <summary>
            /// WINKING and CAM_SOKUTEI_RANDOM both take W.GATHER_VAI_MOBILE, so that value casts
            /// back to one enum value with two names, and a switch cannot list both as separate
            /// cases.
            /// </summary>
            CAM_SKUTEI_NORMAL = W.GATHER_VAI_MOBILE_3, CAM_SOKUTEI_RANDOM = W.GATHER_VAI_MOBILE,
        }
    }
}
