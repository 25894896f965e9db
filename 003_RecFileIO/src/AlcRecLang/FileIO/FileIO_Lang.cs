/*
 * Defines the message text for per-measurement CSV output and the CSV heading text for crew
 * import.
 */
using System;
using VeltaRel.Global;

namespace AlcRecLang.FileIO
{
    /// <summary>
    /// 測定毎CSV出力用メッセージを管理するクラス
    /// </summary>
    [Serializable]
    public class OutPutSokuteiEveryCsvClass_LogConst : MsgConstBasicClass
    {
        /// <summary>
        /// The base constructor leaves the dictionary empty, so Add meets no duplicate key; the
        /// code's last digit, 4, matches the level 4 set below.
        /// </summary>
        public OutPutSokuteiEveryCsvClass_LogConst()
            : base()
        {
            // フォーマットファイル無し(IFログ 464 の理由)
            this._msgDic.Add(85104044, new MsgRecordObject());
            this._msgDic[85104044].msg = "出力フォーマットファイルが見つかりません。";
            this._msgDic[85104044].lv = 4;
        }
    }

    /// <summary>
    /// 乗務員情報取込の文言
    /// </summary>
    public static class InputCrewInformation_Lang
    {
        /// <summary>氏名(取込CSVの見出し)</summary>
        public const string SHIMEI = "氏名";
    }
}
