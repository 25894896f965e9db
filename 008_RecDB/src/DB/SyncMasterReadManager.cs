/*
 * Runs one master-sync read per call and turns its result code into a monitor message. Each
 * Sync…ReadNew method builds a new SyncMasterDBRead over _dataBaseFolder, so dataBaseFolder must
 * be set before calling. It passes the reader's result code straight back and reports it through
 * SetDBResultMessage or, for settings, SetDBResultMessageForSyncSetting. Only the two error codes
 * produce monitor output; success and no-update only build a message object. The four constants
 * are the result codes shared with SyncMasterDBRead_Base.
 */
using System;
using System.Collections.Generic;

using VeltaRel.Global;
using RecCore.Global;

using RecDB.Object;
using static TDUtil.DB.DBCommon;
using RecCore.Object;
using RecDB.FileIO;

namespace RecDB.DB
{
    /// <summary>
    /// マスタ同期テーブルDB転送クラス
    /// </summary>
    public class SyncMasterReadManager_Base
    {
        /// <summary>
        /// FILE_ERROR is what SyncMasterDBRead_Base returns for lock timeouts, query failures and
        /// exceptions; RECORD_ERROR can reach these managers only through a converter's
        /// DataTable2Object result.
        /// </summary>
        public const short FILE_ERROR = -2;
        public const short RECORD_ERROR = -1;
        public const short UPDATE_NONE = 0;
        public const short SUCCESS = 1;

        /// <summary>
        /// Holds the message object built by the last SetDBResultMessage call;
        /// SetDBResultMessageForSyncSetting does not assign it.
        /// </summary>
        public virtual MsgObject LastMsgObj
        {
            get { return _lastMsgObj; }
            set { _lastMsgObj = value; }
        }

        protected MsgObject _lastMsgObj = null;
        protected VeltaRel.FileIO.SystemLogClass SLC = new VeltaRel.FileIO.SystemLogClass();

        /// <summary>
        /// 同期能力のみのAlcubeデータフォルダ
        /// </summary>
        protected string _dataBaseFolder = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SyncMasterReadManager_Base()
        {
        }

        /// <summary>
        /// 同期能力のみのAlcubeデータフォルダ
        /// </summary>
        public virtual string dataBaseFolder
        {
            get { return _dataBaseFolder; }
            set { _dataBaseFolder = value; }
        }

        /// <summary>
        /// 測定者テーブルの同期日時より新しいデータを同期転送クラウドから取り込み、同期補完テーブルへ書き込みます
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="memObj"></param>
        /// <param name="syncLastDate"></param>
        /// <returns></returns>
        public virtual short SyncMemberReadNew(int monitor, ref List<MemberObject> memObj, DateTime syncLastDate)
        {
            //    IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //    IN:syncLastDate = 取得対象日
            //   OUT:memObj = 取得された測定者情報
            //関数値:成功(1),更新なし(0),失敗(-1)
            short result = 0;
            // A new reader is created for each call, using the folder value current at call time.
            SyncMasterDBRead con = new SyncMasterDBRead(_dataBaseFolder);
            result = con.SyncMemberRead(syncLastDate, ref memObj);
            // The table name appears in the message only for the two error codes.
            SetDBResultMessage(result, monitor, "測定者マスタ同期テーブル");
            return result;
        }

        /// <summary>
        /// グループテーブルの同期日時より新しいデータを同期転送クラウドから取り込み、同期補完テーブルへ書き込みます
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="grpObj"></param>
        /// <param name="syncLastDate"></param>
        /// <returns></returns>
        public virtual short SyncGroupReadNew(int monitor, ref List<GroupObject> grpObj, DateTime syncLastDate)
        {
            //    IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //    IN:syncLastDate = 取得対象日
            //   OUT:grpObj = 取得されたグループ情報
            //関数値:成功(1),更新なし(0),失敗(-1)
            short result = 0;
            SyncMasterDBRead con = new SyncMasterDBRead(_dataBaseFolder);
            result = con.SyncGroupRead(syncLastDate, ref grpObj);
            SetDBResultMessage(result, monitor, "測定者書込");
            return result;
        }

