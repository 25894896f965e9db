/*
 * Wraps master-table reads for the recorder. Each public method builds a select object, creates a
 * new MasterDBRead or MasterDBWrite bound to the Master1 or Master2 engine, runs one query and
 * turns the outcome into a MsgObject. The engines and the sync type are set through write-only
 * properties before any call; until then the engine fields hold the enum default.
 * SetDBResultMessage, or inline code in the two version reads, stores that message in _lastMsgObj
 * and posts failures to a monitor. GetLastMsgObj hands the stored message out once. Work-table
 * reads empty their work table only after the read succeeds.
 */
using System;
using System.Collections.Generic;
using RecCore.Global;
using RecCore.Object;
using RecDB.Object;
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace RecDB.DB
{
    /// <summary>マスタ読込管理</summary>
    public class MasterReadManager_Base
    {
        /// <summary>マスタ1のDBエンジン</summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngineMaster1
        {
            // Setter only, so the engine is read back only through the protected field. Master1
            // serves the member, group, licence, sync-control and group mail-address reads and
            // Version_Master1.
            set { _db_engineMaster1 = value; }
        }

        /// <summary>マスタ2のDBエンジン</summary>
        public virtual TDUtil.DB.DBCommon.DBEngineType DBEngineMaster2
        {
            // Master2 is used only by Version_Master2, SendMailAddressRead and
            // RecvMailAddressRead.
            set { _db_engineMaster2 = value; }
        }

        /// <summary>同期種別</summary>
        public virtual int syncType
        {
            // Consulted only when the sync-control read fails without an error number: 0 gives
            // 84130053 and 1 gives 84130063. Any other value leaves cd as a new MsgObject sets it.
            set { _syncType = value; }
        }

        /// <summary>
        /// Holds the message of the most recent call on this instance. It is null before the first
        /// call and after GetLastMsgObj.
        /// </summary>
        protected MsgObject _lastMsgObj = null;
        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// Stays at the enum default until DBEngineMaster1 is assigned, so callers must set the
        /// engine before reading.
        /// </summary>
        protected TDUtil.DB.DBCommon.DBEngineType _db_engineMaster1 = default(TDUtil.DB.DBCommon.DBEngineType);
        protected TDUtil.DB.DBCommon.DBEngineType _db_engineMaster2 = default(TDUtil.DB.DBCommon.DBEngineType);
        private int _syncType = 0;

        public MasterReadManager_Base()
        {
        }

        /// <summary>マスタ1のDBバージョン取得</summary>
        public virtual bool Version_Master1(int monitor, int dbMode, ref int version)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            result = reader.GetDBVersion_Master1(dbMode, ref version, ref dbErr);
            MsgObject msgObj = new MsgObject();
            // Success stores 84120021 without posting anything. Failure uses the reader's err_No
            // when it is nonzero, else 84120011. Unlike SetDBResultMessage, no word is attached
            // and no monitor redirect happens.
            if (result)
            {
                msgObj.cd = 84120021;
            }
            else
            {
                if (dbErr.err_No == 0)
                {
                    msgObj.cd = 84120011;
                }
                else
                {
                    msgObj.cd = dbErr.err_No;
                }
                // A monitor of 0 means the failure is recorded in _lastMsgObj only.
                if (monitor != 0)
                {
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }
            _lastMsgObj = msgObj;
            return result;
        }

        /// <summary>マスタ2のDBバージョン取得</summary>
        public virtual bool Version_Master2(int monitor, int dbMode, ref int version)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            // Same flow and message codes as Version_Master1, but against the Master2 engine and
            // its version query.
            reader.DBEngine = _db_engineMaster2;
            DBErrorObject dbErr = new DBErrorObject();
            result = reader.GetDBVersion_Master2(dbMode, ref version, ref dbErr);
            MsgObject msgObj = new MsgObject();
            if (result)
            {
                msgObj.cd = 84120021;
            }
            else
            {
                if (dbErr.err_No == 0)
                {
                    msgObj.cd = 84120011;
                }
                else
                {
                    msgObj.cd = dbErr.err_No;
                }
                if (monitor != 0)
                {
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }
            _lastMsgObj = msgObj;
            return result;
        }

        /// <summary>測定者ワークテーブル全件読込（読込後ワークを削除）</summary>
        public virtual bool MemberWorkReadAll(int monitor, ref List<MemberObject> memObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            MemberSelectObject selectObj = new MemberSelectObject();
            // Reads the work table in full, sorted by tcpMode, rather than the main member table.
            selectObj.isWorkTable = true;
            selectObj.isMember_All = true;
            selectObj.isSort_tcpMode = true;
            result = reader.MemberRead(selectObj, ref memObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "測定者書込");
            // The work table is deleted only after a successful read, so a failed read leaves the
            // work rows in place. The delete's result becomes the return value. Its error is not
            // turned into a message, so on a failed delete memObj stays filled and _lastMsgObj
            // still holds the read's success code 84110021.
            if (result)
            {
                MasterDBWrite writer = new MasterDBWrite();
                writer.DBEngine = _db_engineMaster1;
                result = writer.MemberWorkDelete(ref dbErr);
            }
            return result;
        }

        /// <summary>測定者全件読込</summary>
        public virtual bool MemberReadAll(int monitor, ref List<MemberObject> memObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            MemberSelectObject selectObj = new MemberSelectObject();
            // Without isWorkTable this reads the main member table, all rows, with no sort flag
            // set.
            selectObj.isMember_All = true;
            result = reader.MemberRead(selectObj, ref memObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "測定者書込");
            return result;
        }

        /// <summary>有効な測定者読込</summary>
        public virtual bool MemberReadLife(int monitor, ref List<MemberObject> memObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            MemberSelectObject selectObj = new MemberSelectObject();
            selectObj.isMember_life = true;
            // The read goes into a local list that is then filtered. memObj is replaced by the
            // filtered list even when the read fails.
            List<MemberObject> readList = new List<MemberObject>();
            result = reader.MemberRead(selectObj, ref readList, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "測定者読込");
            // Rows whose member_id fails AlcRecUtilityClass.IsAvailableMemberID are dropped from
            // the list returned to the caller.
            memObj = readList.FindAll(obj => AlcRecUtilityClass.IsAvailableMemberID(((MemberObject_Base)obj).member_id));
            return result;
        }

        /// <summary>TCPクライアント向け測定者読込</summary>
        public virtual bool MemberReadTCPClient(int monitor, ref List<MemberObject> memObj, DateTime userEditDateTime_from, bool useGuid = false)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            MemberSelectObject selectObj = new MemberSelectObject();
            selectObj.isMember_All = true;
            // The edit date and the guid flag are passed to the reader unchanged; how they narrow
            // the rows is decided inside MasterDBRead.
            selectObj.Member_DateTime = userEditDateTime_from;
            selectObj.isGuid = useGuid;
            result = reader.MemberRead(selectObj, ref memObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "測定者読込");
            return result;
        }

        /// <summary>測定者の最新編集日時取得（本テーブルとワークテーブルの新しい方）</summary>
        public virtual DateTime MemberGetLatestUserEditDateTime(int monitor, string guid)
        {
            bool result = false;
            // MIN_DATE marks "no date found" for both tables and is also the value returned when
            // neither table yields a date.
            DateTime latest = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            DateTime mainDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            DateTime workDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            MemberSelectObject selectObj = new MemberSelectObject();
            selectObj.guid = guid;
            result = reader.MemberGetLatestUserEdit(selectObj, ref mainDate, ref dbErr);
            // The same select object is reused, so the guid filter applies to both queries. Only
            // the work-table flag changes between them, and both calls share dbErr.
            selectObj.isWorkTable = true;
            // This result overwrites the main-table result, so only the work-table query's outcome
            // reaches SetDBResultMessage.
            result = reader.MemberGetLatestUserEdit(selectObj, ref workDate, ref dbErr);
            if (mainDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE || workDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                // The later date wins and a tie returns mainDate. For example, main 10:00 and work
                // 10:05 returns 10:05. If only the work table has a date, it beats MIN_DATE and is
                // returned.
                if (mainDate > workDate)
                {
                    latest = mainDate;
                }
                else if (mainDate < workDate)
                {
                    latest = workDate;
                }
                else
                {
                    latest = mainDate;
                }
            }
            // The return value is a date, so callers learn of a failure only through the monitor
            // or GetLastMsgObj.
            SetDBResultMessage(result, dbErr, monitor, 8, "測定者読込");
            return latest;
        }

        /// <summary>グループ1全件読込</summary>
        public virtual bool Group1ReadAll(int monitor, ref List<GroupObject> grpObj)
        {
            GroupSelectObject selectObj = new GroupSelectObject();
            selectObj.isGroup_All = true;
            selectObj.GroupType = GroupSelectObject.Type.Group1;
            // Delegates to the overridable GroupReadSelect, so an override there also changes
            // Group1ReadAll and Group2ReadAll.
            return GroupReadSelect(selectObj, monitor, ref grpObj);
        }

        /// <summary>グループ2全件読込</summary>
        public virtual bool Group2ReadAll(int monitor, ref List<GroupObject> grpObj)
        {
            GroupSelectObject selectObj = new GroupSelectObject();
            selectObj.isGroup_All = true;
            selectObj.GroupType = GroupSelectObject.Type.Group2;
            return GroupReadSelect(selectObj, monitor, ref grpObj);
        }

        /// <summary>条件指定グループ読込</summary>
        public virtual bool GroupReadSelect(GroupSelectObject GSO, int monitor, ref List<GroupObject> grpObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            // The caller's select object is passed through as given; the group type and flags set
            // by the wrappers reach the reader unchanged.
            result = reader.GroupRead(GSO, ref grpObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "グループ読込");
            return result;
        }

        /// <summary>有効なグループ1読込</summary>
        public virtual bool Group1ReadLife(int monitor, ref List<GroupObject> grpObj)
        {
            GroupSelectObject selectObj = new GroupSelectObject();
            selectObj.isGroup_life = true;
            selectObj.GroupType = GroupSelectObject.Type.Group1;
            return GroupReadLifeSelect(selectObj, monitor, ref grpObj);
        }

        /// <summary>有効なグループ2読込</summary>
        public virtual bool Group2ReadLife(int monitor, ref List<GroupObject> grpObj)
        {
            GroupSelectObject selectObj = new GroupSelectObject();
            selectObj.isGroup_life = true;
            selectObj.GroupType = GroupSelectObject.Type.Group2;
            return GroupReadLifeSelect(selectObj, monitor, ref grpObj);
        }

        /// <summary>
        /// The body matches GroupReadSelect, but as a separate virtual it lets an override change
        /// only the Group1ReadLife and Group2ReadLife path.
        /// </summary>
        protected virtual bool GroupReadLifeSelect(GroupSelectObject GSO, int monitor, ref List<GroupObject> grpObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            result = reader.GroupRead(GSO, ref grpObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "グループ読込");
            return result;
        }

        /// <summary>免許証ワークテーブル全件読込（読込後ワークを削除）</summary>
        public virtual bool LicenceWorkReadAll(int monitor, ref List<LicenceObject> licObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            LicenceSelectObject selectObj = new LicenceSelectObject();
            // Reads the licence work table sorted by member id; no other filter is set.
            selectObj.isWorkTable = true;
            selectObj.isSort_member_id = true;
            result = reader.LicenceRead(selectObj, ref licObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "免許証読込");
            if (result)
            {
                // Runs only after a successful read and passes the same dbErr, so a delete
                // failure's details land in this call's error object. The delete result becomes
                // the return value without a new message.
                result = LicenceWorkDeleteAll(ref dbErr);
            }
            return result;
        }

        /// <summary>免許証ワークテーブル全件削除</summary>
        public bool LicenceWorkDeleteAll()
        {
            // Any error detail from the delete is discarded, and no message is stored in
            // _lastMsgObj.
            DBErrorObject dbErr = new DBErrorObject();
            return LicenceWorkDeleteAll(ref dbErr);
        }

        /// <summary>
        /// Writes the delete's error details into the caller's error object.
        /// </summary>
        private bool LicenceWorkDeleteAll(ref DBErrorObject DBErr)
        {
            bool result;
            MasterDBWrite writer = new MasterDBWrite();
            writer.DBEngine = _db_engineMaster1;
            result = writer.LicenceWorkDelete(ref DBErr);
            return result;
        }

        /// <summary>免許証読込（1:測定者ID順、2:有効期限順）</summary>
        public virtual bool LicenceRead(int monitor, int licSort, ref List<LicenceObject> licObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            LicenceSelectObject selectObj = new LicenceSelectObject();
            MsgObject msgObj = new MsgObject();
            // 1 sorts by member id and 2 by licence limit date. Any other value stores 22099135
            // with the logic name, posts it if monitor is nonzero, and returns false without
            // querying, leaving licObj untouched.
            switch (licSort)
            {
                case 1:
                    selectObj.isSort_member_id = true;
                    break;
                case 2:
                    selectObj.isSort_lic_limDate = true;
                    break;
                default:
                    msgObj.cd = 22099135;
                    msgObj.word = new string[] { "免許証読込" };
                    if (monitor != 0)
                    {
                        MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                    }
                    _lastMsgObj = msgObj;
                    return result;
            }
            result = reader.LicenceRead(selectObj, ref licObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "免許証読込");
            return result;
        }

        /// <summary>TCPクライアント向け免許証読込</summary>
        public virtual bool LicenseReadTCPClient(int monitor, ref List<LicenceObject> licObj, DateTime userEditDateTime_from, bool useGuid = false)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            LicenceSelectObject selectObj = new LicenceSelectObject();
            // Passes the edit date and guid flag to the reader unchanged and always sorts by
            // member id.
            selectObj.Member_DateTime = userEditDateTime_from;
            selectObj.isGuid = useGuid;
            selectObj.isSort_member_id = true;
            result = reader.LicenceRead(selectObj, ref licObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 8, "免許証読込");
            return result;
        }

        /// <summary>免許証の最新編集日時取得（本テーブルとワークテーブルの新しい方）</summary>
        public virtual DateTime LicenseGetLatestUserEditDateTime(int monitor, string guid)
        {
            bool result = false;
            DateTime latest = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            DateTime mainDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            DateTime workDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            LicenceSelectObject selectObj = new LicenceSelectObject();
            selectObj.guid = guid;
            result = reader.LicenseGetLatestUserEdit(selectObj, ref mainDate, ref dbErr);
            // As in the member variant, the second query reuses the guid filter and its result
            // replaces the first one's. The later of the two dates is returned, mainDate on a tie,
            // and MIN_DATE if neither table yields a date.
            selectObj.isWorkTable = true;
            result = reader.LicenseGetLatestUserEdit(selectObj, ref workDate, ref dbErr);
            if (mainDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE || workDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                if (mainDate > workDate)
                {
                    latest = mainDate;
                }
                else if (mainDate < workDate)
                {
                    latest = workDate;
                }
                else
                {
                    latest = mainDate;
                }
            }
            SetDBResultMessage(result, dbErr, monitor, 8, "測定者読込");
            return latest;
        }

        /// <summary>同期管理テーブル読込</summary>
        public virtual bool SyncControlRead(int monitor, ref Dictionary<short, SyncControlObject> dicSyncTime)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            // The dictionary is passed without ref, so the reader receives the caller's instance
            // and the caller's variable is never reassigned.
            result = reader.SyncControlLastDate(dicSyncTime, ref dbErr);
            // This label selects the _syncType-dependent failure codes in SetDBResultMessage.
            SetDBResultMessage(result, dbErr, monitor, 8, "同期管理テーブル");
            return result;
        }

        /// <summary>送信先メールアドレス読込</summary>
        public virtual bool SendMailAddressRead(int monitor, ref List<SendMailAddressObject> mailObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            // Mail addresses come from the Master2 engine, and 9 is passed as the redirect monitor
            // instead of 8.
            reader.DBEngine = _db_engineMaster2;
            DBErrorObject dbErr = new DBErrorObject();
            SendMailAddressSelectObject selectObj = new SendMailAddressSelectObject();
            result = reader.SendMailAddressRead(selectObj, ref mailObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 9, "送信先読込");
            return result;
        }

        /// <summary>送信元メールアドレス読込</summary>
        public virtual bool RecvMailAddressRead(int monitor, ref List<RecvMailAddressObject> mailObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            reader.DBEngine = _db_engineMaster2;
            DBErrorObject dbErr = new DBErrorObject();
            RecvMailAddressSelectObject selectObj = new RecvMailAddressSelectObject();
            result = reader.RecvMailAddressRead(selectObj, ref mailObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 9, "送信元読込");
            return result;
        }

        /// <summary>グループ1の送信先メールアドレス読込</summary>
        public virtual bool SendMailAddressGroup1Read(int monitor, ref List<SendMailAddressObject> mailObj)
        {
            SendMailAddressSelectObject selectObj = new SendMailAddressSelectObject();
            // cd_sw picks which group's addresses are read; Group2 differs only in this switch
            // value.
            selectObj.cd_sw = SendMailAddressSelectObject.Switch.Group1;
            return SendMailAddressGroupReadSelect(selectObj, monitor, ref mailObj);
        }

        /// <summary>グループ2の送信先メールアドレス読込</summary>
        public virtual bool SendMailAddressGroup2Read(int monitor, ref List<SendMailAddressObject> mailObj)
        {
            SendMailAddressSelectObject selectObj = new SendMailAddressSelectObject();
            selectObj.cd_sw = SendMailAddressSelectObject.Switch.Group2;
            return SendMailAddressGroupReadSelect(selectObj, monitor, ref mailObj);
        }

        /// <summary>条件指定グループ送信先メールアドレス読込</summary>
        public virtual bool SendMailAddressGroupReadSelect(SendMailAddressSelectObject MSO, int monitor, ref List<SendMailAddressObject> mailObj)
        {
            bool result = false;
            MasterDBRead reader = new MasterDBRead();
            // Unlike SendMailAddressRead, group-specific addresses are read through the Master1
            // engine.
            reader.DBEngine = _db_engineMaster1;
            DBErrorObject dbErr = new DBErrorObject();
            result = reader.SendMailAddressGroupRead(MSO, ref mailObj, ref dbErr);
            SetDBResultMessage(result, dbErr, monitor, 9, "送信先読込");
            return result;
        }

        /// <summary>DB処理結果メッセージ設定</summary>
        protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor, int notEraseMonitor, string logicName)
        {
            MsgObject msgObj = new MsgObject();
            // Success stores 84110021 and is never posted to a monitor. Failures are posted only
            // if the final monitor value is nonzero.
            if (isResult)
            {
                msgObj.cd = 84110021;
            }
            else
            {
                if (DBErr.err_No == 0)
                {
                    // Labels are matched by exact string, so any label not listed falls to the
                    // default code 84130025.
                    switch (logicName)
                    {
                        case "送信元読込":
                        case "送信元書込":
                            msgObj.cd = 84130033;
                            break;
                        case "グループ読込":
                            msgObj.cd = 84130043;
                            break;
                        case "同期管理テーブル":
                            // With _syncType 0 or 1 a code is chosen. Other values skip both
                            // branches, and cd keeps whatever a new MsgObject holds.
                            if (_syncType == 0)
                            {
                                msgObj.cd = 84130053;
                            }
                            else if (_syncType == 1)
                            {
                                msgObj.cd = 84130063;
                            }
                            break;
                        default:
                            msgObj.cd = 84130025;
                            break;
                    }
                    msgObj.word = new string[] { logicName };
                    // A failure without an error number goes to the caller-supplied
                    // notEraseMonitor instead of the caller's monitor. For example, MemberReadAll
                    // failing with err_No 0 and monitor 3 posts 84130025 to monitor 8.
                    monitor = notEraseMonitor;
                }
                else
                {
                    // With a real error number, that number becomes the message code and is posted
                    // to the caller's own monitor.
                    msgObj.cd = DBErr.err_No;
                    msgObj.word = new string[] { logicName };
                }
                if (monitor != 0)
                {
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
                }
            }
            _lastMsgObj = msgObj;
        }

        /// <summary>最後のメッセージを取得（取得後クリア）</summary>
        public virtual MsgObject GetLastMsgObj()
        {
            // Returns a Clone() of the stored message and clears the field, so a second call
            // returns null until another operation records a message.
            if (_lastMsgObj == null)
            {
                return null;
            }
            MsgObject msgObj = (MsgObject)_lastMsgObj.Clone();
            _lastMsgObj = null;
            return msgObj;
        }
    }

    /// <summary>
    /// Adds nothing to the base class; all behaviour comes from MasterReadManager_Base.
    /// </summary>
    public class MasterReadManager : MasterReadManager_Base
    {
        public MasterReadManager()
        {
        }
    }
}
