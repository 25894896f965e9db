/*
 * Wraps the synchronisation database reads for callers. Each public method creates a fresh
 * SyncAlcMasterDBRead on the configured folder and sets its syncType to 1 so the member master
 * file is used. It then fills a selection object, runs the read and records a result message.
 * SetDBResultMessage stores that message as the last message and, for a failure with a non-zero
 * monitor, also posts it to that monitor. GetLastMsgObj hands out a copy of the stored message
 * once and then clears it.
 */
using System;
using System.Collections.Generic;
using VeltaRel;
using VeltaRel.FileIO;
using VeltaRel.Global;
using RecDB.Object;
using RecCore.Common;
using RecCore.Global;
using RecCore.Object;

namespace RecDB.DB
{
    public class SyncAlcMasterReadManager_Base
    {
        //エラー列挙
        public const short FILE_ERROR = -2; //ファイル存在なし
        /// <summary>
        /// These values match the 1 / 0 / -2 results of the SyncAlcMasterDBRead reads, so a read
        /// result can be passed straight to SetDBResultMessage.
        /// </summary>
        public const short UPDATE_NONE = 0; //更新データなし
        public const short SUCCESS = 1;     //成功
        /// <summary>
        /// 最終メッセージ
        /// </summary>
        protected MsgObject _lastMsgObj = null;

        protected SystemLogClass SLC = new SystemLogClass();
        /// <summary>
        /// Empty until set through dataBaseFolder. With an empty folder, init_Sync in the reader
        /// falls back to the global application data folder.
        /// </summary>
        protected string _dataBaseFolder = "";

        public virtual string dataBaseFolder
        {
            get { return _dataBaseFolder; }
            set { _dataBaseFolder = value; }
        }

        /// <summary>
        /// 名前　：バージョン取得
        /// 機能　：同期DBからのバージョン取得
        /// 戻り値：失敗：False、成功：True
        /// </summary>
        /// <param name="monitor">モニター番号</param>
        /// <param name="dbMode">DB取得位置</param>
        /// <param name="ver">バージョン</param>
        public virtual bool Version_Sync( int monitor, int dbMode, ref int ver )
        {
            var ans = false;

            // A new reader on every call, so no path, type or lock binding carries over between
            // calls.
            var dataAcs = new SyncAlcMasterDBRead( _dataBaseFolder );
            var dbErr = new DBErrorObject();

            // syncType 1 makes getFileName choose membermaster_main.accdb. It has to be set before
            // the read, because init_Sync builds the path from it.
            dataAcs.syncType = 1;
            // バージョン取得
            ans = dataAcs.GetDBVersion_Sync( 1, ref ver, ref dbErr );

            // 失敗時返却エラー処理
            if( !ans )
            {
                // Any failure is reported as FILE_ERROR, whatever the cause. On success
                // SetDBResultMessage is not called, so an earlier last message is kept.
                SetDBResultMessage( FILE_ERROR, monitor, "バージョン読込" );
            }

            return ans;
        }


        /// <summary>
        /// 名前　：測定者　同期テーブル取得
        /// 機能　：データベースから同期テーブルの測定者取得
        /// 戻り値：失敗：-2、成功：1 or 0
        /// </summary>
        /// <param name="monitor">モニター番号</param>
        /// <param name="memObj">測定者マスタ格納リスト</param>
        /// <param name="syncLastDate">最終同期日時</param>
        public virtual short SyncMemberReadNew( int monitor, ref List<MemberObject> memObj, DateTime syncLastDate )
        {
            var ans = (short)0;
            var dataAcs = new SyncAlcMasterDBRead( _dataBaseFolder );

            var memSel = new MemberSelectObject();

            memSel.isMember_All = true;
            // The last sync time travels in the selection object. How it filters is decided by
            // ConvertMemberRead when it builds the SQL.
            memSel.Member_DateTime = syncLastDate;

            dataAcs.syncType = 1;
            ans = dataAcs.SyncMemberRead(memSel, ref memObj );

            // 失敗時返却エラー処理
            SetDBResultMessage( ans, monitor, "測定者マスタ同期テーブル" );

            // Unlike Version_Sync, a message is recorded for every outcome. After a successful
            // read the last message is a MsgObject with no code set, not null.
            return ans;
        }

