/*
 * Holds settings for two import features: copying or merging a master database from a folder, and
 * automatically registering CSV files from up to three folders. Each feature has its own timing
 * switches for app start, date change and settings change. These are independent booleans, so any
 * combination may be on, including none. All properties store and return their values with no
 * checks and no links to other settings, and the string paths start empty rather than null.
 */
using System;


namespace RecCore.Global
{
    public class MasterDBImportSectionObject_Base
    {
        #region  ■■■■■■■■■■ マスター読込機能 ■■■■■■■■■■
        /// <summary>
        /// マスター読込機能と、CSVファイルの自動登録機能をそれぞれ利用するか
        /// </summary>
        protected bool _isUseMemberMasterImportAndCSVFileAutoRegist = false;
        /// <summary>
        /// One flag is named for both the master import and CSV auto-registration. It is kept apart
        /// from isUseCSVAutomaticallyRegist, and setting one does not change the other.
        /// </summary>
        public virtual bool isUseMemberMasterImportAndCSVFileAutoRegist
        {
            get { return _isUseMemberMasterImportAndCSVFileAutoRegist; }
            set { _isUseMemberMasterImportAndCSVFileAutoRegist = value; }
        }

        /// <summary>
        /// 取込先にコピーし、コピーしたデータをマージして利用するか
        /// </summary>
        protected bool _isUseMasterDBCopyAndMarge = false;
        /// <summary>
        /// Copy-and-merge is its own switch, independent of whether the import itself is enabled.
        /// </summary>
        public virtual bool isUseMasterDBCopyAndMarge
        {
            get { return _isUseMasterDBCopyAndMarge; }
            set { _isUseMasterDBCopyAndMarge = value; }
        }

        /// <summary>
        /// 取込先のフォルダパス
        /// </summary>
        protected string _importMasterDBFolder = "";
        /// <summary>
        /// The folder path is stored as given; nothing checks its format or whether it exists when
        /// it is set.
        /// </summary>
        public virtual string importMasterDBFolder
        {
            get { return _importMasterDBFolder; }
            set { _importMasterDBFolder = value; }
        }

        /// <summary>
        /// 取込のタイミング - アプリ起動時
        /// </summary>
        protected bool _isUseAutoDBImportTimingAppReboot = false;
        /// <summary>
        /// The three master-import timings are separate booleans, so app start, date change and
        /// settings change can be chosen in any mix.
        /// </summary>
        public virtual bool isUseAutoDBImportTimingAppReboot
        {
            get { return _isUseAutoDBImportTimingAppReboot; }
            set { _isUseAutoDBImportTimingAppReboot = value; }
        }

        /// <summary>
        /// 取込のタイミング - 日付が変更されたとき
        /// </summary>
        protected bool _isUseAutoDBImportTimingDailyCheck = false;
        public virtual bool isUseAutoDBImportTimingDailyCheck
        {
            get { return _isUseAutoDBImportTimingDailyCheck; }
            set { _isUseAutoDBImportTimingDailyCheck = value; }
        }

        /// <summary>
        /// 取込のタイミング - 設定変更時
        /// </summary>
        protected bool _isUseAutoDBImportTimingChangeSettings = false;
        public virtual bool isUseAutoDBImportTimingChangeSettings
        {
            get { return _isUseAutoDBImportTimingChangeSettings; }
            set { _isUseAutoDBImportTimingChangeSettings = value; }
        }
        #endregion ■■■■■■■■■■ マスター読込機能 ■■■■■■■■■■

        #region  ■■■■■■■■■■ CSVファイルの自動登録 ■■■■■■■■■■
        /// <summary>
        /// CSVファイルの自動登録機能を使用
        /// </summary>
        protected bool _isUseCSVAutomaticallyRegist = false;
        public virtual bool isUseCSVAutomaticallyRegist
        {
            get { return _isUseCSVAutomaticallyRegist; }
            set { _isUseCSVAutomaticallyRegist = value; }
        }

