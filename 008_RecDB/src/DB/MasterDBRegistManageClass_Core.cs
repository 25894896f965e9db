using System;
using VeltaRel.Global;

namespace RecDB.DB
{
    /// <summary>
    /// The write methods are protected virtual, so they are reached through a derived class, which
    /// can also replace single steps such as the history checks, the Extract methods or the flush
    /// methods without touching the entry points.
    /// </summary>
    public abstract class MasterDBRegistManageClass_Core
    {

        /// <summary>
        /// Result of CheckRegistMemberMaster and CheckRegistGroupMaster when the newest history row
        /// for the key has its life flag set.
        /// </summary>
        protected const int RECORD_ACTIVE = 1;
        /// <summary>
        /// Returned when history exists but its newest row has the life flag cleared; the Extract
        /// methods treat this as a deleted record that may be revived.
        /// </summary>
        protected const int RECORD_DELETE = 2;
        /// <summary>
        /// Returned when the cache holds no history at all for the key, so the incoming object
        /// becomes the first row.
        /// </summary>
        protected const int RECORD_NONE = 3;


        #region ユーティリティ系

        /// <summary>
        /// When true, the Extract, LifeOff and flush methods keep the start dates, registration and
        /// edit times and guid already on the objects. GetLicenceObject and
        /// CheckMemberHistoryTarget also look at the pending add queues, so rows queued earlier in
        /// the same batch count as history.
        /// </summary>
        public virtual bool isSynchroMode
        {
            get
            {
                return _isSynchroMode;
            }
            set
            {
                _isSynchroMode = value;
            }
        }

        /// <summary>
        /// Write-only. The value is copied into every MasterDBRead, MasterDBWrite and
        /// MasterReadManager this class creates, so it must be set before the first write call;
        /// until then the enum's default value is passed on.
        /// </summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngine
        {
            set
            {
                _db_engine = value;
            }
        }

        /// <summary>
        /// Logger used for the FatalFormat calls on validation and write failures; each call passes
        /// a numeric code plus the key fields of the offending row, or a stage word such as "add".
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        /// <summary>
        /// エラー理由・最後のエラーメッセージ格納用オブジェクト
        /// </summary>
        protected VeltaRel.Global.MsgObject _lastMsgObj = null;

        /// <summary>
        /// 初期化エラー
        /// </summary>
        protected bool isInitErr = false;


        #region 測定者マスタ

        /// <summary>
        /// レコード削除（測定者）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.MemberObject> deleteMemberObjectList = new System.Collections.Generic.List<RecCore.Object.MemberObject>();
        /// <summary>
        /// レコード追加（合わせて、削除は無効にも）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.MemberObject> addMemberObjectList = new System.Collections.Generic.List<RecCore.Object.MemberObject>();
        /// <summary>
        /// レコード更新用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.MemberObject> editMemberObjectList = new System.Collections.Generic.List<RecCore.Object.MemberObject>();

        /// <summary>
        /// レコード削除（免許証）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.LicenceObject> deleteLicenceObjectList = new System.Collections.Generic.List<RecCore.Object.LicenceObject>();
        /// <summary>
        /// レコード更新、追加用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.LicenceObject> addLicenceObjectList = new System.Collections.Generic.List<RecCore.Object.LicenceObject>();
        /// <summary>
        /// レコード更新用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.LicenceObject> editLicenceObjectList = new System.Collections.Generic.List<RecCore.Object.LicenceObject>();

        //グループ分類１
        /// <summary>
        /// レコード削除（グループ分類１）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> deleteGroup1ObjectList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        /// <summary>
        /// レコード更新、追加用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> addGroup1ObjectList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        /// <summary>
        /// レコード更新用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> editGroup1ObjectList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();

        //グループ分類２
        /// <summary>
        /// レコード削除（グループ分類２）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> deleteGroup2ObjectList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        /// <summary>
        /// レコード更新、追加用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> addGroup2ObjectList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        /// <summary>
        /// レコード更新用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> editGroup2ObjectList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();

        //送信先メールアドレス分類１
        /// <summary>
        /// レコード削除（グループ分類１）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> deleteSendMailAddressGroup1ObjectList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();
        /// <summary>
        /// レコード更新、追加用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> addSendMailAddressGroup1ObjectList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();
        /// <summary>
        /// レコード更新用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> editSendMailAddressGroup1ObjectList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();

        //送信先メールアドレス分類２
        /// <summary>
        /// レコード削除（グループ分類２）用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> deleteSendMailAddressGroup2ObjectList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();
        /// <summary>
        /// レコード更新、追加用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> addSendMailAddressGroup2ObjectList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();
        /// <summary>
        /// レコード更新用リスト
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> editSendMailAddressGroup2ObjectList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();

        /// <summary>
        /// グループリストをメモリに持たないマスターを読むと遅くなるため、持つようにする
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> _CurrentGroup1MasterDataList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        /// <summary>
        /// Every type-1 group history row, ordered the way GetGroupMasterDataList_LastIdx inserts:
        /// padded group code ascending, then start date ascending. The dictionary beside it maps
        /// each group code to that code's rows in the same order, and CheckRegistGroupMaster reads
        /// the last row as the code's current state. The current list keeps the newest live row per
        /// code. These caches change only through the GlobalDataUpdate methods after successful
        /// writes.
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> _AllGroup1MasterDataList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        /// <summary>
        /// Keyed by group_code; a key is removed when its list becomes empty, so every list in the
        /// dictionary has at least one row. CheckRegistGroupMaster and the Extract methods read
        /// element Count - 1 of these lists without checking for empty.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> _AllGroup1MasterDataDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>>();
        /// <summary>
        /// Type-2 counterparts of the three caches above. Every selector here is written as
        /// group_type == 1 ? type1 : type2, so any group_type other than 1 reaches these, which is
        /// why the entry points reject group_type &lt;= 0 first.
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> _CurrentGroup2MasterDataList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        protected System.Collections.Generic.List<RecCore.Object.GroupObject> _AllGroup2MasterDataList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();
        protected System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> _AllGroup2MasterDataDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>>();

        /// <summary>
        /// メールアドレス
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> _SendMailAddressGroup1MasterDataList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();
        /// <summary>
        /// Type-2 mail-address rows. They are matched to groups by ocm_cd against group_cd and kept
        /// ordered by ocm_cd_spAdd through GetSendMailAddressGroupMasterDataList_LastIdx.
        /// </summary>
        protected System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> _SendMailAddressGroup2MasterDataList = new System.Collections.Generic.List<RecCore.Object.SendMailAddressObject>();

        /// <summary>
        /// 同期モードの場合、レコードの時間書き換えフラグをオフにする
        /// </summary>
        protected bool _isSynchroMode = false;

        /// <summary>
        /// ジャーナル書込スキップフラグ
        /// </summary>
        protected bool _isSkipWriteJournal = false;


        /// <summary>
        /// DBTypeフラグ
        /// </summary>
        protected TDUtil.DB.DBCommon.DBEngineType _db_engine = default(TDUtil.DB.DBCommon.DBEngineType);

        #endregion

        /// <summary>
        /// Does no setup. The field initializers give each instance empty queues and empty group
        /// and mail caches, so group history checks see nothing until those caches are filled.
        /// </summary>
        public MasterDBRegistManageClass_Core()
        {
        }

        /// <summary>
        /// Returns the message stored by the most recent SetResultMonitorMsg call or failure path,
        /// which is null before any write. A later call overwrites it, so it only reflects the last
        /// step that set it.
        /// </summary>
        public virtual VeltaRel.Global.MsgObject GetLastMsgObj()
        {
            return this._lastMsgObj;
        }

        #endregion

        /// <summary>
        /// Decides between Edit and Add by whether the last-date map already has the object's
        /// master_type, and writes the single object only if the read succeeded. For example, if
        /// the map holds keys 1 and 3, master_type 3 is written as Edit and master_type 2 as Add.
        /// The result of the read or of the write is returned.
        /// </summary>
        public virtual bool SyncControlUpdateWrite(RecCore.Object.SyncControlObject editObj)
        {
            // 日付調査しmasterに更新する
            MasterDBRead mdbRead = new MasterDBRead();
            mdbRead.DBEngine = this._db_engine;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            System.Collections.Generic.Dictionary<short, RecCore.Object.SyncControlObject> syncControlMap = new System.Collections.Generic.Dictionary<short, RecCore.Object.SyncControlObject>();
            bool result = mdbRead.SyncControlLastDate(syncControlMap, ref dbErrObj);
            SetResultMonitorMsg(result, "測定者読込");

            // Computed even when the read failed, but it is used only inside the success branch
            // below.
            var del_flg = syncControlMap.ContainsKey(editObj.master_type) ? RecCore.Global.DelRecordState.Edit : RecCore.Global.DelRecordState.Add;
            if (result)
            {
                // A fresh writer is built per call, carrying the engine and the journal-skip flag
                // of this instance.
                var writeclass = new MasterDBWrite();
                writeclass.DBEngine = this._db_engine;
                writeclass.SkipWriteJournal = this._isSkipWriteJournal;
                result = writeclass.SyncControlWrite(del_flg, new System.Collections.Generic.List<RecCore.Object.SyncControlObject>() { editObj }, ref dbErrObj);
                SetResultMonitorMsg(result, "測定者読込");
            }

            return result;
        }

        #region 測定者マスタ書込み管理


        /// <summary>
        /// Checks and queues a single member, then flushes members and licences together. When
        /// validation fails nothing is queued, and the message names the member stage.
        /// </summary>
        protected virtual bool MemberUpdateWrite(RecCore.Object.MemberObject editObj, bool isRevival)
        {
            if (isInitErr)
                return false;

            bool result = CheckMemberUpdateData(editObj);
            if (!result)
            {
                SetResultMonitorMsg(result, "測定者");
                return result;
            }

            // May queue more than the member row itself: a licence edit stamp, a licence life-off,
            // or a revival of the last deleted row, depending on CheckRegistMemberMaster.
            ExtractMemberMasterRecord(editObj, isRevival);

            // Flushes the member queues first and the licence queues only if that succeeds.
            result = UpdeteToTwoSidesDB();

            return result;
        }

