/*
 * Holds the labels used for localised display: a sign that picks how the single-category display
 * is shown, full and short names for departure and return, the vehicle-number title, and an
 * alcohol unit status code. The string defaults are Japanese wording, so a new instance shows
 * Japanese text until other strings are assigned.
 */
using System;

namespace RecCore.Global
{
    /// <summary>
    /// 国際化対応設定値を表すクラスの元クラス。
    /// </summary>
    public class InternationalSectionObject_Base
    {

        #region  ■■■■■■■■■■ 国際化対応設定 ■■■■■■■■■■

        /// <summary>
        /// 1区分表示のサイン [ 1=出庫/帰庫 , 2=※/帰 ]
        /// </summary>
        protected Int16 _kubun1Sign = 1;
        /// <summary>
        /// Only 1 and 2 are listed in the summary; the setter accepts any Int16 without checking
        /// it.
        /// </summary>
        public virtual Int16 kubun1Sign
        {
            get { return _kubun1Sign; }
            set { _kubun1Sign = value; }
        }
        /// <summary>
        /// 出勤名
        /// </summary>
        protected string _attendanceName = "出庫";
        public virtual string attendanceName
        {
            get { return _attendanceName; }
            set { _attendanceName = value; }
        }

        /// <summary>
        /// This is the short form of the departure label, one character by default, and it is set
        /// separately from attendanceName.
        /// </summary>
        protected string _attendanceName_s = "出";
        public virtual string attendanceName_s
        {
            get { return _attendanceName_s; }
            set { _attendanceName_s = value; }
        }

        /// <summary>
        /// 退勤名
        /// </summary>
        protected string _leavingName = "帰庫";
        public virtual string leavingName
        {
            get { return _leavingName; }
            set { _leavingName = value; }
        }
        /// <summary>
        /// This is the short form of leavingName; the two are not kept in step.
        /// </summary>
        protected string _leavingName_s = "帰";
        public virtual string leavingName_s
        {
            get { return _leavingName_s; }
            set { _leavingName_s = value; }
        }

        /// <summary>
        ///  車番タイトル名
        /// </summary>
        protected string _carNoTitleName = "車番";
        public virtual string carNoTitleName
        {
            get { return _carNoTitleName; }
            set { _carNoTitleName = value; }
        }

        /// <summary>
        /// It defaults to 0, and no other codes are documented in this class.
        /// </summary>
        protected Int16 _alcoholUnitStatus = 0;
        public virtual Int16 alcoholUnitStatus
        {
            get { return _alcoholUnitStatus; }
            set { _alcoholUnitStatus = value; }
        }

        #endregion ■■■■■■■■■■ 国際化対応設定 ■■■■■■■■■■
    }
}