        /// <summary>
        /// CSVファイルの読込対象の選択
        /// </summary>
        protected short _selectCSVType = 0;
        /// <summary>
        /// The field is declared short and the property System.Int16, which are the same type; the
        /// default is 0.
        /// </summary>
        public virtual System.Int16 selectCSVType
        {
            get { return _selectCSVType; }
            set { _selectCSVType = value; }
        }

        /// <summary>
        /// CSVファイルの読込先フォルダパス（会員=1）
        /// </summary>
        protected string _importMemberCSVFolder = string.Empty;
        /// <summary>
        /// The three CSV folder paths, for members, group and group 2, are stored independently and
        /// each starts as string.Empty.
        /// </summary>
        public virtual string importMemberCSVFolder
        {
            get { return _importMemberCSVFolder; }
            set { _importMemberCSVFolder = value; }
        }

        /// <summary>
        /// CSVファイルの読込先フォルダパス（グループ=2）
        /// </summary>
        protected string _importGroup1CSVFolder = string.Empty;
        public virtual string importGroup1CSVFolder
        {
            get { return _importGroup1CSVFolder; }
            set { _importGroup1CSVFolder = value; }
        }

        /// <summary>
        /// CSVファイルの読込先フォルダパス（グループ２=3）
        /// </summary>
        protected string _importGroup2CSVFolder = string.Empty;
        public virtual string importGroup2CSVFolder
        {
            get { return _importGroup2CSVFolder; }
            set { _importGroup2CSVFolder = value; }
        }

        /// <summary>
        /// CSVファイルの読込の実行タイミング　アプリケーション起動時
        /// </summary>
        protected bool _isUseCSVAutoRegistTimingAppReboot = false;
        /// <summary>
        /// These CSV timings are stored apart from the master-import timings above, so each feature
        /// keeps its own schedule.
        /// </summary>
        public virtual bool isUseCSVAutoRegistTimingAppReboot
        {
            get { return _isUseCSVAutoRegistTimingAppReboot; }
            set { _isUseCSVAutoRegistTimingAppReboot = value; }
        }

        /// <summary>
        /// CSVファイルの読込の実行タイミング　日付変更時
        /// </summary>
        protected bool _isUseCSVAutoRegistTimingDailyChange = false;
        public virtual bool isUseCSVAutoRegistTimingDailyChange
        {
            get { return _isUseCSVAutoRegistTimingDailyChange; }
            set { _isUseCSVAutoRegistTimingDailyChange = value; }
        }

        /// <summary>
        /// CSVファイルの読込の実行タイミング　設定値変更時
        /// </summary>
        protected bool _isUseCSVAutoRegistTimingSettingChange = false;
        public virtual bool isUseCSVAutoRegistTimingSettingChange
        {
            get { return _isUseCSVAutoRegistTimingSettingChange; }
            set { _isUseCSVAutoRegistTimingSettingChange = value; }
        }

        /// <summary>
        /// CSVファイルの読込
        /// </summary>
        protected short _CSVAutomaticallyRegistMode = 1;
        /// <summary>
        /// The default is 1; the meaning of other values is not documented in this class.
        /// </summary>
        public virtual System.Int16 CSVAutomaticallyRegistMode
        {
            get { return _CSVAutomaticallyRegistMode; }
            set { _CSVAutomaticallyRegistMode = value; }
        }

        /// <summary>
        /// エラー発生時の動作　データのエラーチェックの有無　無い時は常に登録時
        /// </summary>
        protected Int16 _CSVAutomaticallyRegistErrorCheck = 1;
        /// <summary>
        /// This is an Int16 rather than a bool and defaults to 1; no other values are documented
        /// here.
        /// </summary>
        public virtual Int16 CSVAutomaticallyRegistErrorCheck
        {
            get { return _CSVAutomaticallyRegistErrorCheck; }
            set { _CSVAutomaticallyRegistErrorCheck = value; }
        }

        #endregion ■■■■■■■■■■ CSVファイルの自動登録 ■■■■■■■■■■
    }
}