        /// <summary>
        /// 免許証テーブルの同期日時より新しいデータを同期転送クラウドから取り込み、同期補完テーブルへ書き込みます
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="licObj"></param>
        /// <param name="syncLastDate"></param>
        /// <returns></returns>
        public virtual short SyncLicenceReadNew(int monitor, ref List<LicenceObject> licObj, DateTime syncLastDate)
        {
            //    IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //    IN:syncLastDate = 取得対象日
            //   OUT:licObj = 取得された免許証情報
            //関数値:成功(1),更新なし(0),失敗(-1)
            short result = 0;
            SyncMasterDBRead con = new SyncMasterDBRead(_dataBaseFolder);
            DBErrorObject ErrObj = new DBErrorObject();
            result = con.SyncLicenceRead(syncLastDate, ref licObj);
            SetDBResultMessage(result, monitor, "免許証マスタ同期補完テーブル");
            return result;
        }

        /// <summary>
        /// 機器設定/個人設定の日時より新しいデータを機器設定,個人設定DBへ書き出します
        /// </summary>
        /// <param name="monitor"></param>
        /// <param name="stgObjs"></param>
        /// <param name="syncLastDate"></param>
        /// <returns></returns>
        public virtual short SyncSettingReadNew(int monitor, ref List<SyncSettingObject> stgObjs, DateTime syncLastDate)
        {
            //    IN:monitor = モニター番号(0=当該モニタへのメッセージ出力が不要の場合)
            //    IN:syncLastDate = 取得対象日
            //   OUT:stgObjs = 機器設定/個人設定情報リスト
            //関数値:成功(1),更新なし(0),失敗(-1)
            short result = 0;
            string errSettingItem = string.Empty;
            SyncMasterDBRead con = new SyncMasterDBRead(_dataBaseFolder);
            DBErrorObject ErrObj = new DBErrorObject();
            // errSettingItem starts empty and changes only if the converter sets it; left empty,
            // the record-error message word becomes "()".
            result = con.SyncSettingRead(syncLastDate, ref stgObjs, ref errSettingItem);
            SetDBResultMessageForSyncSetting(result, monitor, errSettingItem);
            return result;
        }

        /// <summary>
        /// 処理結果をモニタ出力します
        /// </summary>
        /// <param name="result"></param>
        /// <param name="monitor"></param>
        /// <param name="tabeleName"></param>
        protected virtual void SetDBResultMessage(short result, int monitor, string tabeleName)
        {
            MsgObject msgObj = new MsgObject();
            // The chain checks only the four constants; any other value leaves cd unassigned but
            // still replaces LastMsgObj.
            if (result == SUCCESS)
            {
                msgObj.cd = 84399012;
            }
            else if (result == UPDATE_NONE)
            {
                msgObj.cd = 84399022;
            }
            else if (result == RECORD_ERROR)
            {
                msgObj.cd = 84399074;
                msgObj.word = new string[] { tabeleName };
                // monitor is passed as is, including 0; this method does no filtering on it.
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }
            else if (result == FILE_ERROR)
            {
                msgObj.cd = 84399055;
                msgObj.word = new string[] { tabeleName };
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }
            LastMsgObj = msgObj;
        }

        /// <summary>
        /// 処理結果をモニタ出力します
        /// </summary>
        /// <param name="result"></param>
        /// <param name="monitor"></param>
        /// <param name="errSettingItem"></param>
        protected virtual void SetDBResultMessageForSyncSetting(short result, int monitor, string errSettingItem)
        {
            MsgObject msgObj = new MsgObject();
            if (result == SUCCESS)
            {
                msgObj.cd = 84399012;
            }
            else if (result == UPDATE_NONE)
            {
                msgObj.cd = 84399022;
            }
            else if (result == RECORD_ERROR)
            {
                // Record and file errors share one code here and differ only in the word: the
                // failing item in parentheses versus an empty string.
                msgObj.cd = 84399084;
                msgObj.word = new string[] { "(" + errSettingItem  + ")" };
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }
            else if (result == FILE_ERROR)
            {
                msgObj.cd = 84399084;
                msgObj.word = new string[] { string.Empty };
                MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
            }
        }    
    }

    /// <summary>
    /// マスタ同期テーブルDB転送クラス
    /// </summary>
    public class SyncMasterReadManager : SyncMasterReadManager_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SyncMasterReadManager()
            : base()
        {
        }
    }
}
