/*
 * Holds the master data the program shares: member, group, licence, mail-address and TCP sync
 * collections, each a virtual property over a protected field that starts as an empty collection.
 * For members and for both group levels it keeps a current list, an all list or filter list, and a
 * string-keyed dictionary of lists, but this class neither fills nor links them, so callers must
 * keep them consistent. Getters hand out the live collection, so edits through one reference are
 * seen by every holder, and setters swap in a new collection without copying.
 */
using System.Collections.Generic;
using RecCore.Object;

namespace RecCore.Global
{
    /// <summary>
    /// グローバルマスター
    /// </summary>
    public class GlobalMasterClass_Base
    {
       
        /// <summary>
        /// 使用者一覧
        /// </summary>
        public virtual List<MemberObject> CurrentMemberMasterDataList
        {
            // Returns the stored list itself; adding to it changes what every reader of this
            // object sees.
            get { return this._CurrentMemberMasterDataList; }
            set { this._CurrentMemberMasterDataList = value; }
        }
        /// <summary>
        /// Non-null from construction, so readers can enumerate before any load; only a null passed
        /// to the setter makes it null.
        /// </summary>
        protected List<MemberObject> _CurrentMemberMasterDataList = new List<MemberObject>();

        /// <summary>
        /// 全社員一覧
        /// </summary>
        public virtual List<MemberObject> AllMemberMasterDataFilterList
        {
            get { return this._AllMemberMasterDataFilterList; }
            set { this._AllMemberMasterDataFilterList = value; }
        }
        /// <summary>
        /// A separate list from the current member list; filtering one does not change the other.
        /// </summary>
        protected List<MemberObject> _AllMemberMasterDataFilterList = new List<MemberObject>();


        /// <summary>
        /// 全社員ハッシュ検索一覧
        /// </summary>
        public virtual Dictionary<string , List<MemberObject>> AllMemberMasterDataDictionary
        {
            get { return this._AllMemberMasterDataDictionary; }
            set { this._AllMemberMasterDataDictionary = value; }
        }
        /// <summary>
        /// Each key maps to a list, so several members can share one key; the indexer throws
        /// KeyNotFoundException for an absent key, so lookups need TryGetValue or ContainsKey.
        /// </summary>
        protected Dictionary<string , List<MemberObject>> _AllMemberMasterDataDictionary = new Dictionary<string , List<MemberObject>>();


        /// <summary>
        /// Group-1 counterpart of AllGroup2MasterDataDictionary, with the same string key to list
        /// shape.
        /// </summary>
        public virtual Dictionary<string , List<GroupObject>> AllGroup1MasterDataDictionary
        {
            get { return this._AllGroup1MasterDataDictionary; }
            set { this._AllGroup1MasterDataDictionary = value; }
        }
        protected Dictionary<string , List<GroupObject>> _AllGroup1MasterDataDictionary = new Dictionary<string , List<GroupObject>>();


        /// <summary>
        /// 全所属2一覧(ハッシュ)
        /// </summary>
        public virtual Dictionary<string , List<GroupObject>> AllGroup2MasterDataDictionary
        {
            get { return this._AllGroup2MasterDataDictionary; }
            set { this._AllGroup2MasterDataDictionary = value; }
        }
        protected Dictionary<string , List<GroupObject>> _AllGroup2MasterDataDictionary = new Dictionary<string , List<GroupObject>>();

        /// <summary>
        /// ライセンスマスタ
        /// </summary>
        public virtual List<LicenceObject> LicenceMasterDataList
        {
            get { return this._LicenceMasterDataList; }
            set { this._LicenceMasterDataList = value; }
        }
        /// <summary>
        /// Licence entries are kept as a plain list, with no lookup by key here.
        /// </summary>
        protected List<LicenceObject> _LicenceMasterDataList = new List<LicenceObject>();

        /// <summary>
        /// メール送信アドレスマスター
        /// </summary>
        public virtual List<SendMailAddressObject> SendMailAddressMasterDataList
        {
            get { return this._sendMailAddressMasterDataList; }
            set { this._sendMailAddressMasterDataList = value; }
        }
        /// <summary>
        /// Mail address lists use lowercase-led backing field names, so a subclass must refer to
        /// _sendMailAddressMasterDataList exactly as written.
        /// </summary>
        protected List<SendMailAddressObject> _sendMailAddressMasterDataList = new List<SendMailAddressObject>();

