/*
 * Models a group master record of type 1 or 2 and derives display values from the shared master
 * data in GlobalData.Master. GroupPKObject stores the code, name, dates and in-use flag, and finds
 * the current members whose group1_cd or group2_cd equals this code. GroupObject_Base adds an end
 * date, taken from the start date of the next generation of the same code, the formatted date
 * cells, and the group's mail address, looked up by type and code. Nothing here writes to the
 * master lists. Every getter searches them again when it runs, so its result follows their
 * contents at that moment.
 */
using System;
using System.Collections.Generic;

using VeltaRel.Global;
using RecCore.Global;
using RecCore.Common;
using TDUtil;
using TDUtil.Global;

namespace RecCore.Object {
    public class GroupPKObject {
        protected string _group_cd = "";
        protected string _group_name = "";
        protected DateTime _start_date = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        protected DateTime _end_date = TDUtilGlobalConstClass.CommonSection.MAX_DATE;
        protected DateTime _user_registDateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        protected DateTime _user_editDateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        protected DateTime _edit_dateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        protected int _group_type;
        protected bool _isGroup_life;

        public virtual string group_cd {
            get { return _group_cd; }
            // Codes are trimmed on entry, so " 01 " is stored and compared as "01"; a null value
            // throws on Trim.
            set { _group_cd = value.Trim(); }
        }
        public virtual int group_cd_num {
            get {
                int res;
                // Only a code that parses fully as an int gives a number: "12" gives 12, while
                // "A1", an empty code or a value beyond the int range gives 0.
                if (int.TryParse(_group_cd, out res)) {
                    return res;
                } else {
                    return 0;
                }
            }
        }
        public virtual int group_type {
            get { return _group_type; }
            set { _group_type = value; }
        }
        public virtual string group_name {
            get { return _group_name; }
            set { _group_name = value; }
        }
        public virtual DateTime start_date {
            get { return _start_date; }
            set { _start_date = value; }
        }
        public virtual DateTime user_registDateTime {
            get { return _user_registDateTime; }
            set { _user_registDateTime = value; }
        }
        public virtual DateTime user_editDateTime {
            get { return _user_editDateTime; }
            set { _user_editDateTime = value; }
        }
        public virtual DateTime edit_dateTime {
            get { return _edit_dateTime; }
            set { _edit_dateTime = value; }
        }
        /// <summary>
        /// 使用中かどうか。画面表示方法を変える時などに参考にして下さい。
        /// </summary>
        public virtual bool isGroup_life {
            get { return _isGroup_life; }
            set { _isGroup_life = value; }
        }

        public virtual List<MemberObject> register {
            get {
                // A new list is built on each read from the current member master. Type 1 compares
                // the member's group1_cd, and any other non-zero type compares group2_cd. Type 0
                // matches nobody, and an empty code on either side never matches.
                return new List<MemberObject>(
                    GlobalData.Master.CurrentMemberMasterDataList.FindAll(
                    delegate(MemberObject o) {
                        if (group_type != 0) {
                            if (group_type == 1) {
                                if ((!string.IsNullOrEmpty(o.group1_cd))
                                    && !string.IsNullOrEmpty(group_cd)) {
                                    return o.group1_cd.Equals(group_cd);
                                }
                            } else {
                                if (!string.IsNullOrEmpty(o.group2_cd)
                                    && !string.IsNullOrEmpty(group_cd)) {
                                    return o.group2_cd.Equals(group_cd);
                                }
                            }
                        }
                        return false;
                    }
                    ));
            }
        }

        public virtual string register_str {
            get {
                // Type 0 gives an empty string rather than "0". Otherwise the member count is
                // shown, for example "3" when three current members carry this code, and register
                // is rebuilt to get it.
                if(group_type == 0) { return string.Empty; }

                return register.Count.ToString();
            }
        }
    }

