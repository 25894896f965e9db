/*
 * Represents one driver whose measurement was not carried out, as a row for listing. Assigning
 * member_id trims it and immediately calls Set_member, which looks the driver up in the shared
 * master data under Global.GlobalData.Master. Set_member fills in the display name and both group
 * codes. Those three have no setters, so member_id is the only way to set them. The group-name
 * properties resolve the codes against the current group master lists on every read. Clone
 * rebuilds a copy through the setters, so the copy's derived fields come from the master data as
 * it stands at clone time.
 */
using System;
using System.Collections.Generic;

using VeltaRel;


using RecCore;
using RecCore.Common;


namespace RecCore.Object
{
    /// <summary>
    /// 測定未実施　データクラス
    /// </summary>
    public partial class MisokuteiObject_Base
    {
        #region Private変数
        /// <summary>
        /// ドライバ写真ファイル名
        /// </summary>
        protected string _member_picFileName = "";
        /// <summary>
        /// ドライバーID(スペースあり)
        /// </summary>
        protected string _member_id = "-1";
        /// <summary>
        /// ドライバー名
        /// </summary>
        protected string _member_name = "";
        /// <summary>
        /// 勤務区分
        /// </summary>
        protected short _kinmu_kubun = 0;
        /// <summary>
        /// 測定日時
        /// </summary>
        protected DateTime _sokutei_system_date = DateTime.MaxValue;
        /// <summary>
        /// 未測定点呼世代番号
        /// </summary>
        protected short _misokutei_generation = 0;
        /// <summary>
        /// 未測定点呼コメント
        /// </summary>
        protected string _misokutei_txt = "";
        /// <summary>
        /// 所属コード1
        /// </summary>
        protected string _group1_cd = "";
        /// <summary>
        /// 所属コード2
        /// </summary>
        protected string _group2_cd = "";
        /// <summary>
        /// 各保温業務で使用可能な世代番号
        /// </summary>
        protected short _setScope = 0;
        /// <summary>
        /// 未測定編みかけ実施フラグ
        /// </summary>
        protected short _misokutei_amikake = 0;
        /// <summary>
        /// "計測レフトキーX"が活性になった時刻
        /// </summary>
        protected DateTime _measrueLeft_date = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;

        #endregion