        /// <summary>
        /// Validation and queuing are interleaved. If the item at position k fails its check, items
        /// 0 to k-1 are already queued, and they stay queued until a later flush, because this
        /// method returns before flushing.
        /// </summary>
        protected virtual bool MemberListUpdateWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> listObj, bool isRevival)
        {
            if (isInitErr)
                return false;

            foreach (var editObj in listObj)
            {
                if (!CheckMemberUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
                ExtractMemberMasterRecord(editObj, isRevival);
            }

            return UpdeteToTwoSidesDB();
        }

        /// <summary>
        /// Queues members as in MemberListUpdateWrite, then every licence, and performs one flush.
        /// Each licence also queues the owner's newest live member row for an edit-time stamp, so
        /// the member row is rewritten alongside the licence.
        /// </summary>
        protected virtual bool MemberAndLicListUpdateWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> listMember, System.Collections.Generic.List<RecCore.Object.LicenceObject> listLic, bool isRevival)
        {
            if (isInitErr)
                return false;

            foreach(var editObj in listMember)
            {
                if (!CheckMemberUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
                ExtractMemberMasterRecord(editObj, isRevival);
            }

            foreach (var editObj in listLic)
            {
                ExtractLicenceMasterRecord(editObj);
                // Only has an effect when the member has history whose newest row is live, and
                // only outside synchro mode.
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }
            
            return UpdeteToTwoSidesDB();
        }
        
        /// <summary>
        /// Treats listMember as the complete set of live members. Validation of every member runs
        /// before anything is queued, so a bad item leaves the queues untouched. Live members in
        /// the cache that are missing from the list get a life-off row, listed members are queued
        /// with auto revival on, and licences are deleted or updated before a single flush.
        /// </summary>
        protected virtual bool MemberAndLicListWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> listMember, System.Collections.Generic.List<RecCore.Object.LicenceObject> listDeleteLic, System.Collections.Generic.List<RecCore.Object.LicenceObject> listUpdateLic)
        {
            if (isInitErr)
                return false;
            
            foreach (var editObj in listMember)
            {
                if (!CheckMemberUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
            }

            // Example: the cache has live members A, B and C and the list holds A and C; the
            // result is a clone of B's newest row, which then gets a new life-off history row.
            System.Collections.Generic.List<RecCore.Object.MemberObject> deleteMenList = ScrubMemberMasterList(listMember);
            ExtractMemberMasterDeleteRecord(deleteMenList);

            foreach (var editObj in listMember)
            {
                // Auto revival is always on here, so a listed member whose newest row is deleted
                // and whose name is unchanged has that last row revived instead of a new row being
                // built.
                ExtractMemberMasterRecord(editObj, true);
            }

            foreach (var editObj in listDeleteLic)
            {
                // Marks the member's licence life-off and queues it as an edit; a member without a
                // licence is skipped.
                LicRecordStateDelete(editObj.member_id);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }

            foreach (var editObj in listUpdateLic)
            {
                ExtractLicenceMasterRecord(editObj);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }
            
            return UpdeteToTwoSidesDB();
        }

        /// <summary>
        /// Same flow as the three-list overload, but the caller names the members to delete instead
        /// of having them computed, and chooses whether revival applies. The delete list is not
        /// validated, and its objects are changed in place by ExtractMemberMasterDeleteRecord.
        /// </summary>
        protected virtual bool MemberAndLicListWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> listDeleteMember, System.Collections.Generic.List<RecCore.Object.MemberObject> listUpdateMember, System.Collections.Generic.List<RecCore.Object.LicenceObject> listDeleteLic, System.Collections.Generic.List<RecCore.Object.LicenceObject> listUpdateLic, bool isRevival)
        {
            if (isInitErr)
                return false;
            
            foreach (var editObj in listUpdateMember)
            {
                if (!CheckMemberUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
            }

            ExtractMemberMasterDeleteRecord(listDeleteMember);

            foreach (var editObj in listUpdateMember)
            {
                ExtractMemberMasterRecord(editObj, isRevival);
            }

            foreach (var editObj in listDeleteLic)
            {
                LicRecordStateDelete(editObj.member_id);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }

            foreach (var editObj in listUpdateLic)
            {
                ExtractLicenceMasterRecord(editObj);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }

            return UpdeteToTwoSidesDB();
        }

        /// <summary>
        /// Combined write for members, licences, both group types and group mail addresses. The
        /// member list carries both kinds of row: life-off entries become delete rows and live
        /// entries are queued with auto revival. The flushes then run in order: members and
        /// licences, type-1 groups, type-2 groups, with each later flush skipped once an earlier
        /// one fails.
        /// </summary>
        protected virtual bool MemberAndGroupAndLicListWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> listMember, 
            System.Collections.Generic.List<RecCore.Object.LicenceObject> listDeleteLic, 
            System.Collections.Generic.List<RecCore.Object.LicenceObject> listUpdateLic, 
            System.Collections.Generic.List<RecCore.Object.GroupObject> listGroup, 
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> listMail)
        {
            if (isInitErr)
                return false;
            
            // 測定者は個人ごとに複数履歴を保持できるが、Medirecではライフフラグをオフにしない限りログをとらないので 一旦分ける
            ExtractMemberMasterDeleteRecord(listMember.FindAll(o => o.isMenber_life != true));
            // The two filters are complements, so every member goes down exactly one path; the
            // live ones are not passed through CheckMemberUpdateData, since their life flag was
            // just filtered on.
            var updateMemberList = listMember.FindAll(o => o.isMenber_life == true);
            foreach (var editObj in updateMemberList)
            {
                ExtractMemberMasterRecord(editObj, true);
            }

            foreach (var editObj in listDeleteLic)
            {
                LicRecordStateDelete(editObj.member_id);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }

            foreach (var editObj in listUpdateLic)
            {
                ExtractLicenceMasterRecord(editObj);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }
            foreach (var grpObj in listGroup)
            {
                // This check runs after member and licence rows were queued, so a failure here
                // returns with those rows still queued. Any group already handled earlier in the
                // loop also stays queued.
                if (grpObj.group_type <= 0)
                {
                    // Error Logic Error Data
                    SLC.FatalFormat(72447085, "GroupCD:" + grpObj.group_cd + " StartDate:" + grpObj.start_date.ToString());
                    SetResultMonitorMsg(false, "グループ");
                    return false;
                }
                // Auto revival is always off for groups in this path, so a deleted group keeps
                // whatever life flag the incoming object has.
                ExtractGroupMasterRecord(grpObj, false);
                // Matches on both cd_sw and code. A group with no entry in listMail is left
                // untouched: its address is neither changed nor deleted, because
                // SetSendMailAddressGroup is not called.
                var mailObj = listMail.Find(mail => mail.cd_sw == grpObj.group_type && mail.ocm_cd.Equals(grpObj.group_cd));
                if (mailObj != null)
                {
                    SetSendMailAddressGroup(grpObj, mailObj.mail_address);
                }
            }

            // Both group types are flushed whatever types listGroup contained; an empty queue
            // makes that flush write nothing and return true.
            if (!UpdeteToTwoSidesDB())
            {
                return false;
            }

            if (!UpdeteToGroupTwoSidesDB(1))
            {
                return false;
            }

            return UpdeteToGroupTwoSidesDB(2);
        }

        /// <summary>
        /// Single-group write; only the queues of the object's own group_type are flushed.
        /// </summary>
        protected virtual bool GroupUpdateWrite(RecCore.Object.GroupObject editObj, bool isRevival)
        {
            if (isInitErr)
                return false;

            bool result = CheckGroupUpdateData(editObj);
            if (!result)
            {
                SetResultMonitorMsg(result, "グループ");
                return result;
            }

            // Queues the row as an edit when only non-historical fields changed, or as an add when
            // the name or life state changed or no history exists.
            ExtractGroupMasterRecord(editObj, isRevival);

            result = UpdeteToGroupTwoSidesDB(editObj.group_type);

            return result;
        }

        /// <summary>
        /// The group_type argument only chooses which queues are flushed, while each object is
        /// routed by its own group_type. Example: called with 1 and an object of type 2, that
        /// object's row waits in addGroup2ObjectList until a type-2 flush. As in the member list
        /// writes, an item that fails validation leaves the earlier items queued.
        /// </summary>
        protected virtual bool GroupListUpdateWrite(int group_type, System.Collections.Generic.List<RecCore.Object.GroupObject> listObj, System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> listMail, bool isRevival)
        {
            if (isInitErr)
                return false;

            foreach (var grpObj in listObj)
            {
                if (!CheckGroupUpdateData(grpObj))
                {
                    SetResultMonitorMsg(false, "グループ");
                    return false;
                }
                ExtractGroupMasterRecord(grpObj, false);
                var mailObj = listMail.Find(mail => mail.cd_sw == grpObj.group_type && mail.ocm_cd.Equals(grpObj.group_cd));
                if (mailObj != null)
                {
                    SetSendMailAddressGroup(grpObj, mailObj.mail_address);
                }
            }

            return UpdeteToGroupTwoSidesDB(group_type);
        }


        /// <summary>
        /// Always calls SetSendMailAddressGroup, unlike the list writes. So passing a null or empty
        /// address queues the group's existing mail row for deletion, and a new non-empty address
        /// queues an add or an edit.
        /// </summary>
        protected virtual bool GroupUpdateWrite(RecCore.Object.GroupObject editObj, string mailAddress, bool isRevival = false)
        {
            if (isInitErr)
                return false;

            if (!CheckGroupUpdateData(editObj))
            {
                SetResultMonitorMsg(false, "グループ");
                return false;
            }

            ExtractGroupMasterRecord(editObj, isRevival);

            SetSendMailAddressGroup(editObj, mailAddress);

            return UpdeteToGroupTwoSidesDB(editObj.group_type);
        }