    public abstract class GroupObject_Base : GroupPKObject {
        #region references
        /// <summary>
        /// 終了日
        /// </summary>
        public virtual DateTime end_date {
            // For types other than 1 and 2, or a group not yet in its master, the list stays empty
            // and the stored _end_date is returned.
            get {
                List<GroupObject> o = null;

                // Each dictionary value holds the generations of one code. A generation matches
                // when its start date and in-use flag equal this object's, and its end is the
                // start date of the entry that follows it. With generations starting at S1 and S2
                // and this object at S1, the result is S2. If this object is the last generation,
                // or matches none, the previous _end_date is returned, which is MAX_DATE unless an
                // earlier read set it.
                if (group_type == 1) {
                    GlobalData.Master.AllGroup1MasterDataDictionary.TryGetValue(_group_cd, out o);
                } else if (group_type == 2) {
                    GlobalData.Master.AllGroup2MasterDataDictionary.TryGetValue(_group_cd, out o);
                }

                if (o != null && o.Count >= 2) {
                    for (int i = 0; i < o.Count - 1; i++) {
                        if (o[i].start_date == start_date
                            && o[i].isGroup_life == isGroup_life) {
                            // The found end date is written into _end_date, so reads of the
                            // field reflect it only after this getter has run.
                            _end_date = o[i + 1].start_date;
                            break;
                        }
                    }
                }

                return _end_date;
            }
        }
        #endregion references

        #region 表示切替え用プロパティ Section
        /// <summary>
        /// グループCDに先頭文字を付加してリストの並び順を調整するためのプロパティ
        /// </summary>
        public virtual string group_cd_spAdd {
            get {
                return ConvertUtil.IDHeadSpAdd(_group_cd);
            }
        }
        public virtual string start_dateTime_str {
            get {
                // An empty code yields an empty cell. A start date still at MIN_DATE shows
                // "運用開始から", and any other date is formatted yyyy/MM/dd, where "/" is the current
                // culture's date separator.
                if (_group_cd.Equals( string.Empty)) { return string.Empty; }
                if (_start_date == TDUtilGlobalConstClass.CommonSection.MIN_DATE) {
                    return "運用開始から";
                } else {
                    return _start_date.ToString("yyyy/MM/dd");
                }
            }
        }
        public virtual string end_dateTime_str {
            get {
                if (_group_cd.Equals( string.Empty)) { return string.Empty; }
                // MAX_DATE, the field's starting value, is shown as "up to now".
                DateTime d = end_date;
                if (d == TDUtilGlobalConstClass.CommonSection.MAX_DATE) {
                    return "現在まで";
                } else {
                    return d.ToString("yyyy/MM/dd");
                }
            }
        }
        #endregion 表示切替え用プロパティ Section

        #region mail return and mail_address_object section
        public virtual string mail_address {
            get {
                // Falls back to an empty string when mail_address_object finds no entry.
                SendMailAddressObject o = mail_address_object;
                if (o != null) {
                    return o.mail_address;
                } else {
                    return string.Empty;
                }
            }
        }

        public virtual SendMailAddressObject mail_address_object {
            get {
                List<SendMailAddressObject> list;
                // Type 1 searches the group-1 list, and every other type, including 0, searches
                // the group-2 list. An entry must also have cd_sw equal to this type and ocm_cd
                // equal to this code. The first such entry wins, and null means none matched.
                if (group_type == 1) {
                    list = GlobalData.Master.SendMailAddressGroup1MasterDataList;
                } else {
                    list = GlobalData.Master.SendMailAddressGroup2MasterDataList;
                }

                foreach (SendMailAddressObject o in list) {
                    if (o.cd_sw == group_type && o.ocm_cd == group_cd) {
                        return o;
                    }
                }
                return null;
            }
        }
        #endregion mail return and mail_address_object section

        // DataAccessや外部dllから参照はできないので使用しないように注意！
        //グループ１マスタのインスタンスにのみ影響する。よって無いほうがよい
        protected string _parent_cd = "";

        public virtual string parent_cd {
            get {
                // The setter ignores its value, so parent_cd reads "" unless a subclass writes
                // _parent_cd.
                return _parent_cd;
            }
            set {
                
            }
        }

        /// <summary>
        /// Groupは構成単位が浅いのでディープクローンで良い。
        /// Shallow Clone用に親コードだけは値を入れておいても良い。
        /// </summary>
        public virtual object Clone() {
            // The stored fields are copied into a new GroupObject, and group_cd passes through its
            // trimming setter again. _end_date and _parent_cd are not copied, so the clone's
            // end_date is worked out afresh from the master dictionaries on its first read.
            GroupObject o = new GroupObject();
            o.group_cd = _group_cd;
            o.group_type = _group_type;
            o.group_name = _group_name;
            o.start_date = _start_date;
            o.user_registDateTime = user_registDateTime;
            o.user_editDateTime = _user_editDateTime;
            o.edit_dateTime = edit_dateTime;
            o.isGroup_life = isGroup_life;
            return o;
        }
    }

    //画面間の共通処理を実現するためのクラス
    public class GroupObject : GroupObject_Base {
    }
}