        /// <summary>
        /// メール受信アドレスマスター
        /// </summary>
        public virtual List<RecvMailAddressObject> RecvMailAddressMasterDataList
        {
            get { return this._recvMailAddressMasterDataList; }
            set { this._recvMailAddressMasterDataList = value; }
        }
        protected List<RecvMailAddressObject> _recvMailAddressMasterDataList = new List<RecvMailAddressObject>();

        /// <summary>
        /// 所属1一覧
        /// </summary>
        public virtual List<GroupObject> CurrentGroup1MasterDataList
        {
            get { return this._CurrentGroup1MasterDataList; }
            set { this._CurrentGroup1MasterDataList = value; }
        }
        protected List<GroupObject> _CurrentGroup1MasterDataList = new List<GroupObject>();

        /// <summary>
        /// 所属2一覧
        /// </summary>
        public virtual List<GroupObject> CurrentGroup2MasterDataList
        {
            get { return this._CurrentGroup2MasterDataList; }
            set { this._CurrentGroup2MasterDataList = value; }
        }
        /// <summary>
        /// Current and all group lists are distinct instances; a group added to one is not added to
        /// the other.
        /// </summary>
        protected List<GroupObject> _CurrentGroup2MasterDataList = new List<GroupObject>();

        /// <summary>
        /// 全所属1一覧
        /// </summary>
        public virtual List<GroupObject> AllGroup1MasterDataList
        {
            get { return this._AllGroup1MasterDataList; }
            set { this._AllGroup1MasterDataList = value; }
        }
        protected List<GroupObject> _AllGroup1MasterDataList = new List<GroupObject>();

        /// <summary>
        /// 全所属1一覧
        /// </summary>
        public virtual List<GroupObject> AllGroup1MasterDataFilterList
        {
            get { return this._AllGroup1MasterDataFilterList; }
            set { this._AllGroup1MasterDataFilterList = value; }
        }
        /// <summary>
        /// Carries the same summary as AllGroup1MasterDataList but is a separate list, so the two
        /// can differ.
        /// </summary>
        protected List<GroupObject> _AllGroup1MasterDataFilterList = new List<GroupObject>();

        /// <summary>
        /// 全所属2一覧
        /// </summary>
        public virtual List<GroupObject> AllGroup2MasterDataList
        {
            get { return this._AllGroup2MasterDataList; }
            set { this._AllGroup2MasterDataList = value; }
        }
        protected List<GroupObject> _AllGroup2MasterDataList = new List<GroupObject>();

        /// <summary>
        /// 全所属2一覧
        /// </summary>
        public virtual List<GroupObject> AllGroup2MasterDataFilterList
        {
            get { return this._AllGroup2MasterDataFilterList; }
            set { this._AllGroup2MasterDataFilterList = value; }
        }
        protected List<GroupObject> _AllGroup2MasterDataFilterList = new List<GroupObject>();

        /// <summary>
        /// 所属1メール設定
        /// </summary>
        public virtual List<SendMailAddressObject> SendMailAddressGroup1MasterDataList
        {
            get { return this._sendMailAddressGroup1MasterDataList; }
            set { this._sendMailAddressGroup1MasterDataList = value; }
        }
        protected List<SendMailAddressObject> _sendMailAddressGroup1MasterDataList = new List<SendMailAddressObject>();

        /// <summary>
        /// 所属2メール設定
        /// </summary>
        public virtual List<SendMailAddressObject> SendMailAddressGroup2MasterDataList
        {
            get { return this._sendMailAddressGroup2MasterDataList; }
            set { this._sendMailAddressGroup2MasterDataList = value; }
        }
        /// <summary>
        /// Group-2 mail settings use the same SendMailAddressObject type as the general send list
        /// but a separate list.
        /// </summary>
        protected List<SendMailAddressObject> _sendMailAddressGroup2MasterDataList = new List<SendMailAddressObject>();

        /// <summary>
        /// TCP送受信アドレスオブジェクトのリスト
        /// </summary>
        public virtual List<TcpSyncObject> TcpSyncObjectList
        {
            get { return _tcpSyncObjectList; }
            set { _tcpSyncObjectList = value; }
        }
        /// <summary>
        /// Starts empty; entries exist only after some caller assigns or fills the list.
        /// </summary>
        protected List<TcpSyncObject> _tcpSyncObjectList = new List<TcpSyncObject>();



    }

    /// <summary>
    /// Concrete type created for GlobalData.Master; it overrides nothing, so all behaviour comes
    /// from the base.
    /// </summary>
    public class GlobalMasterClass : GlobalMasterClass_Base
    {
        public GlobalMasterClass()
        {

        }


    }
}