        /// <summary>
        /// The only member check is the life flag: rows that are not live must go through the
        /// delete or life-off paths instead. A rejected row is logged with its id and start date.
        /// </summary>
        protected virtual bool CheckMemberUpdateData(RecCore.Object.MemberObject checkObj)
        {
            if (!checkObj.isMenber_life)
            {
                // Error Logic Error Data
                SLC.FatalFormat(72447015, "MenberId:" + checkObj.member_id + " StartDate:" + checkObj.start_date.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Requires a live row and a positive group_type. The type check matters because the queue
        /// selectors treat any value other than 1 as type 2. Both failures log the group code and
        /// start date under different codes.
        /// </summary>
        protected virtual bool CheckGroupUpdateData(RecCore.Object.GroupObject checkObj)
        {
            if (!checkObj.isGroup_life)
            {
                // Error Logic Error Data
                SLC.FatalFormat(72447015, "GroupCD:" + checkObj.group_cd + " StartDate:" + checkObj.start_date.ToString());
                return false;
            }
            if (checkObj.group_type <= 0)
            {
                // Error Logic Error Data
                SLC.FatalFormat(72447085, "GroupCD:" + checkObj.group_cd + " StartDate:" + checkObj.start_date.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Licence writes run only after member writes succeed. On failure the monitor word names
        /// the failing stage; for example, member writes succeed and licence writes fail, so the
        /// stored word is the licence label followed by the write suffix. On success the label is
        /// ignored by SetResultMonitorMsg.
        /// </summary>
        protected virtual bool UpdeteToTwoSidesDB()
        {
            bool result;
            string strDbMonitorName = "";

            result = MemberDBUpdate();
            if (!result)
                strDbMonitorName = "測定者";
            else
            {
                result = LicDBUpdate();
                strDbMonitorName = "免許証";
            }
            SetResultMonitorMsg(result, strDbMonitorName);
            return result;
        }
        /// <summary>
        /// Same two-stage pattern for one group type: the group rows are written first, then the
        /// mail-address rows of that type only if the group write succeeded.
        /// </summary>
        protected virtual bool UpdeteToGroupTwoSidesDB(int group_type)
        {
            bool result;
            string strDbMonitorName = "";

            result = GroupDBUpdate(group_type);
            if (!result)
            {
                strDbMonitorName = "グループ";
            }
            else
            {
                result = SendMailAddressGroupDBUpdate(group_type);
                strDbMonitorName = "送信先メールアドレス（グループ）";
            }
            SetResultMonitorMsg(result, strDbMonitorName);
            return result;
        }
        #endregion

        /// <summary>
        /// Deletes a member only when its newest history row is live. Otherwise it stores the
        /// failure code with a fixed word and returns without logging. Deletion appends a new
        /// life-off row, so the old history stays. Only member queues are flushed here; the licence
        /// edit queued by AddLifeOffMemberMasterRecord waits for the next licence flush.
        /// </summary>
        protected virtual bool MemberDelWrite(RecCore.Object.MemberObject delObj)
        {
            if (isInitErr)
                return false;

            bool result;
            int ret_record_flag;

            ret_record_flag = CheckRegistMemberMaster(delObj.member_id);
            if (ret_record_flag != RECORD_ACTIVE)
            {
                _lastMsgObj = new MsgObject();
                _lastMsgObj.cd = 72401015;
                _lastMsgObj.word = new string[] { "測定者書込" };
                return false;
            }

            // Changes delObj in place and puts that same object in the add queue.
            AddLifeOffMemberMasterRecord(delObj);

            result = MemberDBUpdate();
            SetResultMonitorMsg(result, "測定者");
            return result;
        }

        /// <summary>
        /// Rejects group_type &lt;= 0 before anything else, including the init check, and returns
        /// false without setting a message. The group must be live in this instance's cache. The
        /// life-off row and the removal of its mail row are written by the flush for the object's
        /// type.
        /// </summary>
        protected virtual bool GroupDelWrite(RecCore.Object.GroupObject delObj)
        {
            if (delObj.group_type <= 0)
            {
                return false;
            }

            if (isInitErr)
                return false;

            bool result;
            int ret_record_flag;

            ret_record_flag = CheckRegistGroupMaster(delObj.group_type, delObj.group_cd);
            if (ret_record_flag != RECORD_ACTIVE)
            {
                _lastMsgObj = new MsgObject();
                _lastMsgObj.cd = 72401015;
                _lastMsgObj.word = new string[] { "測定者書込" };
                return false;
            }

            // Also queues the group's mail-address row for deletion when one exists.
            AddLifeOffGroupMasterRecord(delObj);

            result = UpdeteToGroupTwoSidesDB(delObj.group_type);
            // Overwrites the message already set inside UpdeteToGroupTwoSidesDB, so the stored
            // word is always the group label.
            SetResultMonitorMsg(result, "グループ");
            return result;
        }


        /// <summary>
        /// Treats objList as the complete set of live members: every item is validated before
        /// anything is queued. Live cached members whose ids are absent get life-off rows through
        /// ScrubMemberMasterList, and the listed members are queued with auto revival. An empty
        /// objList turns every live member into a life-off row.
        /// </summary>
        protected virtual bool MemberListWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> objList)
        {
            if (isInitErr)
                return false;

            bool result;

            foreach (var editObj in objList)
            {
                result = CheckMemberUpdateData(editObj);
                if (!result)
                {
                    SetResultMonitorMsg(result, "測定者");
                    return result;
                }
            }


            // ジャーナル用差集合リストを作成
            System.Collections.Generic.List<RecCore.Object.MemberObject> deleteMenList = ScrubMemberMasterList(objList);

            // 削除リスト（ジャーナル用）に追加
            ExtractMemberMasterDeleteRecord(deleteMenList);

            // 追加リスト（ジャーナル用）に追加
            foreach (var editObj in objList)
            {
                // Each member may land in the add queue, in the edit queue, or be replaced by a
                // revived copy of its last row, depending on its cached history.
                ExtractMemberMasterRecord(editObj, true);
            }

            // 各所書込み
            result = UpdeteToTwoSidesDB();
            return result;
        }

        /// <summary>
        /// The caller supplies both the groups to delete and the groups to keep, and every update
        /// row is validated before any row is queued. group_type selects the flushed queues and the
        /// mail list searched for deleted groups, while each group row is still routed by its own
        /// group_type.
        /// </summary>
        protected virtual bool GroupListWrite(int group_type, System.Collections.Generic.List<RecCore.Object.GroupObject> listDeleteGroup, System.Collections.Generic.List<RecCore.Object.GroupObject> listUpdateGroup, System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> listMail)
        {
            if (isInitErr)
                return false;

            foreach (var editObj in listUpdateGroup)
            {
                if (!CheckGroupUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "グループ");
                    return false;
                }
            }

            // Rows in listDeleteGroup are changed in place into life-off rows with the current
            // time and queued as adds.
            ExtractGroupMasterDeleteRecord(group_type, listDeleteGroup);

            foreach (var grpObj in listUpdateGroup)
            {
                ExtractGroupMasterRecord(grpObj, false);
                var mailObj = listMail.Find(mail => mail.cd_sw == grpObj.group_type && mail.ocm_cd.Equals(grpObj.group_cd));
                if (mailObj != null)
                {
                    SetSendMailAddressGroup(grpObj, mailObj.mail_address);
                }
            }
            
            return UpdeteToGroupTwoSidesDB(group_type);
        }

        /// <summary>
        /// Writes the add queue to the named data source through MemberDBUpdate(string), which
        /// neither reloads the member caches nor touches the edit or delete queues. A member whose
        /// history is unchanged goes to the edit queue during extraction and is not written here.
        /// The same holds for the licence edit stamps queued along the way.
        /// </summary>
        protected virtual bool MemberListWrite(System.Collections.Generic.List<RecCore.Object.MemberObject> objList, string _dataSource)
        {
            if (isInitErr)
            {
                return false;
            }

            foreach (var editObj in objList)
            {
                if (!CheckMemberUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
            }

            foreach (var editObj in objList)
            {
                // 追加リスト（ジャーナル用）に追加
                ExtractMemberMasterRecord(editObj, true);
            }

            return MemberDBUpdate(_dataSource);
        }

        /// <summary>
        /// Queues the groups and writes only the add queue of group_type to the named data source.
        /// GroupDBUpdate(int, string) does not apply the GlobalDataUpdate methods, so this
        /// instance's group caches are left as they were.
        /// </summary>
        protected virtual bool GroupListWrite(int group_type, System.Collections.Generic.List<RecCore.Object.GroupObject> objList, string _dataSource)
        {
            if (isInitErr)
            {
                return false;
            }

            foreach (var editObj in objList)
            {
                if (!CheckGroupUpdateData(editObj))
                {
                    SetResultMonitorMsg(false, "測定者");
                    return false;
                }
            }

            foreach (var editObj in objList)
            {
                // 追加リスト（ジャーナル用）に追加
                ExtractGroupMasterRecord(editObj, false);
            }

            return GroupDBUpdate(group_type, _dataSource);
        }


        #region 一括更新追加用抽出メソッド



        /// <summary>
        /// Turns each member object into a life-off history row in place and appends the whole list
        /// to the add queue, so a delete is written as a new row through the add path. Outside
        /// synchro mode the start date, registration and edit times get the current time and the
        /// guid is reset; NowDateTime is called separately for each field. Each member's licence
        /// also gets an edit stamp. An empty list queues nothing.
        /// </summary>
        protected virtual void ExtractMemberMasterDeleteRecord(System.Collections.Generic.List<RecCore.Object.MemberObject> objList)
        {
            foreach (var editObj in objList)
            {
                // 日時をセット
                if (!this._isSynchroMode)
                {
                    editObj.start_date = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                }

                editObj.isMenber_life = false;

                if (!this._isSynchroMode)
                {
                    editObj.user_registDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    editObj.user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                }

                AddLicenceUserEditDateTimeUpdeteList(editObj.member_id);
            }
            addMemberObjectList.AddRange(objList);

        }

        /// <summary>
        /// One timestamp is shared by all rows of the call, and it is applied even in synchro mode.
        /// Each row is queued by its own group_type; a row whose type is neither 1 nor 2 is stamped
        /// but not queued.
        /// </summary>
        protected virtual void ExtractGroupMasterDeleteRecord(int group_type, System.Collections.Generic.List<RecCore.Object.GroupObject> objList)
        {
            DateTime nowDate = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            foreach (var grpObj in objList)
            {
                // 日時をセット
                grpObj.start_date = nowDate;
                grpObj.isGroup_life = false;
                grpObj.user_registDateTime = nowDate;
                grpObj.user_editDateTime = nowDate;

                if (grpObj.group_type == 1)
                {
                    addGroup1ObjectList.Add(grpObj);
                }
                else if (grpObj.group_type == 2)
                {
                    addGroup2ObjectList.Add(grpObj);
                }

                // The mail list and mail delete queue are chosen by the group_type parameter, and
                // cd_sw must equal it. For example, a type-2 group passed with group_type 1 finds
                // no type-1 mail row for its code.
                System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> listSendMailAddress = group_type == 1 ? this._SendMailAddressGroup1MasterDataList : this._SendMailAddressGroup2MasterDataList;
                RecCore.Object.SendMailAddressObject sendMailAddr = listSendMailAddress.Find(mail => mail.cd_sw == (short)group_type && mail.ocm_cd.Equals(grpObj.group_cd));
                if (sendMailAddr != null)
                {
                    System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> deleteSendMailAddressObjectList = group_type == 1 ? deleteSendMailAddressGroup1ObjectList : deleteSendMailAddressGroup2ObjectList;
                    deleteSendMailAddressObjectList.Add(sendMailAddr);
                }

            }

        }

        /// <summary>
        /// Revives a member by adding a live row to the add queue. A licence is set to life-off
        /// only when the revived object has an empty licence limit string. Both group codes are
        /// reset to "0". measure_type is also cleared to 0 unless the object's start date matches
        /// the member's last live row. When isUpdateDB is false the flush is left to the caller,
        /// which is how ExtractMemberMasterRecord uses it inside a batch.
        /// </summary>
        protected virtual bool MemberRevivalWrite(RecCore.Object.MemberObject revivalObj, bool isUpdateDB = true)
        {
            if (isInitErr)
                return false;

            //　免許の再復帰はできない
            RecCore.Object.LicenceObject licObj = GetLicenceObject(revivalObj.member_id);
            if (licObj != null)
            {
                if (revivalObj.lic_limDate_str.Equals(string.Empty))
                {
                    LicRecordStateDelete(licObj.member_id);
                }
            }

            if (CheckLastHistory(revivalObj))
            {
                revivalObj.group1_cd = "0";
                revivalObj.group2_cd = "0";
            }
            else
            {
                revivalObj.measure_type = 0;
                revivalObj.group1_cd = "0";
                revivalObj.group2_cd = "0";
            }

            // For a member whose newest row is life-off this reuses that row's start date; for
            // example, a row deleted with start date d gives a revived row that starts at d as
            // well.
            revivalObj.start_date = GetLastDelMemberMasertStartDate(revivalObj.member_id);

            revivalObj.user_registDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            revivalObj.isMenber_life = true;

            addMemberObjectList.Add(revivalObj);

            if (isUpdateDB)
            {
                return UpdeteToTwoSidesDB();
            }
            return true;

        }

        /// <summary>
        /// Scans from the end, so it returns the newest live row in the member's history, or null
        /// when the history is empty or holds no live row. The member id must be a key of the
        /// global dictionary.
        /// </summary>
        protected virtual RecCore.Object.MemberObject GetLastHistory(string member_id)
        {

            var ObjList = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[member_id];
            if (ObjList != null && ObjList.Count > 0)
            {
                return ObjList.FindLast(item => item.isMenber_life == true);
            }
            return null;

        }

        /// <summary>
        /// True only when the member has a live row and its start date equals the object's.
        /// MemberRevivalWrite uses this to decide whether measure_type is kept.
        /// </summary>
        protected virtual bool CheckLastHistory(RecCore.Object.MemberObject obj)
        {

            var lastHistory = GetLastHistory(obj.member_id);

            if (lastHistory != null && lastHistory.start_date == obj.start_date)
            {
                return true;
            }
            return false;

        }


        /// <summary>
        /// False for an empty group-2 code or one this instance's type-2 cache does not hold;
        /// otherwise compares the member's group-2 name with the newest row of that code.
        /// </summary>
        protected virtual bool CheckGroup2Revival(RecCore.Object.MemberObject obj)
        {
            if (string.IsNullOrEmpty(obj.group2_cd) || !_AllGroup2MasterDataDictionary.ContainsKey(obj.group2_cd))
            {
                return false;
            }

            return CheckGroupRevival(obj.group2_Name, _AllGroup2MasterDataDictionary[obj.group2_cd]);

        }

        /// <summary>
        /// Looks only at the last row of the history. For example, history rows named "East" then
        /// "West" give true for "West" and false for "East". string.Equals is ordinal, so a
        /// difference in case alone gives false.
        /// </summary>
        protected virtual bool CheckGroupRevival(string group_name, System.Collections.Generic.List<RecCore.Object.GroupObject> history)
        {

            if (history == null || history.Count == 0)
            {
                return false;
            }
            else
            {
                RecCore.Object.GroupObject obj = history[history.Count - 1];

                if (group_name.Equals(obj.group_name))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Queues one licence as an add or an edit, stamps the owner's newest live member row, and
        /// flushes members and licences together.
        /// </summary>
        protected virtual bool LicUpdateWrite(RecCore.Object.LicenceObject editObj)
        {
            if (isInitErr)
                return false;

            ExtractLicenceMasterRecord(editObj);

            AddMenberUserEditDateTimeUpdeteList(editObj.member_id);

            bool result = UpdeteToTwoSidesDB();

            return result;
        }

        /// <summary>
        /// List form of LicUpdateWrite: every licence is queued before one flush, and each owner
        /// gets a member edit stamp.
        /// </summary>
        protected virtual bool LicListUpdateWrite(System.Collections.Generic.List<RecCore.Object.LicenceObject> listObj)
        {
            if (isInitErr)
            {
                return false;
            }


            foreach (var editObj in listObj)
            {
                ExtractLicenceMasterRecord(editObj);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }

            return UpdeteToTwoSidesDB();
        }


        /// <summary>
        /// Same queuing as LicListUpdateWrite, with one flush of members and licences at the end.
        /// </summary>
        protected virtual bool LicUpdateWrite(System.Collections.Generic.List<RecCore.Object.LicenceObject> editObjList)
        {
            foreach (var editObj in editObjList)
            {
                ExtractLicenceMasterRecord(editObj);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }
            return UpdeteToTwoSidesDB();
        }

        /// <summary>
        /// Writes only the licence add queue to the named data source. LicDBUpdate(string) then
        /// empties all three licence queues, and it does not reload the licence cache.
        /// </summary>
        protected virtual bool LicUpdateWrite(System.Collections.Generic.List<RecCore.Object.LicenceObject> editObjList, string _dataSource)
        {
            foreach (var editObj in editObjList)
            {
                ExtractLicenceMasterRecord(editObj);
                AddMenberUserEditDateTimeUpdeteList(editObj.member_id);
            }
            return LicDBUpdate(_dataSource);
        }

        /// <summary>
        /// Marks the licence of each given member life-off and queues it as an edit, adds a member
        /// edit stamp, and flushes members then licences. The objects in the list serve only as a
        /// source of member ids.
        /// </summary>
        protected virtual bool LicDeleteWrite(System.Collections.Generic.List<RecCore.Object.LicenceObject> deleteObjList)
        {
            foreach (var deleteObj in deleteObjList)
            {
                LicRecordStateDelete(deleteObj.member_id);
                AddMenberUserEditDateTimeUpdeteList(deleteObj.member_id);
            }
            return UpdeteToTwoSidesDB();
        }

        /// <summary>
        /// Changes the licence object found by GetLicenceObject in place, which is normally the
        /// object in the global licence list. So the cache already shows it as life-off before the
        /// write, and it stays that way if the write fails. A member without a licence is ignored.
        /// </summary>
        protected virtual void LicRecordStateDelete(string deleteObjId)
        {
            RecCore.Object.LicenceObject obj = GetLicenceObject(deleteObjId);
            if (obj != null)
            {
                obj.isMenber_life = false;
                if (!this._isSynchroMode)
                {
                    obj.user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                }
                editLicenceObjectList.Add(obj);
            }
        }


        /// <summary>
        /// メールアドレス更新処理
        /// </summary>
        /// <param name="grpObj">編集対象グループオブジェクト</param>
        /// <param name="newAddress">メールアドレス</param>
        public virtual void SetSendMailAddressGroup(RecCore.Object.GroupObject grpObj, string newAddress)
        {

            // Picks the cached mail list and the three queues of the group's type, then finds the
            // existing row by code alone, since the list already belongs to that type. In synchro
            // mode, a code that already has a pending add is left alone, so the first address
            // queued for it in the batch wins.
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> listSendMailAddress = grpObj.group_type == 1 ? this._SendMailAddressGroup1MasterDataList : this._SendMailAddressGroup2MasterDataList;
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> addObjList = grpObj.group_type == 1 ? addSendMailAddressGroup1ObjectList : addSendMailAddressGroup2ObjectList;
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> editObjList = grpObj.group_type == 1 ? editSendMailAddressGroup1ObjectList : editSendMailAddressGroup2ObjectList;
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> deleteObjList = grpObj.group_type == 1 ? deleteSendMailAddressGroup1ObjectList : deleteSendMailAddressGroup2ObjectList;
            RecCore.Object.SendMailAddressObject retObj = listSendMailAddress.Find(obj => obj.ocm_cd.Equals(grpObj.group_cd));

            if (this._isSynchroMode)
            {
                if (addObjList.Exists(x => x.ocm_cd == grpObj.group_cd))
                {
                    return;
                }
            }
            // The decision table: with no row, a non-empty address creates and queues a new row;
            // with an existing row, an empty address queues a delete, a different address changes
            // the row in place and queues an edit, and the same address does nothing.
            if (retObj == null)
            {
                if (!string.IsNullOrEmpty(newAddress))
                {
                    // New rows start with every send and forward flag on, a blood level of 0 and
                    // the current time as edit time, even in synchro mode.
                    retObj = new RecCore.Object.SendMailAddressObject();
                    retObj.isUsed_address = true;
                    retObj.cd_sw = (short)grpObj.group_type;
                    retObj.ocm_cd = grpObj.group_cd;
                    retObj.isSendMail_appendPic = true;
                    retObj.isSendMail_misokutei = true;
                    retObj.isSendMail_tenso = true;
                    retObj.mail_address = newAddress;
                    retObj.edit_datetime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    retObj.isSendMail_blood = true;
                    retObj.isTensoMail_blood = true;
                    retObj.sendMail_bloodLv = 0;

                    addObjList.Add(retObj);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(newAddress))
                {
                    deleteObjList.Add(retObj);
                }
                else
                {
                    // The cached object itself is changed here, so the cache already holds the new
                    // address before the flush runs.
                    if (!retObj.mail_address.Equals(newAddress))
                    {
                        retObj.mail_address = newAddress;
                        retObj.edit_datetime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                        editObjList.Add(retObj);
                    }
                }
            }
        }

        #endregion

        #region 一括更新メソッド

        /// <summary>
        /// Writes the member delete, add and edit queues in that order through one writer; the
        /// delete queue is passed with the Active state. Outside synchro mode each add and edit row
        /// gets a fresh edit time just before it is written. The first failed write is logged with
        /// its stage word and returns false with all three queues untouched, including any already
        /// written. After success both member caches are reloaded from the database.
        /// </summary>
        protected virtual bool MemberDBUpdate()
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            if (this.deleteMemberObjectList.Count > 0)
            {
                // Passes the delete queue with DelRecordState.Active; nothing in this class adds
                // to this queue, so it is usually empty.
                result = writeclass.MemberWrite(RecCore.Global.DelRecordState.Active, this.deleteMemberObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "delete");
                    return false;
                }
            }


            if (this.addMemberObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < this.addMemberObjectList.Count; i++)
                    {
                        this.addMemberObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }


                result = writeclass.MemberWrite(RecCore.Global.DelRecordState.Add, this.addMemberObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
            }

            if (this.editMemberObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < this.editMemberObjectList.Count; i++)
                    {
                        this.editMemberObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }

                result = writeclass.MemberWrite(RecCore.Global.DelRecordState.Edit, this.editMemberObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "edit");
                    return false;
                }
            }

            // All three member queues are cleared once every write has succeeded.
            this.deleteMemberObjectList.Clear();
            this.addMemberObjectList.Clear();
            this.editMemberObjectList.Clear();

            MasterReadManager mdbRead = new MasterReadManager();
            mdbRead.DBEngineMaster1 = this._db_engine;
            System.Collections.Generic.List<RecCore.Object.MemberObject> objLists = new System.Collections.Generic.List<RecCore.Object.MemberObject>();
            // Reloads all member history and rebuilds the global dictionary and filter list from
            // it. The argument 10 is passed through unchanged. If the read fails, the old cache
            // stays and the method still returns true.
            result = mdbRead.MemberReadAll(10, ref objLists);
            if (result)
            {
                RecCore.Common.ConvertUtil.ConvertAllMemberMasterDataDictionary(objLists);
                RecCore.Common.ConvertUtil.ConvertToAllMemberMasterDataFilterList();
            }

            objLists = new System.Collections.Generic.List<RecCore.Object.MemberObject>();
            // Reloads only the live members into the current list.
            result = mdbRead.MemberReadLife(10, ref objLists);
            if (result)
            {
                // Clearing the old list object before replacing it also empties it for anyone
                // still holding a reference to it.
                RecCore.Global.GlobalData.Master.CurrentMemberMasterDataList.Clear();
                RecCore.Global.GlobalData.Master.CurrentMemberMasterDataList = objLists;
            }

            mdbRead = null;
            objLists = null;

            return true;
        }

        /// <summary>
        /// Writes the delete, add and edit queues of one group type in that order. After each
        /// successful stage the same queue is applied to this instance's caches before the next
        /// stage runs, so the add handling sees keys the delete handling removed. A failure after
        /// the delete stage leaves the caches already updated for the deleted rows, while the
        /// queues stay uncleared.
        /// </summary>
        protected virtual bool GroupDBUpdate(int group_type)
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            System.Collections.Generic.List<RecCore.Object.GroupObject> deleteGroupObjectList = group_type == 1 ? deleteGroup1ObjectList : deleteGroup2ObjectList;
            if (deleteGroupObjectList.Count > 0)
            {
                result = writeclass.GroupWrite(RecCore.Global.DelRecordState.Active, deleteGroupObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "delete");
                    return false;
                }
                // Runs while the delete queue still holds the rows, because the cache update reads
                // from it.
                GlobalDataUpdate_DeleteGroupObjectList(group_type);
            }

            System.Collections.Generic.List<RecCore.Object.GroupObject> addGroupObjectList = group_type == 1 ? addGroup1ObjectList : addGroup2ObjectList;
            if (addGroupObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < addGroupObjectList.Count; i++)
                    {
                        addGroupObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }

                result = writeclass.GroupWrite(RecCore.Global.DelRecordState.Add, addGroupObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
                // Inserts the added rows into the all list, the per-code dictionary and, for the
                // newest live rows, the current list.
                GlobalDataUpdate_AddGroupObjectList(group_type);
            }

            System.Collections.Generic.List<RecCore.Object.GroupObject> editGroupObjectList = group_type == 1 ? editGroup1ObjectList : editGroup2ObjectList;
            if (editGroupObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < editGroupObjectList.Count; i++)
                    {
                        editGroupObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }


                result = writeclass.GroupWrite(RecCore.Global.DelRecordState.Edit, editGroupObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "edit");
                    return false;
                }
                // Replaces the cached objects that match each edited row.
                GlobalDataUpdate_EditGroupObjectList(group_type);
            }

