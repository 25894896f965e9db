/*
 * Holds the list of reasons for a measurement not being taken, which the constructor fills with
 * four default reasons. The two setUnmeasuredReasonList overloads each append one reason. They
 * return false for null input or once the list holds ten entries, and true otherwise.
 * unmeasuredReasonUseCount counts only the entries whose useItem is true.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class UnmeasuredManageSectionObjObject_Base
    {

        #region  ■■■■■■■■■■ 利用種類設定 ■■■■■■■■■■

        protected List<reasonObject> _unmeasuredReasonList = new List<reasonObject>();
        /// <summary>
        /// 未測定理由情報
        /// </summary>
        public virtual List<reasonObject> unmeasuredReasonList
        {
            get { return _unmeasuredReasonList; }
            set { _unmeasuredReasonList = value; }
        }
        /// <summary>
        /// 未測定理由リスト内の有効な要素数
        /// </summary>
        public virtual int unmeasuredReasonUseCount
        {
            get
            {
                // FindAll returns an empty list rather than null when nothing matches, so the
                // result is the number of entries in use, or 0.
                List<reasonObject> reaosnList = _unmeasuredReasonList.FindAll(reason => reason.useItem == true);
                if (reaosnList == null || reaosnList.Count == 0)
                    return 0;
                else
                    return reaosnList.Count;
            }
        }

        /// <summary>
        /// 未測定理由を追加する。
        /// </summary>
        public virtual bool setUnmeasuredReasonList(reasonObject reasonObj)
        {
            if (reasonObj == null)
                return false;

            // The limit compares Count with 10 exactly. Starting from the four defaults, six more
            // adds succeed and the seventh returns false.
            if (this._unmeasuredReasonList.Count == 10)//十件に達しているので追加しない
                return false;

            this._unmeasuredReasonList.Add(reasonObj);

            return true;
        }
        /// <summary>
        /// 未測定理由を追加する。
        /// </summary>
        public virtual bool setUnmeasuredReasonList(string reasonString)
        {
            if (reasonString == null)
                return false;

            if (this._unmeasuredReasonList.Count == 10)//十件に達しているので追加しない
                return false;

            this._unmeasuredReasonList.Add(new reasonObject(reasonString));

            return true;
        }
        /// <summary>
        /// 未測定理由の初期値を設定する
        /// </summary>
        public UnmeasuredManageSectionObjObject_Base()
            : base()
        {
            // This replaces the list from the field initializer, so the four defaults are the only
            // entries a new instance starts with.
            _unmeasuredReasonList = new List<reasonObject>();

            _unmeasuredReasonList.Add(new reasonObject("休み"));
            _unmeasuredReasonList.Add(new reasonObject("出張"));
            _unmeasuredReasonList.Add(new reasonObject("直行"));
            _unmeasuredReasonList.Add(new reasonObject("その他"));
        }

        #endregion  ■■■■■■■■■■ 利用種類設定 ■■■■■■■■■■
    }
}