        /// <summary>
        /// 名前　：グループ　同期テーブル取得
        /// 機能　：データベースから同期テーブルのグループ取得
        /// 戻り値：失敗：-2、成功：1 or 0
        /// </summary>
        /// <param name="monitor">モニター番号</param>
        /// <param name="grpObj">グループマスタ格納リスト</param>
        /// <param name="syncLastDate">最終同期日時</param>
        public virtual short SyncGroupReadNew( int monitor, ref List<GroupObject> grpObj, DateTime syncLastDate )
        {
            var ans = (short)0;
            var dataAcs = new SyncAlcMasterDBRead( _dataBaseFolder );

            var grpSel = new GroupSelectObject();

            grpSel.isGroup_All = true;
            // The group selection asks for all groups and carries the last sync time in
            // Group_DateTime.
            grpSel.Group_DateTime = syncLastDate;

            dataAcs.syncType = 1;
            ans = dataAcs.SyncGroupRead( grpSel, ref grpObj );

            // 失敗時返却エラー処理
            SetDBResultMessage( ans, monitor, "グループマスタ同期テーブル" );

            return ans;
        }

        /// <summary>
        /// 名前　：送信先アドレス　同期テーブル取得
        /// 機能　：データベースから同期テーブルの送信先アドレス取得
        /// 戻り値：失敗：-2、成功：1 or 0
        /// </summary>
        /// <param name="monitor">モニター番号</param>
        /// <param name="smlObj">送信先アドレスマスタ格納リスト</param>
        public virtual short SyncSmailReadNew( int monitor, ref List<SendMailAddressObject> smlObj )
        {
            var ans = (short)0;
            var dataAcs = new SyncAlcMasterDBRead( _dataBaseFolder );

            var smlSel = new SendMailAddressSelectObject();

            // No date is set here, unlike the member, group and licence reads. The All switch is
            // the only condition.
            smlSel.cd_sw = SendMailAddressSelectObject.Switch.All;

            dataAcs.syncType = 1;
            ans = dataAcs.SyncSmailRead( smlSel, ref smlObj );

            // 失敗時返却エラー処理
            SetDBResultMessage( ans, monitor, "送信先メールアドレス（グループ）マスタ同期テーブル" );

            return ans;
        }

        /// <summary>
        /// 名前　：免許証番号　同期テーブル取得
        /// 機能　：データベースから同期テーブルの免許証番号取得
        /// 戻り値：失敗：-2、成功：1 or 0
        /// </summary>
        /// <param name="monitor">モニター番号</param>
        /// <param name="licObj">免許証マスタ格納リスト</param>
        /// <param name="syncLastDate">最終同期日時</param>
        /// <returns></returns>
        public virtual short SyncLicenceReadNew( int monitor, ref List<LicenceObject> licObj, DateTime syncLastDate )
        {
            var ans = (short)0;
            var dataAcs = new SyncAlcMasterDBRead( _dataBaseFolder );

            var licSel = new LicenceSelectObject();

            // Licences are requested sorted by member_id, with the last sync time passed through
            // Member_DateTime.
            licSel.isSort_member_id = true;
            licSel.Member_DateTime = syncLastDate;

            dataAcs.syncType = 1;
            ans = dataAcs.SyncLicenceRead( licSel, ref licObj );

            // 失敗時返却エラー処理
            SetDBResultMessage( ans, monitor, "免許証マスタ同期テーブル" );

            return ans;
        }


        /// <summary>
        /// 名前：エラー文生成
        /// 機能：処理の実行結果をもとにメッセージの生成を行う
        /// 戻り値：なし
        /// </summary>
        /// <param name="result">戻り値</param>
        /// <param name="monitor">エラー出力モニター</param>
        /// <param name="tabeleName">エラ内に表示するテーブル名</param>
        protected virtual void SetDBResultMessage(short result, int monitor, string tabeleName)
        {
            // A fresh message is built on every call. Its cd is only set for FILE_ERROR, so
            // results 0 and 1 store a message with no code.
            var msg = new MsgObject();

            if (result == FILE_ERROR) // FILE_ERROR
            {
                msg.cd = 84499065;
                // monitor 0 means no monitor: the message is then only kept as the last message.
                if (monitor != 0)
                    MonitorMsgManageClass.AddMonitorMsg(msg, monitor);
            }

            // Overwrites any earlier message, whether or not it was collected through
            // GetLastMsgObj.
            _lastMsgObj = msg;

            return;
        }

        /// <summary>
        /// 名前：最終メッセージクラス取得
        /// 機能：最終エラー文を取得し最終エラー文を破棄する
        /// 戻り値：最終メッセージ
        /// </summary>
        public virtual MsgObject GetLastMsgObj()
        {
            // null means no result has been recorded since the last collection.
            if (_lastMsgObj == null)
                return null;

            // The caller gets a Clone, and the field is cleared. Each message is therefore handed
            // out once, and a second call returns null until another result is recorded.
            var msgDummy = (MsgObject)_lastMsgObj.Clone();
            _lastMsgObj = null;

            return msgDummy;
        }

    }
}
