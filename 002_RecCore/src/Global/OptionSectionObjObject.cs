/*
 * Supplies the default guidance message settings. The constructor fills the list with exactly
 * three GuidanceMessage_Object entries, each off at level 1, and gives each one a preset warning
 * text. The public setter can replace the whole list, so later code can count on three entries
 * only while this default is kept. OptionSectionObjObject adds no members.
 */
using System.Collections.Generic;

namespace RecCore.Global
{
    /// <summary>
    /// オプション定義の基底クラス(ユーザ情報は含まない)
    /// </summary>
    public class OptionSectionObject_Base
    {
        public virtual List<GuidanceMessage_Object> guidanceMessageList
        {
            get { return _guidanceMessageList; }
            set { _guidanceMessageList = value; }
        }
        /// <summary>
        /// The field initializer runs before the constructor body, so the list already exists when
        /// the entries are added.
        /// </summary>
        protected List<GuidanceMessage_Object> _guidanceMessageList = new List<GuidanceMessage_Object>();

        public OptionSectionObject_Base()
        {
            //0：警告 1：アルコール（1.10以下）、2：飲酒の可能性がある（1.00以下）
            this._guidanceMessageList.Add(new GuidanceMessage_Object());
            this._guidanceMessageList.Add(new GuidanceMessage_Object());
            this._guidanceMessageList.Add(new GuidanceMessage_Object());

            // Indexes 0 to 2 are valid only because of the three Add calls just above.
            this._guidanceMessageList[0].userInputMessage = "アルコール測定で規定値以上の数値が検出されました。\n速やかに運行管理者へ報告して下さい。\n\n※口腔洗浄剤、口臭消し使用後または飲食直後に測定した場合、アルコール成分が検出されることがあります。水でうがいをした後に15分以上時間を空けてから再測定が必要です。";
            this._guidanceMessageList[1].userInputMessage = "アルコール測定で規定値以上の数値が検出されました。\n速やかに以下の内容を確認して下さい。\n\n 1. 測定者への状況確認\n 2. 飲食直後である場合、うがい後15分以上経過した後の再測定\n\n※運行管理者は測定結果に関わらず、運転者の顔色、声の調子、酒の臭い等から総合的に判断し運行の可否を決定してください。";
            this._guidanceMessageList[2].userInputMessage = "アルコール測定で規定値以上の数値が検出されました。\n以下のケースが考えられるため、運行管理者は運転者の状況確認をして下さい。\n\n 1. 口の中に飲食物が残っている場合があります。\n　　運転者にうがいをさせて下さい。\n 2. 少し時間をおき、再度測定して下さい。\n 3. 再測定後も反応する場合は、アルコールが体内に残っている可能性があります。　　乗務させないようにしましょう。\n\n※疾病により体内から発生するアルコール以外の物質に反応することがあります。明らかに酒気を帯びてないと考えられる場合は、医師に相談しましょう。\n\n※医師の検査・診断において、疾病により体内からアルコール以外で検知器が反応する物質が発生している可能性があるとされた運転者については、当該疾病の状況が安全運転に悪影響を及ぼさないことを確認した上で、点呼時の酒気帯びの有無の確認においては、測定結果に関わらず、運転者の顔色、声の調子、酒の臭い等から総合的に判断し運行の可否を決定する必要があります。";
		}
    }
    /// <summary>
    /// ユーザ情報設定クラス
    /// </summary>
    public class OptionSectionObjObject : OptionSectionObject_Base
    {
    }

}