            // The group edit queue is cleared here along with the delete and add queues.
            deleteGroupObjectList.Clear();
            addGroupObjectList.Clear();
            editGroupObjectList.Clear();

            return true;
        }

        /// <summary>
        /// Add-only flush to the named data source through the MemberWrite overload that takes it.
        /// Only the add queue is emptied, and the global member caches are not reloaded.
        /// </summary>
        protected virtual bool MemberDBUpdate(string _dataSource)
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            if (this.addMemberObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < this.addMemberObjectList.Count; i++)
                    {
                        this.addMemberObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }
                result = writeclass.MemberWrite(_dataSource, this.addMemberObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
            }
            // Runs only on success, because every failure path returns earlier.
            this.addMemberObjectList.Clear();

            return true;
        }

        /// <summary>
        /// Add-only flush of one group type to the named data source. No GlobalDataUpdate call
        /// follows, so this instance's group caches do not see these rows.
        /// </summary>
        protected virtual bool GroupDBUpdate(int group_type, string _dataSource)
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            System.Collections.Generic.List<RecCore.Object.GroupObject> addGroupObjectList = group_type == 1 ? addGroup1ObjectList : addGroup2ObjectList;
            if (addGroupObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < addGroupObjectList.Count; i++)
                    {
                        addGroupObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }


                result = writeclass.GroupWrite(_dataSource, RecCore.Global.DelRecordState.Add, addGroupObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
            }

            addGroupObjectList.Clear();

            return true;
        }

        /// <summary>
        /// Same delete, add, edit order as MemberDBUpdate, applied to the licence queues, with
        /// per-row edit stamps outside synchro mode. On a failed write the queues are left as they
        /// were. After success the global licence list is reloaded, and a failed reload still
        /// returns true.
        /// </summary>
        protected virtual bool LicDBUpdate()
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            if (this.deleteLicenceObjectList.Count > 0)
            {
                result = writeclass.LicenceWrite(RecCore.Global.DelRecordState.Active, this.deleteLicenceObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "delete");
                    return false;
                }
            }

            if (this.addLicenceObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < this.addLicenceObjectList.Count; i++)
                    {
                        this.addLicenceObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }

                result = writeclass.LicenceWrite(RecCore.Global.DelRecordState.Add, this.addLicenceObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
            }

            if (this.editLicenceObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < this.editLicenceObjectList.Count; i++)
                    {
                        this.editLicenceObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }

                result = writeclass.LicenceWrite(RecCore.Global.DelRecordState.Edit, this.editLicenceObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "edit");
                    return false;
                }
            }

            deleteLicenceObjectList.Clear();
            addLicenceObjectList.Clear();
            editLicenceObjectList.Clear();

            MasterReadManager mdbRead = new MasterReadManager();
            mdbRead.DBEngineMaster1 = this._db_engine;
            System.Collections.Generic.List<RecCore.Object.LicenceObject> objList = new System.Collections.Generic.List<RecCore.Object.LicenceObject>();
            // The arguments 10 and 1 are passed through unchanged; the loaded list replaces
            // LicenceMasterDataList only when the read succeeds.
            result = mdbRead.LicenceRead(10, 1, ref objList);
            if (result)
            {
                RecCore.Global.GlobalData.Master.LicenceMasterDataList.Clear();
                RecCore.Global.GlobalData.Master.LicenceMasterDataList = objList;
            }

            mdbRead = null;
            objList = null;

            return true;
        }

        /// <summary>
        /// Delete, add and edit flush for one type's mail rows. No edit time is stamped here,
        /// because SetSendMailAddressGroup already set edit_datetime when it queued a row. Each
        /// successful stage is mirrored into the cached mail list before the next stage.
        /// </summary>
        protected virtual bool SendMailAddressGroupDBUpdate(int group_type)
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> deleteObjList = group_type == 1 ? deleteSendMailAddressGroup1ObjectList : deleteSendMailAddressGroup2ObjectList;
            if (deleteObjList.Count > 0)
            {
                result = writeclass.SendMailAddressGroupWrite(RecCore.Global.DelRecordState.Active, deleteObjList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "delete");
                    return false;
                }
                // Removes the first cached row with each deleted code from the type's list.
                GlobalDataUpdate_deleteSendMailAddressGroupObjectList(group_type);
            }
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> addObjList = group_type == 1 ? addSendMailAddressGroup1ObjectList : addSendMailAddressGroup2ObjectList;
            if (addObjList.Count > 0)
            {
                result = writeclass.SendMailAddressGroupWrite(RecCore.Global.DelRecordState.Add, addObjList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
                GlobalDataUpdate_addSendMailAddressGroupObjectList(group_type);
            }
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> editObjList = group_type == 1 ? editSendMailAddressGroup1ObjectList : editSendMailAddressGroup2ObjectList;

            if (editObjList.Count > 0)
            {
                result = writeclass.SendMailAddressGroupWrite(RecCore.Global.DelRecordState.Edit, editObjList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "edit");
                    return false;
                }
                GlobalDataUpdate_editSendMailAddressGroupObjectList(group_type);
            }

            deleteObjList.Clear();
            addObjList.Clear();
            editObjList.Clear();

            return true;
        }

        /// <summary>
        /// Writes only the licence add queue to the named data source, but on success empties the
        /// delete and edit queues as well.
        /// </summary>
        protected virtual bool LicDBUpdate(string _dataSource)
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;
            

            if (this.addLicenceObjectList.Count > 0)
            {
                if (!this.isSynchroMode)
                {
                    for (int i = 0; i < this.addLicenceObjectList.Count; i++)
                    {
                        this.addLicenceObjectList[i].user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    }
                }

                result = writeclass.LicenceWrite(_dataSource, this.addLicenceObjectList, ref dbErrObj);
                if (!result)
                {
                    // Error Logic Error DB update
                    SLC.FatalFormat(72447044, "add");
                    return false;
                }
            }

            deleteLicenceObjectList.Clear();
            addLicenceObjectList.Clear();
            editLicenceObjectList.Clear();

            return true;
        }

        /// <summary>
        /// Independent of the queues: it sends the id list and file-name time straight to
        /// MasterDBWrite in one call. A failure is logged under the same numeric code the queue
        /// flushes use.
        /// </summary>
        protected virtual bool Member_picFileNameUpdate(System.Collections.Generic.List<int> listID, DateTime fileNameDt)
        {
            bool result;
            RecDB.Object.DBErrorObject dbErrObj = new RecDB.Object.DBErrorObject();
            MasterDBWrite writeclass = new MasterDBWrite();
            writeclass.DBEngine = this._db_engine;
            writeclass.SkipWriteJournal = this._isSkipWriteJournal;

            result = writeclass.MemberPicFileNameUpdate(listID, fileNameDt, ref dbErrObj);
            if (!result)
            {
                // Error Logic Error DB update
                SLC.FatalFormat(72447044, "delete");
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each queued delete row, finds the insertion point in the all list and expects the
        /// row just before it to be the same record: same code, same start date, same life flag. It
        /// then removes that code from the current list and removes the row from the all list and
        /// from the dictionary, dropping the key when its list empties. On a mismatch it logs both
        /// codes and returns, so later rows in the queue are not applied.
        /// </summary>
        protected virtual void GlobalDataUpdate_DeleteGroupObjectList(int group_type)
        {
            System.Collections.Generic.List<RecCore.Object.GroupObject> allGroupMasterDataList = group_type == 1 ? this._AllGroup1MasterDataList : this._AllGroup2MasterDataList;
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> allGroupMasterDataDictionary = group_type == 1 ? this._AllGroup1MasterDataDictionary : this._AllGroup2MasterDataDictionary;
            System.Collections.Generic.List<RecCore.Object.GroupObject> currentGroupMasterDataList = group_type == 1 ? this._CurrentGroup1MasterDataList : this._CurrentGroup2MasterDataList;
            System.Collections.Generic.List<RecCore.Object.GroupObject> deleteObjList = group_type == 1 ? deleteGroup1ObjectList : deleteGroup2ObjectList;

            int idx;
            for (int i = 0; i < deleteObjList.Count; i++)
            {
                RecCore.Object.GroupObject ldelObj = deleteObjList[i];

                idx = GetGroupMasterDataList_LastIdx(allGroupMasterDataList, ldelObj);
                RecCore.Object.GroupObject lastGroupObj = allGroupMasterDataList[idx - 1];


                // 前回と同じデータでないかチェック
                if (lastGroupObj.group_cd.Equals(ldelObj.group_cd) && (lastGroupObj.start_date.Equals(ldelObj.start_date)) && lastGroupObj.isGroup_life.Equals(ldelObj.isGroup_life))
                {
                    // ライフフラグチェック
                    for (int j = 0; j < currentGroupMasterDataList.Count; j++)
                    {
                        if (currentGroupMasterDataList[j].group_cd.Equals(lastGroupObj.group_cd))
                        {
                            currentGroupMasterDataList.RemoveAt(j);
                            break;
                        }
                    }
                }
                else
                {
                    // Error Logic Error Data
                    SLC.FatalFormat(72447035, "lastGroupObject Group:" + lastGroupObj.group_cd + " ldelObj Group:" + ldelObj.group_cd);
                    return;
                }

                // リスト内から該当文を削除する
                allGroupMasterDataList.Remove(lastGroupObj);
                allGroupMasterDataDictionary[ldelObj.group_cd].Remove(lastGroupObj);
                if (allGroupMasterDataDictionary[ldelObj.group_cd].Count == 0)
                {
                    allGroupMasterDataDictionary.Remove(ldelObj.group_cd);
                }
            }
        }

        /// <summary>
        /// Applies each added row to the three caches of its type. A code with no dictionary entry
        /// is new: the row goes into the all list at its sorted position and into a fresh
        /// dictionary list, and into the current list if it is live. For a known code, the row goes
        /// into the current list only when it becomes the newest row for that code.
        /// </summary>
        protected virtual void GlobalDataUpdate_AddGroupObjectList(int group_type)
        {
            System.Collections.Generic.List<RecCore.Object.GroupObject> allGroupMasterDataList = group_type == 1 ? this._AllGroup1MasterDataList : this._AllGroup2MasterDataList;
            System.Collections.Generic.List<RecCore.Object.GroupObject> currentGroupMasterDataList = group_type == 1 ? this._CurrentGroup1MasterDataList : this._CurrentGroup2MasterDataList;
            System.Collections.Generic.List<RecCore.Object.GroupObject> addObjList = group_type == 1 ? addGroup1ObjectList : addGroup2ObjectList;
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> allGroupMasterDataDictionary = group_type == 1 ? this._AllGroup1MasterDataDictionary : this._AllGroup2MasterDataDictionary;

            int idx, idx_curr;
            for (int i = 0; i < addObjList.Count; i++)
            {
                RecCore.Object.GroupObject laddObj = addObjList[i];

                // ディクショナリが空っぽのとき
                if (!allGroupMasterDataDictionary.ContainsKey(laddObj.group_cd))
                {
                    if (laddObj.isGroup_life)
                    {
                        // カレントリストにも追加
                        idx_curr = GetGroupMasterDataList_LastIdx(currentGroupMasterDataList, laddObj);
                        currentGroupMasterDataList.Insert(idx_curr, laddObj);
                    }

                    // マスタ全リストに追加
                    idx = GetGroupMasterDataList_LastIdx(allGroupMasterDataList, laddObj);
                    allGroupMasterDataList.Insert(idx, laddObj);

                    // 新規リスト
                    allGroupMasterDataDictionary.Add(laddObj.group_cd, new System.Collections.Generic.List<RecCore.Object.GroupObject>());
                    // 対象リストに追加
                    allGroupMasterDataDictionary[laddObj.group_cd].Add(laddObj);
                }
                else
                {
                    // ディクショナリが存在していれば

                    // カレントリストのデータがあったら削除
                    for (int j = 0; j < currentGroupMasterDataList.Count; j++)
                    {
                        // Only the first current row with the code is looked at. It is dropped
                        // when the new row starts at the same time or later, so a life-off row
                        // appended as newest removes the code from the current list and nothing
                        // replaces it.
                        if (currentGroupMasterDataList[j].group_cd.Equals(laddObj.group_cd))
                        {
                            // 履歴日時より新しい場合は削除
                            if (currentGroupMasterDataList[j].start_date <= laddObj.start_date)
                            {
                                currentGroupMasterDataList.RemoveAt(j);
                            }
                            break;
                        }
                    }

                    // 全マスタには、最終履歴かどうかに限らず新しいデータを追加
                    idx = GetGroupMasterDataList_LastIdx(allGroupMasterDataList, laddObj);

                    // The code already has rows, so an insertion point of 0 means the new row
                    // sorts before all of them and cannot be the newest.
                    if (idx > 0)
                    {
                        RecCore.Object.GroupObject lastObj = allGroupMasterDataList[idx - 1];
                        // The new row counts as newest when nothing follows the insertion point,
                        // or when the row that follows has a different code than the row before
                        // it. Example: the all list is [A start d1, B start d0] and the added row
                        // is A start d2; the insertion point is 1, the rows around it are A and B,
                        // so the new A row becomes current if it is live.
                        if (idx >= allGroupMasterDataList.Count || !lastObj.group_cd.Equals(allGroupMasterDataList[idx].group_cd))
                        {
                            // 最終履歴のライフフラグがtrueの場合、カレントリストに追加
                            if (laddObj.isGroup_life)
                            {
                                idx_curr = GetGroupMasterDataList_LastIdx(currentGroupMasterDataList, laddObj);
                                currentGroupMasterDataList.Insert(idx_curr, laddObj);
                            }
                        }
                    }

                    // ソートするために、リストの挿入場所を取得して挿入
                    allGroupMasterDataList.Insert(idx, laddObj);



                    // 対象リストの最終履歴は変わらないのでソートだけ
                    int ldIdx = GetGroupMasterDataList_LastIdx(allGroupMasterDataDictionary[laddObj.group_cd], laddObj);
                    allGroupMasterDataDictionary[laddObj.group_cd].Insert(ldIdx, laddObj);
                }
            }
        }

        /// <summary>
        /// Replaces edited rows in the three caches of the type, and skips codes with no dictionary
        /// entry. In the current list, the first row of the code whose start date is not later than
        /// the edited row's is replaced. In the all list and the dictionary, rows are matched on
        /// registration time and life flag rather than start date. ExtractGroupMasterRecord copies
        /// the registration time from the previous row for edits, which makes that the matching
        /// key.
        /// </summary>
        protected virtual void GlobalDataUpdate_EditGroupObjectList(int group_type)
        {
            System.Collections.Generic.List<RecCore.Object.GroupObject> allGroupMasterDataList = group_type == 1 ? this._AllGroup1MasterDataList : this._AllGroup2MasterDataList;
            System.Collections.Generic.List<RecCore.Object.GroupObject> currentGroupMasterDataList = group_type == 1 ? this._CurrentGroup1MasterDataList : this._CurrentGroup2MasterDataList;
            System.Collections.Generic.List<RecCore.Object.GroupObject> editObjList = group_type == 1 ? editGroup1ObjectList : editGroup2ObjectList;
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> allGroupMasterDataDictionary = group_type == 1 ? this._AllGroup1MasterDataDictionary : this._AllGroup2MasterDataDictionary;

            for (int i = 0; i < editObjList.Count; i++)
            {
                RecCore.Object.GroupObject ldObj = editObjList[i];

                // ディクショナリが存在していれば
                if (allGroupMasterDataDictionary.ContainsKey(ldObj.group_cd))
                {
                    // カレントリストのデータがあったらそのレコードを変更 
                    // start_dateは元の履歴かも知れないのでチェックしないとだめ
                    for (int j = 0; j < currentGroupMasterDataList.Count; j++)
                    {
                        if (currentGroupMasterDataList[j].group_cd.Equals(ldObj.group_cd))
                        {
                            // 履歴日時より新しい場合は置き換える
                            if (currentGroupMasterDataList[j].start_date <= ldObj.start_date)
                            {
                                currentGroupMasterDataList[j] = ldObj;
                                break;
                            }
                        }
                    }

                    // 全リストのデータがあったらそのレコードを変更 
                    // start_dateは元の履歴かも知れないのでチェックしないとだめ
                    for (int j = 0; j < allGroupMasterDataList.Count; j++)
                    {
                        if (allGroupMasterDataList[j].group_cd.Equals(ldObj.group_cd))
                        {
                            if (allGroupMasterDataList[j].user_registDateTime == ldObj.user_registDateTime &&
                                 allGroupMasterDataList[j].isGroup_life == ldObj.isGroup_life)
                            {
                                allGroupMasterDataList[j] = ldObj;
                                break;
                            }
                        }
                    }

                    // 対象リストの更新
                    /**
                     * 測定者マスタが、start_dateの変更を許容しているため
                     * リストの途中のレコードに変更がかかるケースも出てきた
                     */
                    for (int j = 0; j < allGroupMasterDataDictionary[ldObj.group_cd].Count; j++)
                    {
                        if (allGroupMasterDataDictionary[ldObj.group_cd][j].group_cd.Equals(ldObj.group_cd))
                        {
                            if (allGroupMasterDataDictionary[ldObj.group_cd][j].user_registDateTime == ldObj.user_registDateTime &&
                                 allGroupMasterDataDictionary[ldObj.group_cd][j].isGroup_life == ldObj.isGroup_life)
                            {
                                allGroupMasterDataDictionary[ldObj.group_cd][j] = ldObj;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Codes are compared without cd_sw, because each cached list belongs to one type.
        /// </summary>
        protected virtual void GlobalDataUpdate_deleteSendMailAddressGroupObjectList(int group_type)
        {
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> deleteObjList = group_type == 1 ? deleteSendMailAddressGroup1ObjectList : deleteSendMailAddressGroup2ObjectList;
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> allObjList = group_type == 1 ? this._SendMailAddressGroup1MasterDataList : this._SendMailAddressGroup2MasterDataList;

            for (int i = 0; i < deleteObjList.Count; i++)
            {
                RecCore.Object.SendMailAddressObject ldelObj = deleteObjList[i];
                // リスト内から該当文を削除する
                for (int j = 0; j < allObjList.Count; j++)
                {
                    if (allObjList[j].ocm_cd.Equals(ldelObj.ocm_cd))
                    {
                        allObjList.RemoveAt(j);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Each added mail row goes at its sorted position by ocm_cd_spAdd; a row whose key equals
        /// existing ones is placed after them.
        /// </summary>
        protected virtual void GlobalDataUpdate_addSendMailAddressGroupObjectList(int group_type)
        {

            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> addObjList = group_type == 1 ? addSendMailAddressGroup1ObjectList : addSendMailAddressGroup2ObjectList;
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> allObjList = group_type == 1 ? this._SendMailAddressGroup1MasterDataList : this._SendMailAddressGroup2MasterDataList;


            for (int i = 0; i < addObjList.Count; i++)
            {
                RecCore.Object.SendMailAddressObject laddObj = addObjList[i];
                int idx = GetSendMailAddressGroupMasterDataList_LastIdx(allObjList, laddObj);
                allObjList.Insert(idx, laddObj);
            }
        }

        /// <summary>
        /// The queued edit object replaces the first cached row with its code.
        /// SetSendMailAddressGroup queues the cached object itself, so this usually puts the same
        /// object back.
        /// </summary>
        protected virtual void GlobalDataUpdate_editSendMailAddressGroupObjectList(int group_type)
        {
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> editObjList = group_type == 1 ? editSendMailAddressGroup1ObjectList : editSendMailAddressGroup2ObjectList;
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> allObjList = group_type == 1 ? this._SendMailAddressGroup1MasterDataList : this._SendMailAddressGroup2MasterDataList;

            for (int i = 0; i < editObjList.Count; i++)
            {
                RecCore.Object.SendMailAddressObject ldObj = editObjList[i];
                // リスト内から該当文を変更する
                for (int j = 0; j < allObjList.Count; j++)
                {
                    if (allObjList[j].ocm_cd.Equals(ldObj.ocm_cd))
                    {
                        allObjList[j] = ldObj;
                        break;
                    }
                }
            }

        }


        #endregion

        /// <summary>
        /// Returns the index at which seekObj would be inserted, ordering by member_id_spAdd and
        /// then start date. Callers read the row at index - 1 as the history row just before it.
        /// Among equal start dates, outside synchro mode the index stops at the first live row,
        /// while in synchro mode it goes past all equal rows. Example: history [M d1 life-off, M d2
        /// live] and a non-synchro seek of M d2 returns 1, so the previous row is the d1 one;
        /// seeking M d3 returns 2.
        /// </summary>
        protected virtual int GetMemberMasterDataList_LastIdx(System.Collections.Generic.List<RecCore.Object.MemberObject> memberMasterDataList, RecCore.Object.MemberObject seekObj)
        {
            RecCore.Object.MemberObject lrsObj;
            for (int i = 0; i < memberMasterDataList.Count; i++)
            {
                lrsObj = memberMasterDataList[i];

                // string.CompareTo is culture-sensitive, so the order follows the current
                // culture's collation of the padded ids.
                if (seekObj.member_id_spAdd.CompareTo(lrsObj.member_id_spAdd) < 0)
                {
                    return i;
                }

                if (seekObj.member_id_spAdd.CompareTo(lrsObj.member_id_spAdd) == 0)
                {
                    // 所属開始日が小さい(古い)場合は
                    if (seekObj.start_date < lrsObj.start_date)
                        return i;

                    // 取込むマスタの所属開始日時がマスタにある測定者マスタの所属開始日時と等しい時、
                    // 取込むマスタのライフフラグが"true"（生存中）だった時、マスタにある値より降順で上の場所にくるように並び替える
                    if (seekObj.start_date == lrsObj.start_date)
                    {
                        if (!this._isSynchroMode)
                        {
                            if (lrsObj.isMenber_life)
                                return i;
                        }
                    }
                }
            }

            return memberMasterDataList.Count;
        }

        /// <summary>
        /// Same insertion-point rule as the member version, using group_cd_spAdd and the group life
        /// flag.
        /// </summary>
        protected virtual int GetGroupMasterDataList_LastIdx(System.Collections.Generic.List<RecCore.Object.GroupObject> groupMasterDataList, RecCore.Object.GroupObject seekObj)
        {
            RecCore.Object.GroupObject lrsObj;
            for (int i = 0; i < groupMasterDataList.Count; i++)
            {
                lrsObj = groupMasterDataList[i];

                if (seekObj.group_cd_spAdd.CompareTo(lrsObj.group_cd_spAdd) < 0)
                {
                    return i;
                }
                if (seekObj.group_cd_spAdd.CompareTo(lrsObj.group_cd_spAdd) == 0)
                {
                    // 所属開始日が小さい(古い)場合は
                    if (seekObj.start_date < lrsObj.start_date)
                        return i;

                    // 取込むマスタの所属開始日時がマスタにあるグループマスタの所属開始日時と等しい時、
                    // 取込むマスタのライフフラグが"true"（生存中）だった時、マスタにある値より降順で上の場所にくるように並び替える
                    if (seekObj.start_date == lrsObj.start_date)
                    {
                        if (!this._isSynchroMode)
                        {
                            if (lrsObj.isGroup_life)
                                return i;
                        }
                    }
                }
            }

            return groupMasterDataList.Count;
        }
        /// <summary>
        /// Licences are ordered by padded member id only, and an equal id is placed after the
        /// existing rows; the start date plays no part.
        /// </summary>
        protected virtual int GetLicenceMasterDataList_LastIdx(System.Collections.Generic.List<RecCore.Object.LicenceObject> licenceMasterDataList, RecCore.Object.LicenceObject seekObj)
        {
            RecCore.Object.LicenceObject lrsObj;
            for (int i = 0; i < licenceMasterDataList.Count; i++)
            {
                lrsObj = licenceMasterDataList[i];

                if (seekObj.member_id_spAdd.CompareTo(lrsObj.member_id_spAdd) < 0)
                {
                    return i;
                }
            }

            return licenceMasterDataList.Count;
        }

        /// <summary>
        /// Mail rows are ordered by ocm_cd_spAdd only, with equal keys placed after the existing
        /// ones.
        /// </summary>
        protected virtual int GetSendMailAddressGroupMasterDataList_LastIdx(System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> masterDataList, RecCore.Object.SendMailAddressObject seekObj)
        {
            RecCore.Object.SendMailAddressObject lrsObj;
            for (int i = 0; i < masterDataList.Count; i++)
            {
                lrsObj = masterDataList[i];

                if (seekObj.ocm_cd_spAdd.CompareTo(lrsObj.ocm_cd_spAdd) < 0)
                {
                    return i;
                }
            }

            return masterDataList.Count;
        }

        /// <summary>
        /// Always replaces the stored message. Success stores the success code with no words.
        /// Failure stores the failure code with one word, the label followed by the write suffix;
        /// for example, the group label yields the group label plus that suffix.
        /// </summary>
        protected virtual void SetResultMonitorMsg(bool isresult, string dbMonitorName)
        {
            if (isresult)
            {
                _lastMsgObj = new MsgObject();
                _lastMsgObj.cd = 72400011;
            }
            else
            {
                _lastMsgObj = new MsgObject();
                _lastMsgObj.cd = 72401015;
                _lastMsgObj.word = new string[] { dbMonitorName + "書込" };
            }
        }

        /// <summary>
        /// Looks at the member's newest history row. If that row is life-off, its start date is
        /// returned, so a revived row continues from it. If it is live, the current time is
        /// returned. A member with no history gets the library's minimum date.
        /// </summary>
        protected virtual DateTime GetLastDelMemberMasertStartDate(string memberId)
        {
            DateTime nowDate = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            if (RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(memberId))
            {
                int count = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memberId].Count;
                RecCore.Object.MemberObject obj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memberId][count - 1];

                if (!obj.isMenber_life)
                    return obj.start_date;
                else
                    return RecCore.Global.AlcRecUtilityClass.NowDateTime();
            }
            return nowDate;
        }

        /// <summary>
        /// isMenber_life が 'true'のものだったらリストに追加して返す。
        /// </summary>
        /// <param name="objList"></param>
        /// <returns></returns>
        protected virtual System.Collections.Generic.List<RecCore.Object.MemberObject> ScrubMemberMasterList(System.Collections.Generic.List<RecCore.Object.MemberObject> objList)
        {
            //-----------------------------------------------------------------
            // 条件整理
            // ① 未登録数を抽出
            // ② 現在のグローバル最新測定者が only listにあった場合は追加（member_idだけのメソッド作る）
            // ③ ①と②の差集合の生存中のignre_life='true'を返す
            // 上記で処理効率と保守性を兼ね備えた状態で利用できる
            //-----------------------------------------------------------------
            System.Collections.Generic.List<string> uploadMemberIdList = new System.Collections.Generic.List<string>();
            // Collects the ids present in the upload, then walks every member in the global
            // dictionary. A member whose newest row is live and whose id is not in the upload is
            // returned as a clone of that row. Cloning keeps the later in-place life-off changes
            // out of the cache. Example: live A and B with upload [A] gives a clone of B's newest
            // row. An empty upload returns every live member.
            System.Collections.Generic.List<RecCore.Object.MemberObject> deleteMemberList = new System.Collections.Generic.List<RecCore.Object.MemberObject>();

            for (int i = 0; i < objList.Count;i++)
            {
                uploadMemberIdList.Add(objList[i].member_id);
            }

            // uploadMemberIdList is a List, so each Contains is a linear scan, and the whole pass
            // grows with cached members times uploaded members.
            foreach (var memberId in RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.Keys)
            {
                int count = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memberId].Count;
                RecCore.Object.MemberObject rsObj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memberId][count - 1];
                if (!rsObj.isMenber_life)
                {
                    continue;
                }

                if (!uploadMemberIdList.Contains(rsObj.member_id))
                {
                    deleteMemberList.Add((RecCore.Object.MemberObject)rsObj.Clone());
                }
            }

            return deleteMemberList;
        }

        /// <summary>
        /// isGroup_life が 'true'のものだったらリストに追加して返す。
        /// </summary>
        /// <param name="groupMasterDictionary"></param>
        /// <param name="objList"></param>
        /// <returns></returns>
        protected virtual System.Collections.Generic.List<RecCore.Object.GroupObject> ScrubGroupMasterList(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> groupMasterDictionary, System.Collections.Generic.List<RecCore.Object.GroupObject> objList)
        {
            // Group version of the member scrub: each code whose newest row is live and that has
            // no entry in objList with the same code and group_type is returned as a clone of that
            // row. Example: live codes 10 and 20 with objList holding only 10 gives a clone of 20.
            System.Collections.Generic.List<RecCore.Object.GroupObject> deleteGroup2MasterDataList = new System.Collections.Generic.List<RecCore.Object.GroupObject>();

            foreach (var group_cd in groupMasterDictionary.Keys)
            {
                int count = groupMasterDictionary[group_cd].Count;
                RecCore.Object.GroupObject rsObj = groupMasterDictionary[group_cd][count - 1];
                if (!rsObj.isGroup_life)
                {
                    continue;
                }

                if (objList.Find(o => o.group_cd.Equals(rsObj.group_cd) && o.group_type == rsObj.group_type) == null)
                {
                    deleteGroup2MasterDataList.Add((RecCore.Object.GroupObject)rsObj.Clone());
                }
            }

            return deleteGroup2MasterDataList;
        }

        /// <summary>
        /// Changes the caller's object into a life-off row stamped with the current time, even in
        /// synchro mode, and queues it as an add. The member's licence is also queued for an edit
        /// stamp.
        /// </summary>
        protected virtual void AddLifeOffMemberMasterRecord(RecCore.Object.MemberObject editObj)
        {
            editObj.isMenber_life = false;

            editObj.start_date = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            editObj.user_registDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            AddLicenceUserEditDateTimeUpdeteList(editObj.member_id);

            editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
            addMemberObjectList.Add(editObj);
        }

        /// <summary>
        /// One timestamp is used for the start, registration and edit times, even in synchro mode.
        /// The row is queued as an add for its type, and the group's mail-address row, if any, is
        /// queued for deletion. Every type other than 1 goes to the type-2 queues.
        /// </summary>
        protected virtual void AddLifeOffGroupMasterRecord(RecCore.Object.GroupObject editObj)
        {
            editObj.isGroup_life = false;

            DateTime nowDate = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            editObj.start_date = nowDate;
            editObj.user_registDateTime = nowDate;
            editObj.edit_dateTime = nowDate;

            RecCore.Object.SendMailAddressObject sendMailObj = GetSendMailAddressObject(editObj.group_type, editObj.group_cd);

            if (editObj.group_type == 1)
            {
                addGroup1ObjectList.Add(editObj);
                if (sendMailObj != null)
                {
                    deleteSendMailAddressGroup1ObjectList.Add(sendMailObj);
                }
            }
            else
            {
                addGroup2ObjectList.Add(editObj);
                if (sendMailObj != null)
                {
                    deleteSendMailAddressGroup2ObjectList.Add(sendMailObj);
                }
            }

        }

        /// <summary>
        /// Decides how one member row enters the queues. An active member whose name, group codes
        /// and life flag match the previous row becomes an edit that keeps the previous row's
        /// registration time and start date; any change becomes a new add row. Example: a previous
        /// row (Sato, group1 "5") with input (Sato, group1 "7") gives a new add row; the same input
        /// with group1 "5" gives an edit. Deleted members are revived or get a new row; unknown
        /// members get a first row.
        /// </summary>
        protected virtual void ExtractMemberMasterRecord(RecCore.Object.MemberObject editObj, bool isAutoRevival)
        {
            // SyncUpload中は時間を入れ替えないようにしている
            // それに伴って通常の更新では、以下のように挙動する
            // - 所属開始日はDBのユーザ登録時刻を見て過去の値以上であればUIで入力された値をそのまま利用する
            //   そうでなかった場合は、現在日時で登録する

            //-----------------------------------------------------
            // 測定者レコード追加処理
            //-----------------------------------------------------
            int ret_record_flag = CheckRegistMemberMaster(editObj.member_id);
            bool isExistMember;

            switch (ret_record_flag)
            {
                // Every active member also gets a licence edit stamp, whether or not its own row
                // changes.
                case RECORD_ACTIVE:
                    // 免許証更新日時の更新
                    AddLicenceUserEditDateTimeUpdeteList(editObj.member_id);

                    // 日付を判定
                    isExistMember = CheckMemberHistoryTarget(editObj);

                    if (!_isSynchroMode)
                    {
                        // 測定者情報履歴用情報取得
                        // DBのユーザ登録時刻を見る
                        editObj.user_registDateTime = GetLastRecordUserRegistDateTime(editObj, isExistMember);

                        // 所属開始日を'DBの最新の測定者の所属開始日'として取得する。
                        editObj.start_date = GetLastRecordMemberStartDateTime(editObj, isExistMember);

                        //guidをセット
                        editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                    }

                    // No new history is needed, so the row goes to the edit queue only and the add
                    // at the end of the method is skipped.
                    if (!isExistMember)
                    {
                        // 現在日時よりも以前であった場合は、
                        // 更新として取り扱う
                        editMemberObjectList.Add(editObj);
                        return; // 新規追加は一旦リストに追加するのを保留
                    }
                    break;
                // The newest history row is life-off.
                case RECORD_DELETE:
                    // With auto revival and the same name as the deleted row, a clone of that row
                    // is revived without flushing, and the incoming object is dropped, so its
                    // other field values are not written.
                    if (isAutoRevival)
                    {
                        var lastRecord = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[editObj.member_id];
                        int idxDic = lastRecord.Count;
                        if (editObj.member_name.Equals(lastRecord[idxDic - 1].member_name))
                        {
                            this.MemberRevivalWrite((RecCore.Object.MemberObject)lastRecord[idxDic - 1].Clone(), false);
                            return;
                        }
                    }

                    if (!this._isSynchroMode)
                    {
                        // 無効だったら 現在を最新にする
                        editObj.user_registDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();

                        // Outside synchro mode the new row takes the start date of the previous
                        // row when that row is life-off, else the current time.
                        editObj.start_date = GetLastRecordMemberStartDateTime(editObj, true);
                        //guidをセット
                        editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                    }
                    // Any licence left from before the deletion is marked life-off and queued as
                    // an edit.
                    LicRecordStateDelete(editObj.member_id);
                    break;
                // No history exists, so this is the member's first row.
                case RECORD_NONE:
                    if (!this._isSynchroMode)
                    {
                        // レコードなし
                        editObj.start_date = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
                        editObj.user_registDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                        //guidをセット
                        editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                    }



                    // A licence already cached for this id is marked life-off; without one nothing
                    // is queued.
                    LicRecordStateDelete(editObj.member_id);

                    break;
                default:
                    break;
            }
            // Reached for new history, deleted-and-not-revived and unknown members; the edit and
            // revival paths return earlier.
            this.addMemberObjectList.Add(editObj);
        }

        /// <summary>
        /// Group version of the member decision, with one timestamp per call. edit_dateTime is set
        /// even in synchro mode. An unchanged active group becomes an edit that keeps the previous
        /// row's registration and start times; a changed one becomes an add stamped with the
        /// current time. Deleted and unknown groups are always queued as adds.
        /// </summary>
        protected virtual void ExtractGroupMasterRecord(RecCore.Object.GroupObject editObj, bool isAutoRevival)
        {
            // SyncUpload中は時間を入れ替えないようにしている
            // それに伴って通常の更新では、以下のように挙動する
            // - 所属開始日はDBのユーザ登録時刻を見て過去の値以上であればUIで入力された値をそのまま利用する
            //   そうでなかった場合は、現在日時で登録する

            //-----------------------------------------------------
            // グループレコード追加処理
            //-----------------------------------------------------
            DateTime nowDate = RecCore.Global.AlcRecUtilityClass.NowDateTime();
            editObj.edit_dateTime = nowDate;

            int ret_record_flag = CheckRegistGroupMaster(editObj.group_type, editObj.group_cd);

            bool isExistGroup;

            switch (ret_record_flag)
            {
                case RECORD_ACTIVE:
                    // 日付を判定
                    RecCore.Object.GroupObject lastGroupObject;
                    // lastGroupObject receives the row before the insertion point whenever one
                    // exists, even when the result is true.
                    isExistGroup = CheckGroupHistoryTarget(editObj, out lastGroupObject);

                    // グループ情報履歴用情報取得
                    if (!this._isSynchroMode)
                    {
                        // Example: previous row ("North", live) and input ("North", live) give an
                        // edit that keeps the previous row's times; input "South" gives an add
                        // that uses the current time for both.
                        editObj.user_registDateTime = !isExistGroup && lastGroupObject != null ? lastGroupObject.user_registDateTime : nowDate;
                        editObj.start_date = !isExistGroup && lastGroupObject != null ? lastGroupObject.start_date : nowDate;
                    }


                    if (!isExistGroup)
                    {
                        // 現在日時よりも以前であった場合は、
                        // 更新として取り扱う
                        System.Collections.Generic.List<RecCore.Object.GroupObject> editGroupObjectList = editObj.group_type == 1 ? editGroup1ObjectList : editGroup2ObjectList;
                        // The add at the end of the method is skipped for edits.
                        editGroupObjectList.Add(editObj);
                        return;  // ジャーナルに記録しない
                    }
                    break;
                case RECORD_DELETE:
                    // The code is known to the cache here, so its history list has at least one
                    // row, and ldIdx - 1 is the deleted newest row.
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> groupMasterDataDictionary = editObj.group_type == 1 ? this._AllGroup1MasterDataDictionary : this._AllGroup2MasterDataDictionary;
                    int ldIdx = groupMasterDataDictionary[editObj.group_cd].Count;
                    if (isAutoRevival)
                    {
                        // With auto revival, a deactivated group re-entered under its last name is
                        // revived: it is queued below as a new active row, as members are.
                        if (editObj.group_name.Equals(groupMasterDataDictionary[editObj.group_cd][ldIdx - 1].group_name))
                        {
                            // When the name differs, the row keeps the life flag it came with and
                            // is still queued as an add.
                            editObj.isGroup_life = true;
                        }
                    }

                    if (!this._isSynchroMode)
                    {
                        // Outside synchro mode a re-entered deleted group always starts now,
                        // unlike a member, which reuses the deleted row's start date.
                        editObj.start_date = nowDate;
                        editObj.user_registDateTime = nowDate;
                    }
                    break;
                case RECORD_NONE:
                    // レコードなし
                    if (!this._isSynchroMode)
                    {
                        editObj.start_date = nowDate;
                        editObj.user_registDateTime = nowDate;
                    }
                    break;
                default:
                    break;
            }
            System.Collections.Generic.List<RecCore.Object.GroupObject> addGroupObjectList = editObj.group_type == 1 ? addGroup1ObjectList : addGroup2ObjectList;
            addGroupObjectList.Add(editObj);
        }


        /// <summary>
        /// Does nothing in synchro mode. Otherwise it stamps the member's licence object, normally
        /// the cached one itself, and queues it as an edit. A member without a licence is skipped.
        /// Repeated calls for one id queue the same object again, and nothing here removes
        /// duplicates.
        /// </summary>
        protected virtual void AddLicenceUserEditDateTimeUpdeteList(string id)
        {

            if (this.isSynchroMode) return;


            RecCore.Object.LicenceObject editObj = GetLicenceObject(id);

            if (editObj != null)
            {
                editObj.user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                editLicenceObjectList.Add(editObj);
            }
            return;
        }

        /// <summary>
        /// Does nothing in synchro mode or when the member has no history. The newest cached row is
        /// stamped and given the system drive guid in place, then queued as an edit, but only when
        /// that row is live.
        /// </summary>
        protected virtual void AddMenberUserEditDateTimeUpdeteList(string id)
        {

            if (this.isSynchroMode) return;
            if (RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(id))
            {
                int count = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[id].Count;
                RecCore.Object.MemberObject memObj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[id][count - 1];
                if (memObj.isMenber_life)
                {
                    if (!this._isSynchroMode)
                    {
                        memObj.user_editDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                        //guidをセット
                        memObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                    }
                    editMemberObjectList.Add(memObj);
                }
            }
            return;
        }

        /// <summary>
        /// Returns false, meaning no new history row is needed, only when the row before the
        /// insertion point has the same name and group codes and both rows are live. In synchro
        /// mode the comparison uses the member's last pending add instead, so several rows for one
        /// member in a single batch are compared with each other. An unknown member, or one whose
        /// row sorts first, returns true.
        /// </summary>
        protected virtual bool CheckMemberHistoryTarget(RecCore.Object.MemberObject memObj)
        {

            if (RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(memObj.member_id))
            {
                int idx = GetMemberMasterDataList_LastIdx(RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memObj.member_id], memObj);
                if (idx > 0)
                {
                    RecCore.Object.MemberObject lastObj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memObj.member_id][idx - 1];
                    // 同期モードの場合
                    // アップロード中にDB接続した場合に消える
                    if (_isSynchroMode)
                    {
                        var lastHistory = this.addMemberObjectList.FindLast(x => x.member_id == memObj.member_id);
                        if (lastHistory != null)
                        {
                            lastObj = lastHistory;
                        }
                    }
                    if (lastObj.member_name.Equals(memObj.member_name) && lastObj.group1_cd.Equals(memObj.group1_cd) && lastObj.group2_cd.Equals(memObj.group2_cd) && lastObj.isMenber_life && memObj.isMenber_life)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false only when the row before the insertion point has the same name and both
        /// rows are live. The out parameter lets the caller reuse that row's times.
        /// </summary>
        protected virtual bool CheckGroupHistoryTarget(RecCore.Object.GroupObject grpObj, out RecCore.Object.GroupObject lastGroupObject)
        {
            lastGroupObject = null;
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> allGroupMasterDataDictionary = grpObj.group_type == 1 ? this._AllGroup1MasterDataDictionary : this._AllGroup2MasterDataDictionary;


            if (allGroupMasterDataDictionary.ContainsKey(grpObj.group_cd))
            {
                int idx = GetGroupMasterDataList_LastIdx(allGroupMasterDataDictionary[grpObj.group_cd], grpObj);
                if (idx > 0)
                {
                    lastGroupObject = allGroupMasterDataDictionary[grpObj.group_cd][idx - 1];
                    if (lastGroupObject.group_name.Equals(grpObj.group_name) && lastGroupObject.isGroup_life && grpObj.isGroup_life)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// With isHistory false, returns the previous row's start date. With true, returns it only
        /// when that row is life-off, so a row following a deletion keeps the deleted row's date;
        /// otherwise, including for an unknown member or a row that sorts first, it returns the
        /// current time.
        /// </summary>
        protected virtual DateTime GetLastRecordMemberStartDateTime(RecCore.Object.MemberObject memObj, bool isHistory)
        {

            if (RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(memObj.member_id))
            {
                int idx = GetMemberMasterDataList_LastIdx(RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memObj.member_id], memObj);
                if (idx > 0)
                {
                    RecCore.Object.MemberObject lastObj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memObj.member_id][idx - 1];
                    if (!lastObj.isMenber_life || !isHistory)
                    {
                        return lastObj.start_date;
                    }
                }
            }
            return RecCore.Global.AlcRecUtilityClass.NowDateTime();
        }

        /// <summary>
        /// Returns the previous row's registration time only when isHistory is false, which is the
        /// unchanged-edit case. Every other case, including a member without history, gets the
        /// current time.
        /// </summary>
        protected virtual DateTime GetLastRecordUserRegistDateTime(RecCore.Object.MemberObject memObj, bool isHistory)
        {
            if (RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(memObj.member_id))
            {
                int idx = GetMemberMasterDataList_LastIdx(RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memObj.member_id], memObj);
                if (idx > 0)
                {
                    RecCore.Object.MemberObject lastObj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[memObj.member_id][idx - 1];
                    if (!isHistory)
                    {
                        return lastObj.user_registDateTime;
                    }
                }
            }
            return RecCore.Global.AlcRecUtilityClass.NowDateTime();
        }

        /// <summary>
        /// A member has at most one licence here. With none cached, the incoming object is queued
        /// as an add with the current registration time. Otherwise it is queued as an edit and
        /// keeps the cached registration time, and the cached object is later replaced when the
        /// licence list is reloaded. Synchro mode leaves the times and guid as they came in.
        /// </summary>
        protected virtual void ExtractLicenceMasterRecord(RecCore.Object.LicenceObject editObj)
        {

            RecCore.Object.LicenceObject regObj = GetLicenceObject(editObj.member_id);

            if (regObj == null)
            {
                // 新規の場合は、現在の日時をセット
                if (!this._isSynchroMode)
                {
                    editObj.user_registDateTime = RecCore.Global.AlcRecUtilityClass.NowDateTime();
                    //guidをセット
                    editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                }
                addLicenceObjectList.Add(editObj);
            }
            else
            {
                if (!this._isSynchroMode)
                {
                    // ユーザ登録日時をDBから取得
                    editObj.user_registDateTime = regObj.user_registDateTime;
                    //guidをセット
                    editObj.guid = RecCore.Global.GlobalData.Setting.CommonSection.systemDriveGUID;
                }
                editLicenceObjectList.Add(editObj);
            }
        }

        /// <summary>
        /// Scans the whole global licence list and keeps the last object whose member id matches.
        /// In synchro mode, a licence queued for adding earlier in the same batch takes precedence.
        /// The match is an ordinal string equality.
        /// </summary>
        protected virtual RecCore.Object.LicenceObject GetLicenceObject(string memberId)
        {
            RecCore.Object.LicenceObject retObj = null;
            for (int i = 0; i < RecCore.Global.GlobalData.Master.LicenceMasterDataList.Count; i++)
            {
                if (memberId.Equals(RecCore.Global.GlobalData.Master.LicenceMasterDataList[i].member_id))
                {
                    retObj = RecCore.Global.GlobalData.Master.LicenceMasterDataList[i];
                }
            }

            if (_isSynchroMode)
            {
                var result = this.addLicenceObjectList.FindLast(x => x.member_id == memberId);
                if (result != null)
                {
                    retObj = result;
                }
            }

            return retObj;
        }

        /// <summary>
        /// Returns the last row in the type's cached mail list whose ocm_cd equals the code, or
        /// null. Any type other than 1 uses the type-2 list.
        /// </summary>
        protected virtual RecCore.Object.SendMailAddressObject GetSendMailAddressObject(int group_type, string group_cd)
        {
            System.Collections.Generic.List<RecCore.Object.SendMailAddressObject> sendMailAddressList = group_type == 1 ? this._SendMailAddressGroup1MasterDataList : this._SendMailAddressGroup2MasterDataList;
            RecCore.Object.SendMailAddressObject retObj = null;
            for (int i = 0; i < sendMailAddressList.Count; i++)
            {
                if (group_cd.Equals(sendMailAddressList[i].ocm_cd))
                {
                    retObj = sendMailAddressList[i];
                }
            }

            return retObj;
        }

        /// <summary>
        /// Classifies a member by the life flag of its newest row in the global dictionary. The
        /// last list element is read directly, so each list must be non-empty.
        /// </summary>
        protected virtual int CheckRegistMemberMaster(string checkMemberId)
        {

            // 測定者がディクショナリに存在していない場合は無効
            if (!RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary.ContainsKey(checkMemberId))
            {
                return RECORD_NONE;
            }
            else
            {
                // 測定者がディクショナリに存在していれば、履歴は複数存在するので、
                // 測定者の最新履歴レコードを取得
                int idxDic = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[checkMemberId].Count;
                RecCore.Object.MemberObject hisObj = RecCore.Global.GlobalData.Master.AllMemberMasterDataDictionary[checkMemberId][idxDic - 1];
                if (hisObj.isMenber_life)
                    return RECORD_ACTIVE;
                else
                    return RECORD_DELETE;
            }
        }

        /// <summary>
        /// Same classification for a group code, using this instance's dictionary for the type; any
        /// type other than 1 is looked up in the type-2 dictionary.
        /// </summary>
        protected virtual int CheckRegistGroupMaster(int group_type, string checkGroupCD)
        {
            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<RecCore.Object.GroupObject>> allGroupMasterDataDictionary = group_type == 1 ? this._AllGroup1MasterDataDictionary : this._AllGroup2MasterDataDictionary;
            // グループがディクショナリに存在していない場合は無効
            if (!allGroupMasterDataDictionary.ContainsKey(checkGroupCD))
            {
                return RECORD_NONE;
            }
            else
            {
                // グループがディクショナリに存在していれば、履歴は複数存在するので、
                // グループの最新履歴レコードを取得
                int idxDic = allGroupMasterDataDictionary[checkGroupCD].Count;
                RecCore.Object.GroupObject hisObj = allGroupMasterDataDictionary[checkGroupCD][idxDic - 1];
                return hisObj.isGroup_life ? RECORD_ACTIVE : RECORD_DELETE;
            }
        }

        /// <summary>
        /// Orders members by padded id and then by ascending start date, with nulls sorted first.
        /// Unlike GetMemberMasterDataList_LastIdx it has no life-flag tie rule, so rows with equal
        /// start dates compare as equal.
        /// </summary>
        protected class MemberHistoryCompare : System.Collections.Generic.IComparer<RecCore.Object.MemberObject>
        {
            public virtual int Compare(RecCore.Object.MemberObject memObj1, RecCore.Object.MemberObject memObj2)
            {
                // null をどっちに寄せるか
                if (memObj1 == null && memObj2 == null)
                {
                    return 0;
                }
                else if (memObj1 == null)
                {
                    return -1;
                }
                else if (memObj2 == null)
                {
                    return 1;
                }

                int rt = memObj1.member_id_spAdd.CompareTo(memObj2.member_id_spAdd);
                if (rt != 0)
                    return rt;

                return memObj1.start_date.CompareTo(memObj2.start_date);
            }
        }
    }

}