        #region 数プロパティ処理
        /// <summary>
        /// ドライバーID
        /// </summary>
        public virtual string member_id
        {
            get { return this._member_id; }
            set
            {
                // Trim is called on the incoming value, so assigning null throws a
                // NullReferenceException. A padded id such as "  12" is stored as "12" before the
                // lookup.
                this._member_id = value.Trim();
                // Must run after the trim, because Set_member uses _member_id as the dictionary
                // key.
                this.Set_member();
            }
        }
        /// <summary>
        /// ドライバーID(スペース挿入)
        /// </summary>
        public virtual string member_id_spAdd
        {
            // Recomputed from the trimmed id on every read.
            get { return ConvertUtil.IDHeadSpAdd(this._member_id); }
        }
        /// <summary>
        /// ドライバー名称
        /// </summary>
        public virtual string member_name
        {
            get { return this._member_name; }
        }
        /// <summary>
        /// 勤務区分
        /// </summary>
        public virtual short kinmu_kubun
        {
            get { return this._kinmu_kubun; }
            set { this._kinmu_kubun = value; }
        }
        /// <summary>
        /// 測定日時
        /// </summary>
        public virtual DateTime sokutei_system_date
        {
            get { return this._sokutei_system_date; }
            set { this._sokutei_system_date = value; }
        }
        /// <summary>
        /// 未測定点呼世代番号
        /// </summary>
        public virtual short misokutei_generation
        {
            get { return this._misokutei_generation; }
            set { this._misokutei_generation = value; }
        }
        /// <summary>
        /// 未測定点呼理由
        /// </summary>
        public virtual string misokutei_txt
        {
            get { return this._misokutei_txt; }
            set { this._misokutei_txt = value; }
        }
        /// <summary>
        /// 所属コード①
        /// </summary>
        public virtual string group1_cd
        {
            get { return this._group1_cd; }
        }
        /// <summary>
        /// 所属コード②
        /// </summary>
        public virtual string group2_cd
        {
            get { return this._group2_cd; }
        }
        /// <summary>
        /// 所属コード①名
        /// </summary>
        public virtual string group1_cd_Name
        {
            get { return this._GetGroupName(1); }
        }
        /// <summary>
        /// 所属コード②名
        /// </summary>
        public virtual string group2_cd_Name
        {
            get { return this._GetGroupName(2); }
        }
        /// <summary>
        /// 各保温業務で使用可能な世代番号 ( pメンバ )
        /// </summary>
        public virtual short setScope
        {
            get { return this._setScope; }
            set { this._setScope = value; }
        }
        /// <summary>
        /// 未測定編みかけ実施フラグ ( pメンバ )
        /// </summary>
        public virtual short misokutei_amikake
        {
            get { return this._misokutei_amikake; }
            set { this._misokutei_amikake = value; }
        }
        /// <summary>
        /// 計測レフトキーXが操作された時刻
        /// </summary>
        public virtual System.DateTime measrueLeft_date
        {
            get { return this._measrueLeft_date; }
            set { this._measrueLeft_date = value; }
        }
        /// <summary>
        /// 計測レフトキーXが操作された時刻(文字列:HH:mm:ss)
        /// </summary>
        public virtual string measrueLeft_date_HMS
        {
            get 
            {
                string _retVal = string.Empty;
                // The comparison is strictly greater than MIN_DATE, so the default value, which is
                // MIN_DATE, and any earlier date produce an empty string instead of a time.
                if (this._measrueLeft_date>VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                {
                    _retVal=this._measrueLeft_date.ToString("HH:mm:ss");
                }
                return _retVal;
            }
        }
        #endregion

        #region ドライバー情報設定　Set_member
        /// <summary>
        /// DB情報設定
        /// </summary>
        protected virtual void Set_member()
        {
            // The name is reset first, so this placeholder shows when the id is missing from the
            // master, its entry list is empty, or its latest entry is not active. The group codes
            // are assigned only when an active entry is found.
            this._member_name = "登録なし";

            //ドライバーマスタ
            if (Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(this._member_id))
            {
                // Each id maps to a list of master entries, and the last one (index Count - 1) is
                // used. An empty list gives -1, which the check below skips.
                int _item_cnt= Global.GlobalData.Master.AllMemberMasterDataDictionary[this._member_id].Count - 1;
                if (_item_cnt>=0)
                {
                    MemberObject _member_item = Global.GlobalData.Master.AllMemberMasterDataDictionary[this._member_id][_item_cnt];
                    // Only an entry with isMenber_life set supplies the name and the group codes.
                    if (_member_item.isMenber_life)
                    {
                        this._member_name = _member_item.member_name;
                        this._group1_cd = _member_item.group1_cd;
                        this._group2_cd = _member_item.group2_cd;
                    }
                }
            }

        }
        #endregion

        #region 所属名取得処理

        /// <summary>
        /// 所属コードから名称を取得
        /// </summary>
        /// <param name="_sw">1:所属1,2:所属2</param>
        /// <returns>名称</returns>
        protected virtual string _GetGroupName(int _sw)
        {
            string groupcd = "";
            List<GroupObject> List = new List<GroupObject>();
            // A value of 1 selects group 1 and 2 selects group 2. Any other value leaves groupcd
            // empty and the list newly allocated and empty, so Find returns null and the method
            // returns an empty string.
            switch (_sw)
            {
                case 1:
                    groupcd = this._group1_cd;
                    List = Global.GlobalData.Master.CurrentGroup1MasterDataList;
                    break;
                case 2:
                    groupcd = this._group2_cd;
                    List = Global.GlobalData.Master.CurrentGroup2MasterDataList;
                    break;
            }
            // Example: with _sw 2 and _group2_cd "05", the first entry in
            // CurrentGroup2MasterDataList whose group_cd is "05" supplies the name. If nothing
            // matches, the method returns an empty string.
            GroupObject _item = List.Find(o => o.group_cd == groupcd);
            if (_item==null)
            {
                return string.Empty;
            }
            return _item.group_name;
        }
        #endregion


        #region Clone
        /// <summary>
        /// MisokuteiObjectの値をコピー
        /// </summary>
        /// <returns>このインスタンスのコピー</returns>
        /// <remarks>
        /// 全てのプロパティ値をコピー
        /// </remarks>
        public virtual object Clone()
        {
            // member_id is assigned through its setter, which runs Set_member again on the copy.
            // The copy's member_name and group codes are therefore looked up anew rather than
            // copied, and they can differ if the master data has changed.
            MisokuteiObject _copy = new MisokuteiObject()
            {
                member_id = this._member_id,
                kinmu_kubun = this._kinmu_kubun,
                sokutei_system_date = this._sokutei_system_date,
                misokutei_generation = this._misokutei_generation,
                misokutei_txt = this._misokutei_txt,
                setScope = this._setScope,
                misokutei_amikake = this._misokutei_amikake,
                measrueLeft_date = this._measrueLeft_date
            };

            return (_copy);
        }
        #endregion
    }

    /// <summary>
    /// 測定未実施　データクラス
    /// </summary>
    [Serializable()]
    public class MisokuteiObject : MisokuteiObject_Base
    {

    }
}
