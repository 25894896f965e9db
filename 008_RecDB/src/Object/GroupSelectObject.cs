/*
 * Describes the scope of a grouped extraction: a GroupType from the nested Type enum, two scope
 * flags and a date with its own flag. The date flag can only be turned on, by assigning
 * Group_DateTime, and nothing in the class turns it off.
 */
using System;

using VeltaRel.Global;

namespace RecDB.Object
{
    /// <summary>
    /// グループ抽出用クラス
　　/// </summary>
    public class GroupSelectObject
    {
        #region プロパティ
        /// <summary>集計の種類</summary>
        public virtual GroupSelectObject.Type GroupType { get; set; }

        /// <summary>集計は会社全体 初期値:falseを登録</summary>
        protected bool _isGroup_All = false;
        /// <summary>集計は指定グループ 初期値:falseを登録</summary>
        protected bool _isGroup_life = false;
        /// <summary>会社全体集計フラグ</summary>
        public virtual bool isGroup_All
        {
            // isGroup_All and isGroup_life are tied neither to GroupType nor to each other, so
            // both can be true at once.
            get { return _isGroup_All; }
            set { _isGroup_All = value; }
        }
        //----------------
        /// <summary>指定グループ集計フラグ</summary>
        public virtual bool isGroup_life
        {
            get { return _isGroup_life; }
            set { _isGroup_life = value; }
        }
        //----------------
        /// <summary>個人集計フラグ 初期値:falseを登録</summary>
        protected bool _isGroup_Date = false;
        /// <summary>個人集計フラグ </summary>
        public virtual bool isGroup_Date
        {
            // Has no setter; once Group_DateTime is assigned it stays true for the object's
            // lifetime.
            get { return _isGroup_Date; }
        }

        //----------------
        /// <summary>集計日時 初期値:MIN_DATEを登録</summary>
        protected DateTime _Group_DateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>集計日時（設定時に個人集計フラグを立てる）</summary>
        public virtual DateTime Group_DateTime
        {
            // Any assignment raises the flag, even of MIN_DATE, so the flag shows whether a date
            // was set, not which one.
            set { _Group_DateTime = value; _isGroup_Date = true; }
            get { return _Group_DateTime; }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GroupSelectObject()
            : base()
        {
            // The default All has the value -1; None is 0, Group1 1 and Group2 2.
            this.GroupType = Type.All;
        }

        #region クラス定数定義
        /// <summary>抽出集計の種類</summary>
        /// <remarks>抽出集計の種類
        /// </remarks>
        public enum Type : int
        {
            /// <summary>全体</summary>
            All = -1,
            /// <summary>個人(宛先での抽出時)</summary>
            None = 0,
            /// <summary>抽出宛先グループ</summary>
            Group1 = 1,
            /// <summary>日毎の集計</summary>
            Group2 = 2
        }
        #endregion
    }

}
