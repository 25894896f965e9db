/*
 * Imports crew (member) rows from a CSV file, validates them, and plans how they change the
 * in-memory member, licence and group masters held in GlobalData. InPutCrewInformation reads the
 * file and maps its columns into InPutCrewInformationObject rows according to the configured
 * format code. CheckCrewInformation then runs UpdateTarget, CheckItems, CheckDuplication,
 * CheckConsistencyWithGroupMaster, CheckLicenseInfo, SetUpdateInfo and UpdateInfoRegist in that
 * order, and returns a verdict for the whole batch. Each row collects its findings as
 * "｜"-separated remark text, cell colours and the IsError flag, and the planned writes go into the
 * update and delete lists exposed by the properties. Every check writes its message into the
 * shared _MsgMoniObj and _MsgLogObj fields, so callers should read them only after the last call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AlcRecLang.Common;
using RecCore.Object;
using RecFileIO.Object;
using RecCore.Common;
using RecCore.Global;
using VeltaRel.Global;
using TDUtil;
using TDUtil.Common;
using TDUtil.FileIO;
using TDUtil.Global;
using TDUtil.Object;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// Base implementation of the crew import. Every method and property is virtual and the state
    /// is protected, so a subclass can replace a single check or mapping step and keep the rest of
    /// the pipeline.
    /// </summary>
    public class InPutCrewInformationClass_Base
    {
        /// <summary>
        /// Log writer used by every check, which records errors, warnings and info by numeric
        /// message code plus the item name, row counter, column number and raw value.
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass _SLC = new VeltaRel.FileIO.SystemLogClass();

        /// <summary>
        /// Monitor message holder. Each check overwrites its cd and word, so after a call it holds
        /// whichever message was set last. For a normal CheckCrewInformation run that is the
        /// message from CheckRegistration or CheckIncludError.
        /// </summary>
        protected MsgObject _MsgMoniObj = new MsgObject();
        /// <summary>
        /// Log message holder. Its cd is set next to each monitor message and passed straight to
        /// _SLC, so it holds the code of the most recent log entry.
        /// </summary>
        protected MsgObject _MsgLogObj = new MsgObject();

        /// <summary>
        /// Member records to be written, filled by UpdateInfoRegist. They are cleared at the start
        /// of every CheckCrewInformation call, so they describe only the latest batch.
        /// </summary>
        protected List<MemberObject> _UpDateMemberObject = new List<MemberObject>();
        /// <summary>
        /// Member records to remove. The list is cleared at the start of a run, and in the two
        /// replace modes it is reassigned to a new list built from the current master.
        /// </summary>
        protected List<MemberObject> _DeleteMemberObject = new List<MemberObject>();

        /// <summary>
        /// Licence records to be written. A licence is added only when both its issue date and its
        /// limit date differ from MIN_DATE, or, in the delete and take-over branches, when a date
        /// changed.
        /// </summary>
        protected List<LicenceObject> _UpDateLicenseObject = new List<LicenceObject>();
        /// <summary>
        /// Licence records queued for deletion. They are cloned master licences when a member's
        /// name changed, or freshly built licences with no dates when an ID/name-matched row
        /// carries no licence.
        /// </summary>
        protected List<LicenceObject> _DeleteLicenceObject = new List<LicenceObject>();

        /// <summary>
        /// Picture file names of existing members whose CSV name differs from the master. The
        /// cloned member record has its picture name blanked at the same time.
        /// </summary>
        protected List<string> _DeletePicFileName = new List<string>();

        protected int _monitorCD = 4;

        /// <summary>
        /// Returns the live list that the checks fill, not a copy. In replace modes
        /// UpdateInfoRegist assigns a new list to _DeleteMemberObject, so read DeleteMemberObject
        /// again after the call instead of holding an earlier reference.
        /// </summary>
        public virtual List<MemberObject> UpDateMemberObject
        {
            get { return _UpDateMemberObject; }
        }

        public virtual List<MemberObject> DeleteMemberObject
        {
            get { return _DeleteMemberObject; }
        }

        public virtual List<LicenceObject> UpDateLicenseObject
        {
            get { return _UpDateLicenseObject; }
        }

        public virtual List<LicenceObject> DeleteLicenceObject
        {
            get { return _DeleteLicenceObject; }
        }

        public virtual List<String> DeletePicFileName
        {
            get { return _DeletePicFileName; }
        }
        public virtual int MonitorCD
        {
            get { return _monitorCD; }
            set { _monitorCD = value; }
        }

        /// <summary>
        /// Replacing this object changes the instance that all later checks write into, so a caller
        /// can share one message object across several importers.
        /// </summary>
        public virtual MsgObject MsgMoniObj
        {
            get
            {
                return _MsgMoniObj;
            }
            set
            {
                _MsgMoniObj = value;
            }
        }

        public virtual MsgObject MsgLogObj
        {
            get
            {
                return _MsgLogObj;
            }
            set
            {
                _MsgLogObj = value;
            }
        }

        /// <summary>
        /// Update modes passed to CheckCrewInformation as upDateMode. In PROC_APPEND, UpdateTarget
        /// marks rows whose ID already exists; in the other four modes every row starts as a
        /// target. Only the two REPLACE modes build the member delete list at the end of
        /// UpdateInfoRegist.
        /// </summary>
        public class AppendType
        {
            public const int PROC_APPEND = 0;
            public const int PROC_UPDATE_TAKE_OVER = 1;
            public const int PROC_UPDATE_DELETE = 2;
            public const int PROC_REPLACE_TAKE_OVER = 3;
            public const int PROC_REPLACE_DELETE = 4;
        }

        /// <summary>
        /// Encoding name forced onto the file reader for every import, whatever the configured
        /// culture.
        /// </summary>
        protected const string DEFAULT_CSV_ENCODING = "Shift_JIS";

        #region Format - リスト区分
        /// <summary>
        /// Format codes compared with GlobalData.Setting.CSVSection.crewListCSVFormatCd. NOT_IMPORT
        /// makes InPutCrewInformation return false after the file has been read. FORMAT_CUSTOM has
        /// no case in that switch, so reading succeeds and returns true with no rows added to
        /// listCrew.
        /// </summary>
        public const Int16 NOT_IMPORT = 0;
        public const Int16 FORMAT_STANDARD = 1;
        public const Int16 FORMAT_REC = 2;
        public const Int16 FORMAT_OTHER_SYSYTEM = 101;
        public const Int16 FORMAT_137 = 137;
        public const Int16 FORMAT_140 = 140;
        public const Int16 FORMAT_CUSTOM = 11;
        #endregion

        //2022/03/16 標準取込フォーマットに対応 START
        public virtual int IdIndex { get; set; }
        /// <summary>
        /// Zero-based column positions. InPutCrewInformation sets them for the active format, and
        /// in FORMAT_REC a value of -1 means the header lacked that label. CheckItems reports Index
        /// + 1 as the column number in log entries, so an absent column is logged as column 0 and a
        /// name in the second column as column 2.
        /// </summary>
        public virtual int NameIndex { get; set; }
        public virtual int LicenseNumIndex { get; set; }
        public virtual int LicenseLimitIndex { get; set; }
        public virtual int LicenseGetDateIndex { get; set; }
        public virtual int Group1CodeIndex { get; set; }
        public virtual int Group2CodeIndex { get; set; }
        public virtual int FuriganaIndex { get; set; }
        public virtual int AlcHissuIndex { get; set; }
        public virtual int UnMeasureIndex { get; set; }
        public virtual int BldHissuIndex { get; set; }
        public virtual int ICCardNumberIndex { get; set; }
        public virtual int GroupCodeIndex { get; set; }
        public virtual int TaionAlcBldHissuIndex { get; set; }
        //2022/03/16 標準取込フォーマットに対応 END

        public virtual bool InPutCrewInformation(List<InPutCrewInformationObject> listCrew, string fullPath)
        {
            // Each entry is one CSV record split into fields by the reader. The mapping below
            // reads it by index.
            List<string[]> loadCSV = new List<string[]>();
            FileAccessClass fileAccess = new FileAccessClass();

            //万が一カルチャー情報がCSVの文字コードと異なる場合、手作業で取り込む際CSVの文字コードで強制取込を行うが、設定ファイルの設定は変更されないため本処理を追加
            fileAccess.ImportCSVEncoding = DEFAULT_CSV_ENCODING;

            // Result of the format-specific reader. When false, no mapping is attempted.
            bool inputChk = false;

            //2022/01/07 外部システムフォーマットに対応 START
            if (GlobalData.Setting.CSVSection.crewListCSVFormatCd == InPutCrewInformationClass_Base.FORMAT_OTHER_SYSYTEM)
            {
                // The other-system format uses a separate reader. All other format codes go
                // through InPutCsvFile.
                inputChk = fileAccess.InPutOtherSystemCsvFile(fullPath, loadCSV);
            }
            else
            {
                inputChk = fileAccess.InPutCsvFile(fullPath, loadCSV, true);
            }
            //InputCSV
            if (!inputChk)
            {
            //2022/01/07 外部システムフォーマットに対応 END
                _MsgMoniObj.cd = 65801024;
                // On a read failure the monitor message (with word "測定者") and the error log code
                // are set, and the method returns before any row is created.
                _MsgMoniObj.word = new string[] { "測定者" };
                _MsgLogObj.cd = 65304014;
                _SLC.Error(_MsgLogObj.cd);
                return false;
            }
            // Any exception thrown while mapping lands in the catch below and produces the same
            // failure message as a read error.
            try
            {
                //対象CSVごとの読込カラム位置決定
                //2022/01/07 外部システムフォーマットに対応 START
                Int16 crewListCsvFormat = GlobalData.Setting.CSVSection.crewListCSVFormatCd;
                // The format code is read from settings again here, and this switch fixes the
                // column positions used by the mapping and later by CheckItems' log column
                // numbers.
                switch (crewListCsvFormat)
                //2022/01/07 外部システムフォーマットに対応 END
                {
                    // Returns false without touching _MsgMoniObj, so the monitor message keeps
                    // whatever an earlier call left there.
                    case NOT_IMPORT:
                        return false;
                    // The standard format has no header, and its columns sit at fixed positions 0
                    // to 5: ID, name, licence limit, issue date, group 1 code and group 2 code.
                    case FORMAT_STANDARD:
                        IdIndex = 0;
                        NameIndex = 1;
                        LicenseLimitIndex = 2;
                        LicenseGetDateIndex = 3;
                        Group1CodeIndex = 4;
                        Group2CodeIndex = 5;
                        //標準取込フォーマット基づいて、チェック対象と値を読込
                        //openCSVが、文字列全体のTrimをできないため、ここで1文字ずつのTrimをする
                        foreach (string[] csv in loadCSV)
                        {
                            // Rows with no fields are skipped. Shorter rows get empty strings for
                            // their missing trailing columns; for example, ["123","Taro"] yields
                            // ID "123", that name, and empty licence and group fields.
                            if (csv.Length >= 1)
                            {
                                InPutCrewInformationObject crewObj = new InPutCrewInformationObject();
                                crewObj.CrewInformationID = csv[IdIndex].Trim();
                                crewObj.CrewInformationName = (csv.Length >= 2) ? csv[NameIndex].Trim() : string.Empty;

                                // Licence columns are read only when licence registration is
                                // enabled in settings. Otherwise they are blanked, so the licence
                                // checks later see empty values and pass.
                                if (GlobalData.Setting.CommonSection.isUseingRegistLisence)
                                {
                                    crewObj.LicenseTimeLimit = (csv.Length >= 3) ? csv[LicenseLimitIndex].Trim() : string.Empty;
                                    crewObj.LicenseGetDate = (csv.Length >= 4) ? csv[LicenseGetDateIndex].Trim() : string.Empty;
                                }
                                else
                                {
                                    crewObj.LicenseTimeLimit = string.Empty;
                                    crewObj.LicenseGetDate = string.Empty;
                                }

                                if (GlobalData.Setting.GroupSection.isUseGroup1)
                                {
                                    // A group code of "0" after trimming counts as "no group" and
                                    // becomes empty. For example, " 0 " turns into "", while "05"
                                    // is kept as "05".
                                    crewObj.GroupCode1 = (csv.Length >= 5 && !csv[Group1CodeIndex].Trim().Equals("0")) ? csv[Group1CodeIndex].Trim() : string.Empty;
                                }
                                else
                                {
                                    crewObj.GroupCode1 = string.Empty;
                                }

                                if (GlobalData.Setting.GroupSection.isUseGroup2)
                                {
                                    crewObj.GroupCode2 = (csv.Length >= 6 && !csv[Group2CodeIndex].Trim().Equals("0")) ? csv[Group2CodeIndex].Trim() : string.Empty;
                                }
                                else
                                {
                                    crewObj.GroupCode2 = string.Empty;
                                }

                                listCrew.Add(crewObj);
                            }
                        }
                        break;
                    // FORMAT_REC is header driven. Every index is reset to -1 first, so positions
                    // from an earlier call or another format cannot leak into this file.
                    case FORMAT_REC:
                        //2022/03/16 標準取込フォーマットに対応 START
                        IdIndex = -1;
                        NameIndex = -1;
                        LicenseNumIndex = -1;
                        LicenseGetDateIndex = -1;
                        LicenseLimitIndex = -1;
                        Group1CodeIndex = -1;
                        Group2CodeIndex = -1;
                        FuriganaIndex = -1;
                        AlcHissuIndex = -1;
                        UnMeasureIndex = -1;
                        BldHissuIndex = -1;
                        ICCardNumberIndex = -1;
                        TaionAlcBldHissuIndex = -1;
                        // False until the header row has been processed. After the header is
                        // handled it stays true and every later row is treated as data.
                        bool isFirstLine = false;
                        //標準取込フォーマット基づいて、ヘッダーを確認して、チェック対象と値を読込
                        foreach (string[] csv in loadCSV)
                        {
                            if (!isFirstLine)
                            {
                                // An empty first record leaves all indexes at -1, which triggers
                                // the header error below.
                                if (csv.Length != 0)
                                {
                                    // Array.IndexOf needs an exact match of the whole cell, so a
                                    // header cell with extra spaces or different width characters
                                    // is not found and its column is treated as absent.
                                    IdIndex = Array.IndexOf(csv, "ID");
                                    NameIndex = Array.IndexOf(csv, AlcRecLang.FileIO.InputCrewInformation_Lang.SHIMEI);
                                    LicenseNumIndex = Array.IndexOf(csv, "免許証番号");
                                    LicenseGetDateIndex = Array.IndexOf(csv, "交付日");
                                    LicenseLimitIndex = Array.IndexOf(csv, "免許期限");
                                    Group1CodeIndex = Array.IndexOf(csv, "所属1コード");
                                    Group2CodeIndex = Array.IndexOf(csv, "所属2コード");
                                    FuriganaIndex = Array.IndexOf(csv, "フリガナ");
                                    AlcHissuIndex = Array.IndexOf(csv, "測定");
                                    UnMeasureIndex = Array.IndexOf(csv, "管理");
                                    BldHissuIndex = Array.IndexOf(csv, "血圧");
                                    ICCardNumberIndex = Array.IndexOf(csv, "ICカード番号");
                                    TaionAlcBldHissuIndex = Array.IndexOf(csv, "体温のみ");
                                }
                                // The file is rejected only when none of the labels is found. A
                                // header that matches at least one label is accepted, and the
                                // unmatched columns simply read as empty. On this path the monitor
                                // code is set without a message word or log entry.
                                if (IdIndex == -1 && NameIndex == -1 && LicenseNumIndex == -1 && LicenseGetDateIndex == -1 && LicenseLimitIndex == -1
                                    && Group1CodeIndex == -1 && Group2CodeIndex == -1 && FuriganaIndex == -1 && AlcHissuIndex == -1 && UnMeasureIndex == -1
                                    && BldHissuIndex == -1 && ICCardNumberIndex == -1 && TaionAlcBldHissuIndex == -1)
                                {
                                    _MsgMoniObj.cd = 65304104;
                                    return false;
                                }
                                // Marks the header as consumed and skips to the first data record.
                                isFirstLine = true;
                                continue;
                            }

                            //2025/03/26 新規機能：アルコール長時間保持権限 START
                            InPutCrewInformationObject crewObj = new InPutCrewInformationObject();
                            // ID and name are read at their indexes without trimming or a
                            // row-length check. A numeric ID with surrounding spaces still passes
                            // CheckNumber later, because long.TryParse accepts leading and
                            // trailing white space.
                            crewObj.CrewInformationID = IdIndex != -1 ? csv[IdIndex] : string.Empty;
                            crewObj.CrewInformationName = NameIndex != -1 ? csv[NameIndex] : string.Empty;

                            // CheckCSVRead returns the trimmed field, or empty when the feature
                            // setting is off, the column is absent, or the row is too short.
                            crewObj.LicenseNumber = CheckCSVRead(csv, LicenseNumIndex, crewObj.HasLicenseNumber, GlobalData.Setting.CommonSection.isUseingRegistLisence);

                            if (GlobalData.Setting.CommonSection.isUseingRegistLisence)
                            {
                                // The dates follow a three-way rule. An absent column gives empty
                                // with the Has flag untouched. A present column on a row that is
                                // too short gives empty with the Has flag set to false, which
                                // CheckItems turns into a required-item error. Otherwise the value
                                // is converted by ConvertUtil.ToChristianCalendar. Example: with
                                // LicenseGetDateIndex 5, a 4-field row fails 4 >= 6, so
                                // HasLicenseGetDate becomes false.
                                if (LicenseGetDateIndex != -1)
                                {
                                    if (csv.Length >= (LicenseGetDateIndex + 1))
                                    {
                                        crewObj.LicenseGetDate = ConvertUtil.ToChristianCalendar(csv[LicenseGetDateIndex].Trim());
                                    }
                                    else
                                    {
                                        crewObj.LicenseGetDate = string.Empty;
                                        crewObj.HasLicenseGetDate = false;
                                    }
                                }
                                else
                                {
                                    crewObj.LicenseGetDate = string.Empty;
                                }
                                if (LicenseLimitIndex != -1)
                                {
                                    if (csv.Length >= (LicenseLimitIndex + 1))
                                    {
                                        crewObj.LicenseTimeLimit = ConvertUtil.ToChristianCalendar(csv[LicenseLimitIndex].Trim());
                                    }
                                    else
                                    {
                                        crewObj.LicenseTimeLimit = string.Empty;
                                        crewObj.HasLicenseTimeLimit = false;
                                    }
                                }
                                else
                                {
                                    crewObj.LicenseTimeLimit = string.Empty;
                                }
                            }
                            else
                            {
                                crewObj.LicenseGetDate = string.Empty;
                                crewObj.LicenseTimeLimit = string.Empty;
                            }

                            // Group codes follow the same absent, short and present rule as the
                            // dates, plus the "0"-means-empty rule of the standard format, and are
                            // read only when the matching group setting is on.
                            if (GlobalData.Setting.GroupSection.isUseGroup1)
                            {
                                if (Group1CodeIndex != -1)
                                {
                                    if (csv.Length >= (Group1CodeIndex + 1))
                                    {
                                        crewObj.GroupCode1 = (!csv[Group1CodeIndex].Trim().Equals("0")) ? csv[Group1CodeIndex].Trim() : string.Empty;
                                    }
                                    else
                                    {
                                        crewObj.GroupCode1 = string.Empty;
                                        crewObj.HasGroupCode1 = false;
                                    }
                                }
                                else
                                {
                                    crewObj.GroupCode1 = string.Empty;
                                }
                            }
                            else
                            {
                                crewObj.GroupCode1 = string.Empty;
                            }
                            if (GlobalData.Setting.GroupSection.isUseGroup2)
                            {
                                if (Group2CodeIndex != -1)
                                {
                                    if (csv.Length >= (Group2CodeIndex + 1))
                                    {
                                        crewObj.GroupCode2 = (!csv[Group2CodeIndex].Trim().Equals("0")) ? csv[Group2CodeIndex].Trim() : string.Empty;
                                    }
                                    else
                                    {
                                        crewObj.GroupCode2 = string.Empty;
                                        crewObj.HasGroupCode2 = false;
                                    }
                                }
                                else
                                {
                                    crewObj.GroupCode2 = string.Empty;
                                }
                            }
                            else
                            {
                                crewObj.GroupCode2 = string.Empty;
                            }
                            // Furigana is converted by JapaneseKanaxs.ToZenkakuKana before
                            // CheckFuriganaFormat checks it against the Katakana block.
                            if (FuriganaIndex != -1)
                            {
                                if (csv.Length >= (FuriganaIndex + 1))
                                {
                                    crewObj.CrewInformationNameKana = TDUtil.Global.JapaneseKanaxs.ToZenkakuKana(csv[FuriganaIndex].Trim());
                                }
                                else
                                {
                                    crewObj.CrewInformationNameKana = string.Empty;
                                    crewObj.HasCrewInformationNameKana = false;
                                }
                            }
                            else
                            {
                                crewObj.CrewInformationNameKana = string.Empty;
                            }

                            // Each flag column is read only when its feature setting is on, and
                            // otherwise stays empty. BldHissu needs both blood measurement enabled
                            // and bldRequiredCondition equal to eBld_require.undesired.
                            crewObj.AlcHissu = CheckCSVRead(csv, AlcHissuIndex, crewObj.HasAlcHissu, GlobalData.Setting.AttendanceLeavingSection.isUseRegistAlowNoMeasureMember);
                            crewObj.UnMeasure = CheckCSVRead(csv, UnMeasureIndex, crewObj.HasUnMeasure, GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure);
                            crewObj.BldHissu = CheckCSVRead(csv, BldHissuIndex, crewObj.HasBldHissu, GlobalData.Setting.BldMeasureSection.isUseBld && GlobalData.Setting.BldMeasureSection.bldRequiredCondition == (short)MemberPKObject.eBld_require.undesired);
                            crewObj.ICCardNumber = CheckCSVRead(csv, ICCardNumberIndex, crewObj.HasICCardNumber, GlobalData.Setting.RelatedBranoViaSection.isUseICcardOnlyElnoria);
                            crewObj.TaionAlcBldHissu = CheckCSVRead(csv, TaionAlcBldHissuIndex, crewObj.HasTaionAlcBldHissu, GlobalData.Setting.TemperatureSection.isUseTemperature);
                            listCrew.Add(crewObj);
                            //2025/03/26 新規機能：アルコール長時間保持権限 END
                        }
                        break;
                    //2022/01/07 外部システムフォーマットに対応 START
                    case FORMAT_OTHER_SYSYTEM:
                        // The other-system format is headerless, with ID, name and an office/group
                        // code at fixed positions 0 to 2. GroupCodeIndex is used only here, for
                        // matching, and is not copied into the row.
                        IdIndex = 0;
                        NameIndex = 1;
                        GroupCodeIndex = 2;
                        foreach (string[] csv in loadCSV)
                        {
                            // Rows with fewer than three fields, and rows whose ID and name are
                            // both blank, are dropped without any message.
                            if (csv.Length >= 3)
                            {
                                if (string.IsNullOrWhiteSpace(csv[IdIndex]) && string.IsNullOrWhiteSpace(csv[NameIndex]))
                                {
                                    continue;
                                }
                                //2022/01/25 外部システム取り込み事業所コードマッチング処理の分岐対応 START
                                if (GlobalData.Setting.CSVSection.isUseOtherSystemMatchCrew
                                    && GlobalData.Setting.PrintSerction.officeCode != string.Empty
                                    && csv[GroupCodeIndex].Trim() != GlobalData.Setting.PrintSerction.officeCode.Trim())
                                {
                                    // When matching is enabled and an office code is configured, a
                                    // row whose trimmed third column differs from the trimmed
                                    // office code is dropped. For example, with office code "001"
                                    // a row carrying " 002" is skipped, and one carrying " 001 "
                                    // is kept.
                                    continue;
                                }
                                InPutCrewInformationObject crewObj = new InPutCrewInformationObject();
                                crewObj.CrewInformationID = csv[IdIndex].Trim();
                                crewObj.CrewInformationName = csv[NameIndex].Trim();
                                listCrew.Add(crewObj);
                                //2022/01/25 外部システム取り込み事業所コードマッチング処理の分岐対応 END
                            }
                        }
                        break;
                    //2022/01/07 外部システムフォーマットに対応 END
                    case FORMAT_137:
                        // FORMAT_137 is headerless, with ID, name, licence number and licence
                        // limit at positions 0 to 3. A missing number or limit sets its Has flag
                        // to false, which CheckItems reports as a missing required item.
                        IdIndex = 0;
                        NameIndex = 1;
                        LicenseNumIndex = 2;
                        LicenseLimitIndex = 3;
                        foreach (string[] csv in loadCSV)
                        {
                            InPutCrewInformationObject crewObj = new InPutCrewInformationObject();
                            if (csv.Length >= 1)
                            {
                                crewObj.CrewInformationID = csv[IdIndex].Trim();
                                crewObj.CrewInformationName = (csv.Length >= 2) ? csv[NameIndex].Trim() : string.Empty;
                                if (csv.Length >= 3)
                                {
                                    crewObj.LicenseNumber = csv[LicenseNumIndex].Trim();
                                }
                                else
                                {
                                    crewObj.LicenseNumber = string.Empty;
                                    crewObj.HasLicenseNumber = false;
                                }
                                if (csv.Length >= 4)
                                {
                                    crewObj.LicenseTimeLimit = csv[LicenseLimitIndex].Trim();
                                }
                                else
                                {
                                    crewObj.LicenseTimeLimit = string.Empty;
                                    crewObj.HasLicenseTimeLimit = false;
                                }

                                listCrew.Add(crewObj);
                            }
                        }
                        break;
                    case FORMAT_140:
                        // FORMAT_140 is headerless, with ID, name and group 1 code at positions 0
                        // to 2. The group code is taken as is, without the "0"-as-empty rule of
                        // the standard format.
                        IdIndex = 0;
                        NameIndex = 1;
                        Group1CodeIndex = 2;
                        foreach (string[] csv in loadCSV)
                        {
                            InPutCrewInformationObject crewObj = new InPutCrewInformationObject();
                            crewObj.CrewInformationID = csv[IdIndex].Trim();
                            crewObj.CrewInformationName = (csv.Length >= 2) ? csv[NameIndex].Trim() : string.Empty;

                            if (csv.Length >= 3)
                            {
                                crewObj.GroupCode1 = csv[Group1CodeIndex].Trim();
                            }
                            else
                            {
                                crewObj.GroupCode1 = string.Empty;
                                crewObj.HasGroupCode1 = false;
                            }

                            listCrew.Add(crewObj);
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // The same user-facing message as a read failure, but the exception text is also
                // written to the log.
                _MsgMoniObj.cd = 65801024;
                _MsgMoniObj.word = new string[] { "測定者" };
                _MsgLogObj.cd = 65304014;
                _SLC.ErrorExceptionFormat(_MsgLogObj.cd, ex, ex.Message);
                return false;
            }

            // On success the monitor and log codes are set for the caller to show.
            _MsgMoniObj.cd = 65801012;
            _MsgMoniObj.word = new string[] { "測定者" };
            _MsgLogObj.cd = 65304042;
            _SLC.Info(_MsgLogObj.cd);

            return true;
        }

        /// <summary>
        /// Runs the whole validation and registration planning over rows produced by
        /// InPutCrewInformation. It returns -1 when no row is left as a target ("○"), 1 when at
        /// least one row has IsError, and 0 otherwise. The update and delete lists are filled as a
        /// side effect, even when the result is 1.
        /// </summary>
        public virtual short CheckCrewInformation(List<InPutCrewInformationObject> listCrew, short upDateMode)
        {
            // All result lists are emptied first, so calling again with another batch does not mix
            // its results with the previous one.
            _UpDateMemberObject.Clear();
            _DeleteMemberObject.Clear();
            _UpDateLicenseObject.Clear();
            _DeleteLicenceObject.Clear();
            _DeletePicFileName.Clear();

            FileAccessClass fileAccess = new FileAccessClass();

            //①更新対象の整理(システム日付、完了フラグ完了と新規IDを含む場合はここで✖になる)
            List<InPutCrewInformationObject> targetListCrew = UpdateTarget(listCrew, upDateMode);
            //②項目チェック(長さ、必須などのチェック関数はVirtualになっているため、子クラスで実装非互換が発生する)
            CheckItems(targetListCrew);
            //一意性チェック
            CheckDuplication(targetListCrew);
            //所属と所属マスタの整合性チェック
            CheckConsistencyWithGroupMaster(targetListCrew);

            //免許証関連の警告メッセージ
            CheckLicenseInfo(targetListCrew);
            //警告やエラーチェック終了後に、更新対象とエラーが一緒場合、エラーにする
            targetListCrew = targetListCrew.OrderBy(x => x.IsUpDateTarget).ToList();//☑が前になり、以降にチェック処理追加しない
            //更新対象になったレコードの引継ぎ情報
            //基本的に、更新対象では復活となる項目はなく、引き継ぎと破棄があり、破棄まで含むことができる
            //破棄や削除が必要な可能性がから、後処理に送る
            SetUpdateInfo(targetListCrew);

            //③更新登録(
            UpdateInfoRegist(targetListCrew, upDateMode);

            //エラーメッセージの✕とカンマの部分
            DeleteLastSpecifiedChar(listCrew, "｜");

            //更新対象チェック
            if (!CheckRegistration(listCrew))
            {
                // No "○" row remains, either because every row was already registered in append
                // mode or because every row had an error.
                return -1;
            }
            //未登録取込時のエラー判定
            if (!CheckIncludError(listCrew, upDateMode))
            {
                // Some rows are in error. The valid rows have still been planned into the update
                // lists by UpdateInfoRegist.
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the trimmed field when funcOn is true, index is not -1 and the row has at least
        /// index + 1 fields; otherwise returns an empty string. Example: index 3 on a 3-field row
        /// fails 3 &gt;= 4, so the result is "".
        /// </summary>
        protected virtual string CheckCSVRead(string[] csvItem, int index, bool HasItem, bool funcOn = true)
        {
            if (funcOn && index != -1)
            {
                if (csvItem.Length >= (index + 1))
                {
                    return csvItem[index].Trim();
                }
                HasItem = false;
            }
            return string.Empty;
        }

        /// <summary>
        /// Validates each row's fields for the configured format, records the findings through
        /// SetErrorInfo, and writes normalised values (such as an ID with its leading zeros
        /// stripped) back into the row. lineCnt is the row's position within targetListCrew
        /// starting at 1, not the physical file line: a FORMAT_REC header and any rows the reader
        /// dropped are not counted.
        /// </summary>
        protected virtual void CheckItems(List<InPutCrewInformationObject> targetListCrew)
        {
            int lineCnt = 0;
            //2022/01/07 外部システムフォーマットに対応 START
            Int16 csvFormat = GlobalData.Setting.CSVSection.crewListCSVFormatCd;
            foreach (InPutCrewInformationObject crewObj in targetListCrew)
            {
                lineCnt++;
                // For the five handled formats, a row already marked "✕" by UpdateTarget hits the
                // continue below and skips every remaining check for that row.
                if (csvFormat == FORMAT_STANDARD || csvFormat == FORMAT_REC || csvFormat == FORMAT_OTHER_SYSYTEM
                    || csvFormat == FORMAT_137 || csvFormat == FORMAT_140)
                {
                    //2022/01/07 外部システムフォーマットに対応 END
                    if (crewObj.IsUpDateTarget == "✕")
                    {
                        continue;
                    }

                    //ID
                    if (SetErrorInfo(crewObj, CheckBlank(crewObj.CrewInformationID, "ID", lineCnt, IdIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ID))
                    {
                        // ID chain: a blank ID stops the chain. A non-blank ID is parsed and
                        // normalised, and only on success is it written back and rejected if it
                        // equals "0". The length limit is checked whether or not parsing
                        // succeeded.
                        string resultNum = string.Empty;
                        string resultAlpha = string.Empty;
                        if (GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                            && GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink)
                        {
                            // When both English-ID settings are on, a trailing ASCII letter is
                            // allowed (for example "0012A" becomes "12A"). Otherwise the ID must
                            // be wholly numeric, and zero padding is stripped, so "00012" becomes
                            // "12".
                            resultAlpha = CheckAlphabetId(crewObj.CrewInformationID, out resultNum, "ID", lineCnt, IdIndex + 1);
                        }
                        else
                        {
                            resultAlpha = CheckNumber(crewObj.CrewInformationID, out resultNum, "ID", lineCnt, IdIndex+1, true);
                        }
                        if (SetErrorInfo(crewObj, resultAlpha, (int)InPutCrewInformationObject.CheckColumn.CHECK_ID))
                        {
                            // The normalised ID replaces the CSV value, so the duplicate check and
                            // master lookups that follow compare normalised IDs.
                            crewObj.CrewInformationID = resultNum.TrimEnd();
                            SetErrorInfo(crewObj, CheckTargetID(crewObj.CrewInformationID, lineCnt, 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ID);//0のみはエラー
                        }
                        if (GlobalData.Setting.OtherSystemSection.isUseIncludingEnglishID
                            && GlobalData.Setting.OtherSystemSection.isUseOtherSystemDataLink)
                        {
                            // Maximum ID length is 7 characters with letter IDs enabled and 8
                            // otherwise.
                            SetErrorInfo(crewObj, CheckDigit(crewObj.CrewInformationID, 7, "ID", lineCnt, IdIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ID);
                        }
                        else
                        {
                            SetErrorInfo(crewObj, CheckDigit(crewObj.CrewInformationID, 8, "ID", lineCnt, IdIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ID);
                        }
                    }

                    //名前
                    if (SetErrorInfo(crewObj, CheckBlank(crewObj.CrewInformationName, AlcRecLang.Common.Common_Lang.SOKUTEI_MEMBER.SHIMEI, lineCnt, NameIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_NAME))
                    {
                        // Name chain: a blank name stops the chain. Otherwise the name's length is
                        // checked (at most 40 UTF-16 units), surrogate characters are replaced,
                        // and the culture character check runs on the converted name.
                        SetErrorInfo(crewObj, CheckDigit(crewObj.CrewInformationName, 40, AlcRecLang.Common.Common_Lang.SOKUTEI_MEMBER.SHIMEI, lineCnt, NameIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_NAME);
                        //UTF32文字列(2バイト)だと一文字として認識するため4バイトを日本語に変更する
                        string resultString = string.Empty;
                        // The surrogate result is appended straight to RemarksInfo with its own
                        // "｜", so it shows as a remark without setting IsError or colouring the
                        // cell. The converted text replaces the name whether or not anything
                        // changed.
                        crewObj.RemarksInfo += CheckSurrogate(crewObj.CrewInformationName, out resultString, lineCnt, NameIndex + 1);
                        crewObj.CrewInformationName = resultString.TrimEnd();
                        SetErrorInfo(crewObj, CheckKinsokuMoji(crewObj.CrewInformationName, lineCnt, NameIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_NAME);
                    }
                }

                //2022/03/16 標準取込フォーマットに対応 START
                if (csvFormat == FORMAT_REC)
                {
                    //フリガナ
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasCrewInformationNameKana, "フリガナ", lineCnt, FuriganaIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_FURIGANA);
                    // The Has flag is checked first, so a row too short for the column is an
                    // error. Length and Katakana checks run only on a non-blank furigana, because
                    // an empty value is allowed.
                    if (!string.IsNullOrWhiteSpace(crewObj.CrewInformationNameKana))
                    {
                        SetErrorInfo(crewObj, CheckDigit(crewObj.CrewInformationNameKana, 40, "フリガナ", lineCnt, FuriganaIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_FURIGANA);
                        SetErrorInfo(crewObj, CheckFuriganaFormat(crewObj.CrewInformationNameKana, "フリガナ", lineCnt, FuriganaIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_FURIGANA);
                    }
                }
                //2022/03/16 標準取込フォーマットに対応 END

                //免許証番号
                //2024/07/16 都度開始と計測の動作一致対応 START
                if (csvFormat == FORMAT_137 || csvFormat == FORMAT_REC)
                {
                    // The licence number is checked for FORMAT_137 and FORMAT_REC: the column must
                    // be present on the row, the value may be at most 12 characters, and it must
                    // be numeric. isZeroPadding is false, so leading zeros survive and "000123"
                    // stays "000123".
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasLicenseNumber, "免許証番号", lineCnt, LicenseNumIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICINFO);
                    SetErrorInfo(crewObj, CheckDigit(crewObj.LicenseNumber, 12, "免許証番号", lineCnt, LicenseNumIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICINFO);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckNumber(crewObj.LicenseNumber, out resultValue, "免許証番号", lineCnt, LicenseNumIndex + 1, false), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICINFO))
                    {
                        crewObj.LicenseNumber = resultValue;
                    }
                }
                //2024/07/16 都度開始と計測の動作一致対応 END

                //免許期限
                if (csvFormat == FORMAT_STANDARD || csvFormat == FORMAT_137 || csvFormat == FORMAT_REC)
                {
                    // Only FORMAT_137 and FORMAT_REC require the limit column to be present on the
                    // row. The standard format allows it to be missing.
                    if (csvFormat == FORMAT_137 || csvFormat == FORMAT_REC)
                    {
                        SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasLicenseTimeLimit, "免許期限", lineCnt, LicenseLimitIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO);
                    }
                    // Date checks come in order: length at most 8, numeric, then an exact yyyyMMdd
                    // parse. A blank value passes all three, and an eight-digit value with month
                    // 13 fails only the last.
                    SetErrorInfo(crewObj, CheckDigit(crewObj.LicenseTimeLimit, 8, "免許期限", lineCnt, LicenseLimitIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckNumber(crewObj.LicenseTimeLimit, out resultValue, "免許期限", lineCnt, LicenseLimitIndex + 1, false), (int)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO))
                    {
                        crewObj.LicenseTimeLimit = resultValue;
                    }
                    SetErrorInfo(crewObj, CheckDateTime(crewObj.LicenseTimeLimit, "免許期限", lineCnt, LicenseLimitIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO);
                }
                //交付日
                if (csvFormat == FORMAT_STANDARD || csvFormat == FORMAT_REC)
                {
                    // The issue date is required to be present only in FORMAT_REC, and it gets the
                    // same length, numeric and date-format checks as the limit.
                    if (csvFormat == FORMAT_REC)
                    {
                        SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasLicenseGetDate, "交付日", lineCnt, LicenseGetDateIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE);
                    }
                    SetErrorInfo(crewObj, CheckDigit(crewObj.LicenseGetDate, 8, "交付日", lineCnt, LicenseGetDateIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckNumber(crewObj.LicenseGetDate, out resultValue, "交付日", lineCnt, LicenseGetDateIndex + 1, false), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE))
                    {
                        crewObj.LicenseGetDate = resultValue;
                    }
                    SetErrorInfo(crewObj, CheckDateTime(crewObj.LicenseGetDate, "交付日", lineCnt, LicenseGetDateIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE);
                }

                //所属1
                if (csvFormat == FORMAT_STANDARD || csvFormat == FORMAT_140 || csvFormat == FORMAT_REC)
                {
                    // Group 1 must be present for FORMAT_140 and FORMAT_REC. The code must have at
                    // most 8 characters and be numeric, and its text is kept unchanged, so "007"
                    // stays "007".
                    if (csvFormat == FORMAT_140 || csvFormat == FORMAT_REC)
                    {
                        SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasGroupCode1, "所属1コード", lineCnt, Group1CodeIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP1CODE);
                    }
                    SetErrorInfo(crewObj, CheckDigit(crewObj.GroupCode1, 8, "所属1コード", lineCnt, Group1CodeIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP1CODE);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckNumber(crewObj.GroupCode1, out resultValue, "所属1コード", lineCnt, Group1CodeIndex + 1, false), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP1CODE))
                    {
                        crewObj.GroupCode1 = resultValue;
                    }
                }
                //所属2
                if (csvFormat == FORMAT_STANDARD || csvFormat == FORMAT_REC)
                {
                    // Group 2 is checked for the standard and REC formats, and only REC requires
                    // the column to be present on the row.
                    if (csvFormat == FORMAT_REC)
                    {
                        SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasGroupCode2, "所属2コード", lineCnt, Group2CodeIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP2CODE);
                    }
                    SetErrorInfo(crewObj, CheckDigit(crewObj.GroupCode2, 8, "所属2コード", lineCnt, Group2CodeIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP2CODE);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckNumber(crewObj.GroupCode2, out resultValue, "所属2コード", lineCnt, Group2CodeIndex + 1, false), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP2CODE))
                    {
                        crewObj.GroupCode2 = resultValue;
                    }
                }

                //2022/03/16 標準取込フォーマットに対応 START
                if (csvFormat == FORMAT_REC)
                {
                    //アルコール要否（事前条件チェック）
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasAlcHissu, "測定", lineCnt, AlcHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ALCHISSU);
                    // AlcHissu is limited to 20 characters and must be empty, "必須" or "任意".
                    // CreateMemberInfo later maps "必須" to true and anything else to false when
                    // deciding measure_type.
                    SetErrorInfo(crewObj, CheckDigit(crewObj.AlcHissu, 20, "測定", lineCnt, AlcHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ALCHISSU);
                    string resultValue = string.Empty;
                    //文字の入力制限(禁則文字）、必須項目チェック
                    if (SetErrorInfo(crewObj, CheckHissu(crewObj.AlcHissu, out resultValue, "測定", lineCnt, AlcHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ALCHISSU))
                    {
                        crewObj.AlcHissu = resultValue;
                    }
                }
                //かんり
                if (csvFormat == FORMAT_REC)
                {
                    // UnMeasure must be empty, "○" or "×". Note that "×" here is a different
                    // character from the "✕" used for IsUpDateTarget.
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasUnMeasure, "管理", lineCnt, UnMeasureIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_UNMEASURE);
                    SetErrorInfo(crewObj, CheckDigit(crewObj.UnMeasure, 20, "管理", lineCnt, UnMeasureIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_UNMEASURE);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckUnMeasure(crewObj.UnMeasure, out resultValue, "管理", lineCnt, UnMeasureIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_UNMEASURE))
                    {
                        crewObj.UnMeasure = resultValue;
                    }
                }
                //血圧
                if (csvFormat == FORMAT_REC)
                {
                    // BldHissu uses the same "必須"/"任意" rule as AlcHissu.
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasBldHissu, "血圧", lineCnt, BldHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_BLDHISSU);
                    SetErrorInfo(crewObj, CheckDigit(crewObj.BldHissu, 20, "血圧", lineCnt, BldHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_BLDHISSU);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckHissu(crewObj.BldHissu, out resultValue, "血圧", lineCnt, BldHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_BLDHISSU))
                    {
                        crewObj.BldHissu = resultValue;
                    }
                }
                //ICカード番号
                //2025/11/04 標準取込フォーマットに対応 START
                if (csvFormat == FORMAT_REC)
                {
                    // The IC card number must be half-width ASCII letters and digits only, at most
                    // 20 characters. Empty is allowed.
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasICCardNumber, "ICカード番号", lineCnt, ICCardNumberIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ICCARDNUM);
                    SetErrorInfo(crewObj, CheckDigit(crewObj.ICCardNumber, 20, "ICカード番号", lineCnt, ICCardNumberIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ICCARDNUM);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckAlphanumeric(crewObj.ICCardNumber, out resultValue, "ICカード番号", lineCnt, ICCardNumberIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_ICCARDNUM))
                    {
                        crewObj.ICCardNumber = resultValue;
                    }
                }
                //2025/11/04 標準取込フォーマットに対応 END
                //体温のみ
                if (csvFormat == FORMAT_REC)
                {
                    // TaionAlcBldHissu must be empty, "○" or "×". CreateMemberInfo stores it
                    // inverted, so "○" becomes false and "×" becomes true.
                    SetErrorInfo(crewObj, CheckRequiredItemCount(crewObj.HasTaionAlcBldHissu, "体温のみ", lineCnt, TaionAlcBldHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_TAIONALCBLDHISSU);
                    SetErrorInfo(crewObj, CheckDigit(crewObj.TaionAlcBldHissu, 20, "体温のみ", lineCnt, TaionAlcBldHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_TAIONALCBLDHISSU);
                    string resultValue = string.Empty;
                    if (SetErrorInfo(crewObj, CheckTaionAlcBldHissu(crewObj.TaionAlcBldHissu, out resultValue, "体温のみ", lineCnt, TaionAlcBldHissuIndex + 1), (int)InPutCrewInformationObject.CheckColumn.CHECK_TAIONALCBLDHISSU))
                    {
                        crewObj.TaionAlcBldHissu = resultValue;
                    }
                }
                //2022/03/16 標準取込フォーマットに対応 END

            }

        }

        /// <summary>
        /// Returns true when info is empty, meaning the check passed. Callers use that result to
        /// decide whether to adopt a normalised value. A non-empty info is appended to RemarksInfo
        /// with a "｜" separator, the cell for checkItem turns red and IsError is set, so
        /// SetUpdateInfo later marks the row "✕". An unknown checkItem still records the remark and
        /// the error, just without colouring a cell.
        /// </summary>
        protected virtual bool SetErrorInfo(InPutCrewInformationObject csvItem, string info, short checkItem)
        {
            if (info != string.Empty)
            {
                csvItem.RemarksInfo = csvItem.RemarksInfo + info + "｜";
                switch (checkItem)
                {
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_ID:
                        csvItem.IdColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_NAME:
                        csvItem.NameColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_LICINFO:
                        csvItem.LicenseNumberColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO:
                        csvItem.LicenseTimeLimitColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE:
                        csvItem.LicenseGetDateColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_GROUP1CODE:
                        csvItem.Group1CodeColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_GROUP2CODE:
                        csvItem.Group2CodeColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_FURIGANA:
                        csvItem.NameKanaColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_ICCARDNUM:
                        csvItem.ICCardNumberColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_ALCHISSU:
                        csvItem.AlcHissuColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_UNMEASURE:
                        csvItem.UnMeasureColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_BLDHISSU:
                        csvItem.BldHissuColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_TAIONALCBLDHISSU:
                        csvItem.TaionAlcBldHissuColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    default:
                        break;
                }
                csvItem.IsError = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Like SetErrorInfo, but it records a warning. The remark is appended and the method
        /// returns false, yet IsError stays unchanged, so the row remains a target. A cell turns
        /// orange only if it is still white, so a red error colour set earlier is not overwritten.
        /// The flag columns have no case here and get no colour.
        /// </summary>
        protected virtual bool SetWarningInfo(InPutCrewInformationObject csvItem, string info, short checkItem)
        {
            if (info != string.Empty)
            {
                csvItem.RemarksInfo = csvItem.RemarksInfo + info + "｜";
                switch (checkItem)
                {
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_ID:
                        if (csvItem.IdColorSetting == Color.White)
                        {
                            csvItem.IdColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_NAME:
                        if (csvItem.NameColorSetting == Color.White)
                        {
                            csvItem.NameColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_LICINFO:
                        if(csvItem.LicenseNumberColorSetting == Color.White)
                        {
                            csvItem.LicenseNumberColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO:
                        if (csvItem.LicenseTimeLimitColorSetting == Color.White)
                        {
                            csvItem.LicenseTimeLimitColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE:
                        if (csvItem.LicenseGetDateColorSetting == Color.White)
                        {
                            csvItem.LicenseGetDateColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_GROUP1CODE:
                        if (csvItem.Group1CodeColorSetting == Color.White)
                        {
                            csvItem.Group1CodeColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_GROUP2CODE:
                        if (csvItem.Group2CodeColorSetting == Color.White)
                        {
                            csvItem.Group2CodeColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_FURIGANA:
                        if (csvItem.NameKanaColorSetting == Color.White)
                        {
                            csvItem.NameKanaColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    case (short)InPutCrewInformationObject.CheckColumn.CHECK_ICCARDNUM:
                        if (csvItem.ICCardNumberColorSetting == Color.White)
                        {
                            csvItem.ICCardNumberColorSetting = GlobalConstClass_Base.ColorSection.ORANGE_200;
                        }
                        break;
                    default:
                        break;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks each row as a target ("○") or not ("✕") and clears its remarks. In PROC_APPEND it
        /// returns a new list holding the same row objects; in the other modes it returns listCrew
        /// itself. The ID comparison uses the raw CSV text, because CheckItems normalises IDs
        /// afterwards; a CSV ID "0012" therefore does not match a master ID "12".
        /// </summary>
        protected virtual List<InPutCrewInformationObject> UpdateTarget(List<InPutCrewInformationObject> listCrew, short upDateMode)
        {
            List<InPutCrewInformationObject> updateTargetList = new List<InPutCrewInformationObject>();

            switch (upDateMode)
            {
                case (short)AppendType.PROC_APPEND:
                    foreach (InPutCrewInformationObject csvItem in listCrew)
                    {
                        // Clearing the remarks first means that running the checks again on the
                        // same rows does not stack old messages.
                        InformationItemClear(csvItem);
                        List<MemberObject> dummyObj = new List<MemberObject>();
                        if (GlobalData.Master.CurrentMemberMasterDataList.Where(x => x.member_id == csvItem.CrewInformationID).ToList().Select(x => x).Count() > 0)
                        {
                            _MsgMoniObj.cd = 65801124; _MsgMoniObj.word = new string[] { "ID" };
                            // For an ID already in the master, RemarksInfo is replaced rather than
                            // appended, and every cell is greyed. IsError is not set, so the row
                            // still counts as non-error in UpdateInfoRegist.
                            csvItem.RemarksInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg + "｜";
                            csvItem.IsUpDateTarget = "✕";
                            csvItem.IdColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.NameColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.NameKanaColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.LicenseNumberColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.LicenseGetDateColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.LicenseTimeLimitColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.Group1CodeColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.Group2CodeColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.AlcHissuColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.UnMeasureColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.BldHissuColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.ICCardNumberColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.TaionAlcBldHissuColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                        }
                        else
                        {
                            csvItem.IsUpDateTarget = "○";
                        }
                        updateTargetList.Add(csvItem);
                    }
                    break;
                case (short)AppendType.PROC_UPDATE_TAKE_OVER:
                case (short)AppendType.PROC_UPDATE_DELETE:
                case (short)AppendType.PROC_REPLACE_TAKE_OVER:
                case (short)AppendType.PROC_REPLACE_DELETE:
                    foreach (InPutCrewInformationObject csvItem in listCrew)
                    {
                        InformationItemClear(csvItem);
                        csvItem.IsUpDateTarget = "○";
                    }
                    // In every update or replace mode each row starts as a target, because
                    // existing IDs are handled by UpdateInfoRegist rather than rejected.
                    updateTargetList = listCrew;
                    break;
                default:
                    foreach (InPutCrewInformationObject csvItem in listCrew)
                    {
                        InformationItemClear(csvItem);
                        csvItem.IsUpDateTarget = "○";
                    }
                    updateTargetList = listCrew;
                    break;
            }
            return updateTargetList;
        }

        /// <summary>
        /// Resets only the remark text. Cell colours and IsError are left as they are.
        /// </summary>
        protected virtual void InformationItemClear(InPutCrewInformationObject crewObj)
        {
            crewObj.RemarksInfo = string.Empty;
        }

        /// <summary>
        /// Returns the monitor message when target is null or empty, otherwise an empty string. A
        /// value of only spaces passes this check. The log entry carries the item name, row
        /// counter, column number and value.
        /// </summary>
        protected virtual string CheckBlank(string target, string _komoku, int line, int digit)
        {
            //必須項目が入力されているか
            if (string.IsNullOrEmpty(target))
            {
                _MsgMoniObj.cd = 65801074;
                _MsgMoniObj.word = new string[] { _komoku };
                string resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304024;
                _SLC.ErrorFormat(_MsgLogObj.cd, _komoku, line.ToString(), digit.ToString(), target);
                return resultInfo;
            }
            return string.Empty;
        }

        /// <summary>
        /// Length is counted in UTF-16 code units, so a character outside the BMP counts as 2. The
        /// message word combines the item and its limit, for example "ID:8".
        /// </summary>
        protected virtual string CheckDigit(string target, int maxDigit, string _komoku, int line, int digit)
        {
            if (target.Length > maxDigit)
            {
                string maxValue = _komoku + ":" + maxDigit.ToString();
                _MsgMoniObj.cd = 65801084; 
                _MsgMoniObj.word = new string[] { maxValue };
                string resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304034;
                _SLC.ErrorFormat(_MsgLogObj.cd, maxValue, line.ToString(), digit.ToString(), target);
                return resultInfo;
            }
            return string.Empty;
        }

        /// <summary>
        /// Empty input passes, and resultValue returns the text unchanged unless isZeroPadding is
        /// set. long.TryParse with its default style also accepts surrounding white space and a
        /// leading sign. With isZeroPadding the parsed number's text is returned, so "007" becomes
        /// "7" and " 12 " becomes "12". Text that is not a number, or lies outside the long range,
        /// fails and is returned unchanged.
        /// </summary>
        protected virtual string CheckNumber(string target, out string resultValue, string komoku, int line, int digit, bool isZeroPadding)
        {
            string resultInfo = string.Empty;
            long num = 0;
            if (!string.IsNullOrEmpty(target) && !long.TryParse(target, out num))
            {
                _MsgMoniObj.cd = 65801134;
                _MsgMoniObj.word = new string[] { komoku };
                resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                resultValue = target;
                _MsgLogObj.cd = 65304094;
                _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), target);
            }
            else
            {
                resultInfo = string.Empty;
                resultValue = isZeroPadding ? num.ToString() : target;
            }
            return resultInfo;
        }

        /// <summary>
        /// IDs with a trailing letter are handled here. A blank value passes unchanged. A trailing
        /// ASCII letter is split off, the prefix is normalised as a number and the letter is put
        /// back: "0012A" becomes "12A", "000A" becomes "A" because its prefix becomes "0", and a
        /// lone "A" is kept as is. A trailing full-width letter is an error. Anything else goes
        /// through the plain numeric check.
        /// </summary>
        protected virtual string CheckAlphabetId(string target, out string resultValue, string komoku, int line, int digit)
        {
            string resultInfo = string.Empty;
            if (string.IsNullOrWhiteSpace(target))
            {
                resultInfo = string.Empty;
                resultValue = target;
            }
            else
            {
                char lastChar = target.Last();
                if (('A' <= lastChar && lastChar <= 'Z') || ('a' <= lastChar && lastChar <= 'z'))
                {
                    if (!string.IsNullOrWhiteSpace(target.Substring(0, target.Length - 1)))
                    {
                        resultInfo = CheckNumber(target.Substring(0, target.Length - 1), out resultValue, komoku, line, digit, true);
                        if (resultValue.Equals("0"))
                        {
                            resultValue = lastChar.ToString();
                        }
                        else
                        {
                            resultValue = resultValue + lastChar.ToString();
                        }                        
                    }
                    else
                    {
                        resultInfo = string.Empty;
                        resultValue = target;
                    }
                }
                else if (('Ａ' <= lastChar && lastChar <= 'Ｚ') || ('ａ' <= lastChar && lastChar <= 'ｚ'))
                {
                    _MsgMoniObj.cd = 65801144;
                    resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                    resultValue = target;
                    _MsgLogObj.cd = 65304124;
                    _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
                }
                else
                {
                    resultInfo = CheckNumber(target, out resultValue, komoku, line, digit, true);
                }
            }            
            return resultInfo;
        }

        /// <summary>
        /// ConvertUtil.isSurrogateConv supplies the converted text through convTarget. When it
        /// reports a conversion, a warning message that already ends in "｜" is returned and logged
        /// as a warning rather than an error.
        /// </summary>
        protected virtual string CheckSurrogate(string target, out string convTarget, int line, int digit)
        {
            if (ConvertUtil.isSurrogateConv(target, out convTarget))
            {
                _MsgMoniObj.cd = 65801113; 
                string resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg + "｜";
                _MsgLogObj.cd = 65304064;
                _SLC.WarnFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
                return resultInfo;
            }
            return string.Empty;
        }

        /// <summary>
        /// The check itself is AlcRecUtilityClass.CultureIsNotUseAscii. The monitor message uses
        /// the fixed word "名前", and the log uses the SOKUTEI_RESULT.SHIMEI label.
        /// </summary>
        protected virtual string CheckKinsokuMoji(string target, int line, int digit)
        {
            //言語間の禁則文字チェック
            if (AlcRecUtilityClass.CultureIsNotUseAscii(target))
            {
                _MsgMoniObj.cd = 65801054;
                _MsgMoniObj.word = new string[] { "名前" };
                string resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304074;
                _SLC.ErrorFormat(_MsgLogObj.cd, AlcRecLang.Common.Common_Lang.SOKUTEI_RESULT.SHIMEI, line.ToString(), digit.ToString(), target);
                return resultInfo;
            }
            return string.Empty;
        }

        /// <summary>
        /// A blank value passes. Otherwise the value must match yyyyMMdd exactly under the current
        /// culture; on failure the message names the item and the expected pattern.
        /// </summary>
        protected virtual string CheckDateTime(string target, string targetName, int line, int digit)
        {
            //フォーマットチェック
            string resultInfo = string.Empty;
            if (string.IsNullOrWhiteSpace(target))
            {
                return string.Empty;
            }
            DateTime tmpDate;
            if (DateTime.TryParseExact(target, "yyyyMMdd",/*target と provider はカルチャ依存とし、システムカルチャを使う*/null,/*StringはDateTime型に解析されるため、None*/ DateTimeStyles.None, out tmpDate))
            {
                resultInfo = string.Empty;
            }
            else
            {
                //日付形式エラー
                _MsgMoniObj.cd = 65801154;
                _MsgMoniObj.word = new string[] { targetName, "yyyyMMdd" };
                resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304104;
                _SLC.ErrorFormat(_MsgLogObj.cd, targetName, line.ToString(), digit.ToString(), target);
            }
            return resultInfo;
        }

        /// <summary>
        /// Runs after CheckItems, so it compares normalised IDs: "12" and "012" from a numeric file
        /// both become "12" and count as duplicates. A group is checked only if its ID is non-empty
        /// and its first row is "○". Every row sharing that ID, including ones marked "✕", then
        /// gets the error.
        /// </summary>
        protected virtual void CheckDuplication(List<InPutCrewInformationObject> listCrew)
        {
            //重複データ(一意性チェック)
            List<InPutCrewInformationObject> duplicationCsv = new List<InPutCrewInformationObject>();
            duplicationCsv = listCrew.GroupBy(y => y.CrewInformationID).Where(y => y.Count() > 1).Select(y => y.FirstOrDefault()).ToList();//idが重複しているデータ
            //更新対象は、IDが完全に一致しているか
            duplicationCsv = duplicationCsv.Where(x => x.CrewInformationID != string.Empty).Where(x => x.IsUpDateTarget == "○").ToList();
            _MsgMoniObj.cd = 65801104;
            _MsgMoniObj.word = new string[] { "ID" };
            string _errMsg = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;

            foreach (InPutCrewInformationObject csvItem in duplicationCsv)
            {
                // Select with ToList runs an assignment for each matching row. The three passes
                // append the message, turn the ID cell red and set IsError.
                listCrew.Where(x => x.CrewInformationID == csvItem.CrewInformationID).ToList().Select(x => x.RemarksInfo = x.RemarksInfo + _errMsg + "｜").ToList();
                listCrew.Where(x => x.CrewInformationID == csvItem.CrewInformationID).ToList().Select(x => x.IdColorSetting = GlobalConstClass_Base.ColorSection.RED_300).ToList();
                listCrew.Where(x => x.CrewInformationID == csvItem.CrewInformationID).ToList().Select(x => x.IsError = true).ToList();
                // One log entry per duplicated ID, not one per row.
                _MsgLogObj.cd = 65304054;
                _SLC.ErrorFormat(_MsgLogObj.cd, csvItem.CrewInformationID);
            }
        }

        /// <summary>
        /// For "○" rows only, every non-empty group code must equal a group_cd in the current group
        /// 1 or group 2 master exactly. The error message names the group using the names
        /// configured in settings.
        /// </summary>
        protected virtual void CheckConsistencyWithGroupMaster(List<InPutCrewInformationObject> listCrew)
        {
            Func<int,string, string> createMsgInfo = (int group, string code) =>
            {
                _MsgLogObj.cd = 65304144;
                _SLC.ErrorFormat(_MsgLogObj.cd, code);
                string groupName = group == 1 ? GlobalData.Setting.GroupSection.Group1Name : GlobalData.Setting.GroupSection.Group2Name;
                _MsgMoniObj.cd = 65304114; _MsgMoniObj.word = new string[] { groupName, code };
                return MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
            };

            List<InPutCrewInformationObject> groupCsvList = new List<InPutCrewInformationObject>();

            groupCsvList = listCrew.Where(x => x.IsUpDateTarget.Equals("○") && (!string.IsNullOrEmpty(x.GroupCode1) || !string.IsNullOrEmpty(x.GroupCode2))).ToList();

            foreach (InPutCrewInformationObject groupCrew in groupCsvList)
            {
                //取り込んだ所属CDが所属1マスタに存在するかのチェック
                if (!string.IsNullOrEmpty(groupCrew.GroupCode1) && GlobalData.Master.CurrentGroup1MasterDataList.Where(x => x.group_cd.Equals(groupCrew.GroupCode1)).FirstOrDefault() == null)
                {
                    SetErrorInfo(groupCrew, createMsgInfo(1,groupCrew.GroupCode1), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP1CODE);
                }
                //取り込んだ所属CDが所属2マスタに存在するかのチェック
                if (!string.IsNullOrEmpty(groupCrew.GroupCode2) && GlobalData.Master.CurrentGroup2MasterDataList.Where(x => x.group_cd.Equals(groupCrew.GroupCode2)).FirstOrDefault() == null)
                {
                    SetErrorInfo(groupCrew, createMsgInfo(2,groupCrew.GroupCode2), (int)InPutCrewInformationObject.CheckColumn.CHECK_GROUP2CODE);
                }
            }
        }

        /// <summary>
        /// Applies to the standard and REC formats only. A licence may have neither date, but if
        /// exactly one of the issue date and the limit is given, a warning names the missing one.
        /// Example: an issue date with a blank limit warns "免許期限" and colours the limit cell orange
        /// if it is still white.
        /// </summary>
        protected virtual void CheckLicenseInfo(List<InPutCrewInformationObject> listCrew)
        {
            if (GlobalData.Setting.CSVSection.crewListCSVFormatCd == FORMAT_STANDARD || GlobalData.Setting.CSVSection.crewListCSVFormatCd == FORMAT_REC)
            {
                //現在FORMAT_STANDARD、FORMAT_RECのチェック処理
                List<InPutCrewInformationObject> limitSignCsvList = new List<InPutCrewInformationObject>();

                limitSignCsvList = listCrew.Where(x => x.IsUpDateTarget.Equals("○") &&
                (string.IsNullOrEmpty(x.LicenseGetDate) || string.IsNullOrEmpty(x.LicenseTimeLimit))).ToList();

                Func<string, string> createMsgInfo = (string info) => {
                    _MsgMoniObj.cd = 65304153;
                    _MsgMoniObj.word = new string[] { info};
                    return MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                };

                foreach (InPutCrewInformationObject crewObj in limitSignCsvList)
                {
                    //交付日、期限は未入力は可能、ただし、片方入力のときに、警告処理する
                    if (!string.IsNullOrWhiteSpace(crewObj.LicenseGetDate) || !string.IsNullOrWhiteSpace(crewObj.LicenseTimeLimit))
                    {
                        if (string.IsNullOrWhiteSpace(crewObj.LicenseGetDate))
                        {
                            SetWarningInfo(crewObj, createMsgInfo("交付日"), (int)InPutCrewInformationObject.CheckColumn.CHECK_LICGETDATE);
                        }
                        else
                        {
                            SetWarningInfo(crewObj, createMsgInfo("免許期限"), (int)InPutCrewInformationObject.CheckColumn.CHECK_LIMINFO);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Every row that any check marked IsError becomes "✕". This is the last step that changes
        /// targets before registration planning.
        /// </summary>
        protected virtual void SetUpdateInfo(List<InPutCrewInformationObject> target)
        {
            foreach (InPutCrewInformationObject csvItem in target)
            {
                if (csvItem.IsError)
                {
                    csvItem.IsUpDateTarget = "✕";
                }
            }
        }

        /// <summary>
        /// Rejects an ID that is exactly "0", which is what an all-zero numeric ID becomes after
        /// CheckNumber strips its padding.
        /// </summary>
        protected virtual string CheckTargetID(string target, int line, int digit)
        {
            string resultInfo = string.Empty;
            if (target == "0")
            {
                _MsgMoniObj.cd = 65801094;
                _MsgMoniObj.word = new string[] { "ID" };
                resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304044;
                _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
            }
            else
            {
                resultInfo = string.Empty;
            }
            return resultInfo;
        }

        /// <summary>
        /// The whole value must be at least one character from the Unicode Katakana block (which
        /// includes the long vowel mark), full-width space or ASCII space. Half-width katakana lie
        /// outside that block and fail.
        /// </summary>
        protected virtual string CheckFuriganaFormat(string target, string komoku, int line, int digit)
        {
            if (!Regex.IsMatch(target, @"^[\p{IsKatakana}\u3000\u0020]+$"))
            {
                _MsgMoniObj.cd = 96201114;
                string resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304074;
                _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), target);
                return resultInfo;
            }
            return string.Empty;
        }

        //半角英数以外の文字列のフォーマットチェック
        protected virtual string CheckAlphanumeric(string target, out string resultValue, string komoku, int line, int digit)
        {
            // The pattern allows an empty string, so a blank IC card number passes.
            string resultInfo = string.Empty;
            //半角英数以外の文字列のフォーマットチェック
            if (!Regex.IsMatch(target, @"^[0-9a-zA-Z]*$"))
            {
                _MsgMoniObj.cd = 65801164; _MsgMoniObj.word = new string[] { komoku };
                resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                resultValue = target;
                _MsgLogObj.cd = 65304154;
                _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), target);
            }
            else
            {
                resultInfo = string.Empty;
                resultValue = target;
            }
            return resultInfo;
        }

        /// <summary>
        /// The value must be exactly "必須" or "任意", and empty is allowed. The comparison is exact,
        /// with no trimming here, because the reader trims already.
        /// </summary>
        protected virtual string CheckHissu(string target, out string resultValue, string komoku, int line, int digit)
        {
            string resultInfo = string.Empty;
            if (!string.IsNullOrEmpty(target)) //空値OK
            {
                //必須項目は、"必須","任意"の2択のため、それ以外はエラーとする
                if (target != "必須" && target != "任意")
                {
                    _MsgMoniObj.cd = 65801054;
                    _MsgMoniObj.word = new string[] { komoku };
                    resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                    resultValue = target;
                    _MsgLogObj.cd = 65304074;
                    _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), target);
                }
                else
                {
                    resultInfo = string.Empty;
                    resultValue = target;
                }
            }
            else
            {
                resultInfo = string.Empty;
                resultValue = target;
            }
            return resultInfo;
        }

        /// <summary>
        /// The value must be exactly "○" or "×", and empty is allowed.
        /// </summary>
        protected virtual string CheckUnMeasure(string target, out string resultValue, string komoku, int line, int digit)
        {
            string resultInfo = string.Empty;
            if (!string.IsNullOrEmpty(target)) //空値OK
            {
                //必須項目は、"○","×"の2択のため、それ以外はエラーとする
                if (target != "○" && target != "×")
                {
                    _MsgMoniObj.cd = 65801054;
                    _MsgMoniObj.word = new string[] { komoku };
                    resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                    resultValue = target;
                    _MsgLogObj.cd = 65304074;
                    _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), target);
                }
                else
                {
                    resultInfo = string.Empty;
                    resultValue = target;
                }
            }
            else
            {
                resultInfo = string.Empty;
                resultValue = target;
            }
            return resultInfo;
        }

        /// <summary>
        /// Same rule as CheckUnMeasure: exactly "○" or "×", or empty.
        /// </summary>
        protected virtual string CheckTaionAlcBldHissu(string target, out string resultValue, string komoku, int line, int digit)
        {
            string resultInfo = string.Empty;
            if (!string.IsNullOrEmpty(target)) //空値OK
            {
                //必須項目は、"○","×"の2択のため、それ以外はエラーとする
                if (target != "○" && target != "×")
                {
                    _MsgMoniObj.cd = 65801054;
                    _MsgMoniObj.word = new string[] { komoku };
                    resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                    resultValue = target;
                    _MsgLogObj.cd = 65304074;
                    _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), target);
                }
                else
                {
                    resultInfo = string.Empty;
                    resultValue = target;
                }
            }
            else
            {
                resultInfo = string.Empty;
                resultValue = target;
            }
            return resultInfo;
        }

        /// <summary>
        /// Reports an error when the Has flag is false, which the reader sets when a row is too
        /// short to contain a column the header or format defines. The log records an empty value.
        /// </summary>
        protected virtual string CheckRequiredItemCount(bool target, string komoku, int line, int digit)
        {
            if (!target)
            {
                _MsgMoniObj.cd = 65304144;
                _MsgMoniObj.word = new string[] { komoku };
                string resultInfo = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65304134;
                _SLC.ErrorFormat(_MsgLogObj.cd, komoku, line.ToString(), digit.ToString(), string.Empty);
                return resultInfo;
            }
            return string.Empty;
        }

        /// <summary>
        /// Plans the master writes for every non-error row by comparing it with the current member
        /// master. There are three cases: the ID is not in the current master, where a past record
        /// may be revived and a new record built; the ID is present but the name differs, where the
        /// old licence and picture are discarded; and both ID and name match, where the mode
        /// decides between rebuilding and merging. In replace modes it finally lists the current
        /// members that no longer appear in the batch.
        /// </summary>
        protected virtual void UpdateInfoRegist(List<InPutCrewInformationObject> listCrew, short upDateMode)
        {
            bool isIdMatch = false;
            bool isNameMatch = false;

            // Finds the current master record for a row and, as a side effect, sets isIdMatch and
            // isNameMatch, which the branches below read. It prefers a record matching both ID and
            // name, and falls back to an ID-only match.
            Func<InPutCrewInformationObject, MemberObject> getTargetMemberObj = (csvItem) =>
            {
                isIdMatch = false;
                isNameMatch = false;
                //現在の登録状態を精査する
                //更新対象取得
                MemberObject idMatch = GlobalData.Master.CurrentMemberMasterDataList.Where(x => x.member_id.Equals(csvItem.CrewInformationID)).FirstOrDefault();
                //いずれかの項目が変更される場合(IDは許可されるところのため、完全一致では許されない)
                if (idMatch != null)
                {
                    MemberObject complMatch = GlobalData.Master.CurrentMemberMasterDataList.Where(x => x.member_id.Equals(csvItem.CrewInformationID) && x.member_name.Equals(csvItem.CrewInformationName)).FirstOrDefault();

                    if (complMatch != null)
                    {
                        isIdMatch = true;
                        isNameMatch = true;
                        return complMatch;
                    }
                        else
                    {
                        isIdMatch = true;
                        isNameMatch = false;
                        return idMatch;
                    }
                }
                else
                {
                    isIdMatch = false;
                    isNameMatch = false;
                    return null;
                }
            };

            //対象者追記
            List<InPutCrewInformationObject> targetCrewList = new List<InPutCrewInformationObject>();
            // The filter is IsError, not IsUpDateTarget. In append mode, rows marked "✕" only
            // because their ID exists (and that have no other error) still reach the branches
            // below.
            targetCrewList = listCrew.Where(x => !x.IsError).Select(x => x).ToList();

            foreach (InPutCrewInformationObject csvItem in targetCrewList)
            {
                //引き継ぎ対象の取得
                MemberObject tmpMemObj = null;
                LicenceObject tmpLicObj = null;
                // Must run before the branches below, which read the match flags it sets.
                MemberObject hasTarget = getTargetMemberObj(csvItem);

                if (hasTarget == null)//過去レコードの検索(ただし、完全にIDが一致する場合は除く)
                {
                    tmpMemObj = null;
                    tmpLicObj = null;
                    // Looks for the most recent (latest start_date) record with this ID whose
                    // isMenber_life is false. It is revived only if its member_name equals the CSV
                    // name exactly.
                    MemberObject jicanMatchTarget = GlobalData.Master.AllMemberMasterDataFilterList.Where(x => x.member_id == csvItem.CrewInformationID && !x.isMenber_life).OrderByDescending(x => x.start_date).FirstOrDefault();

                    //過去データ検索
                    if (jicanMatchTarget != null && csvItem.CrewInformationName.Equals(jicanMatchTarget.member_name))
                    {
                        //2020/07/24 新規で取り込むと、すべて復活する不具合を修正 START
                        switch (upDateMode)
                        {
                            // In append mode the member is revived from the past record, and the
                            // row's remark is replaced with the revival notice.
                            case (short)AppendType.PROC_APPEND:
                                RevivalMemberInfo(jicanMatchTarget, ref tmpMemObj, ref tmpLicObj);
                                csvItem.RemarksInfo = "過去の登録情報から復活します。";
                                break;
                            // In take-over modes the revived record, and its licence if the master
                            // has one, become the base that CreateMemberInfo overlays with the CSV
                            // values.
                            case (short)AppendType.PROC_UPDATE_TAKE_OVER:
                            case (short)AppendType.PROC_REPLACE_TAKE_OVER:
                                RevivalMemberInfo(jicanMatchTarget, ref tmpMemObj, ref tmpLicObj);
                                csvItem.CrewInformationInherit = "復活";
                                csvItem.CrewInfotmation = "○";
                                //免許対象
                                if (tmpLicObj != null)
                                {
                                    csvItem.LicenseInherit = "復活";
                                    csvItem.LicenseInformation = "○";
                                }
                                break;
                            // In delete modes the row is only labelled as revived. tmpMemObj stays
                            // null, so CreateMemberInfo builds a fresh record from the CSV alone.
                            case (short)AppendType.PROC_UPDATE_DELETE:
                            case (short)AppendType.PROC_REPLACE_DELETE:
                                csvItem.CrewInformationInherit = "復活";
                                csvItem.CrewInfotmation = "○";
                                break;
                            default:
                                break;
                        }
                        //2020/07/24 新規で取り込むと、すべて復活する不具合を修正 END
                    }

                    // CreateMemberInfo's result is not used here, so the record is always queued.
                    // The licence is queued only when both of its dates were set to something
                    // other than MIN_DATE.
                    CreateMemberInfo(csvItem, ref tmpMemObj, ref tmpLicObj);
                    _UpDateMemberObject.Add(tmpMemObj);

                    if (tmpLicObj != null && tmpLicObj.lic_getDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE && tmpLicObj.lic_limDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                    {
                        _UpDateLicenseObject.Add(tmpLicObj);
                    }
                }
                else
                {
                    // Works on a clone so the master instance is not changed while planning.
                    tmpMemObj = (MemberObject)hasTarget.Clone();
                    csvItem.CrewInfotmation = "✕";
                    csvItem.LicenseInformation = "✕";
                    //ID完全一致、名前のみ変更の場合は、破棄処理
                    if (isIdMatch && !isNameMatch)
                    {
                        //マスタ
                        //ID一致かつ名前不一致の場合は、既存情報削除
                        csvItem.CrewInformationNameOld = hasTarget.member_name;
                        //免許情報のレコード更新(追記モード以外は更新)
                        if (!string.IsNullOrWhiteSpace(tmpMemObj.lic_limDate_str) && !string.IsNullOrWhiteSpace(tmpMemObj.lic_getDate_str))
                        {
                            // The current licence is looked up only when the master member has
                            // both licence date strings, and it is queued for deletion as a clone.
                            LicenceObject currentLicObj = GlobalData.Master.LicenceMasterDataList.Where(x => x.member_id.Equals(csvItem.CrewInformationID)).FirstOrDefault();
                            if (currentLicObj == null) { return; }
                            //削除対象追加
                            _DeleteLicenceObject.Add((LicenceObject)currentLicObj.Clone());
                            //免許情報
                            csvItem.LicenseInherit = "破棄";
                            csvItem.LicenseInformation = "✕";
                        }

                        //顔写真削除対象リストに追加
                        //通常の登録では初回更新で下記削除対象リストは空
                        if (!string.IsNullOrEmpty(tmpMemObj.member_picFileName))
                        {
                            // The picture file is queued for deletion and cleared on the clone, so
                            // the rebuilt record carries no picture path.
                            _DeletePicFileName.Add(tmpMemObj.member_picFileName);

                            //2022/09/29 一度空にして、新規は単純に顔写真パスを入れないようにする START
                            //顔写真のパスを消して、更新されないように
                            tmpMemObj.member_picFileName = "";
                            //2022/09/29 一度空にして、新規は単純に顔写真パスを入れないようにする END
                        }
                        //2020/07/24 新規で取り込むと、すべて復活する不具合を修正 START
                        if (upDateMode == (short)AppendType.PROC_UPDATE_TAKE_OVER
                            || upDateMode == (short)AppendType.PROC_UPDATE_DELETE
                            || upDateMode == (short)AppendType.PROC_REPLACE_TAKE_OVER
                            || upDateMode == (short)AppendType.PROC_REPLACE_DELETE)
                        {
                            //新規登録では、削除前のデータRECに登録されていない情報、使用中の免許情報が残り続けてしまうため、情報の整理
                            tmpMemObj = null;
                            // In non-append modes the record is rebuilt from the CSV alone, so
                            // fields the file lacks do not carry over from the old person. In
                            // append mode no member record is queued here.
                            tmpLicObj = null;
                            CreateMemberInfo(csvItem, ref tmpMemObj, ref tmpLicObj);
                            //メンバーレコード追加
                            _UpDateMemberObject.Add(tmpMemObj);

                            //免許情報のレコード更新(登録モード以外は更新)
                            if (tmpLicObj != null && tmpLicObj.lic_getDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE && tmpLicObj.lic_limDate != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                            {
                                _UpDateLicenseObject.Add(tmpLicObj);
                            }

                            csvItem.CrewInformationInherit = "破棄";
                            csvItem.CrewInfotmation = "✕";
                        }
                        //2020/07/24 新規で取り込むと、すべて復活する不具合を修正 END
                    }
                    else if (isIdMatch)
                    {
                        if (isNameMatch)
                        {
                            //ID名前が完全一致の場合は、対象者のデータを引き継ぎ(後terで削除)を行いつつ、更新していく
                            //免許情報は引継ぎ以外はない、比較時に利用
                            DateTime oldGetDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;//比較用引継ぎ
                            DateTime oldLimDate = TDUtilGlobalConstClass.CommonSection.MIN_DATE;//比較用引継ぎ
                            // Old dates stay MIN_DATE when the master has no licence. That makes
                            // any date the CSV supplies count as a change in the comparisons
                            // below.
                            if (!string.IsNullOrWhiteSpace(tmpMemObj.lic_limDate_str) && !string.IsNullOrWhiteSpace(tmpMemObj.lic_getDate_str))
                            {
                                LicenceObject currentLicObj = GlobalData.Master.LicenceMasterDataList.Where(x => x.member_id.Equals(csvItem.CrewInformationID)).FirstOrDefault();
                                if (currentLicObj != null) {
                                    tmpLicObj = (LicenceObject)currentLicObj.Clone();
                                    oldGetDate = tmpLicObj.lic_getDate;
                                    oldLimDate = tmpLicObj.lic_limDate;
                                }
                                //↑とりあえず、同名・同IDのみの取り込みで、免許情報のみ変更許可

                                //免許(引継ぎ)、免許管理機能は登録モードで、変更されないため、情報なしにする。
                                csvItem.LicenseInherit = "引継";
                                csvItem.LicenseInformation = "○";
                            }
                            //同IDで、名前まで一致、新規取り込みがあった場合は、 更新は破棄、取込み情報で更新
                            switch (upDateMode)
                            {
                                // In append mode an identical ID and name is left untouched.
                                case (short)AppendType.PROC_APPEND:
                                    continue;
                                // In delete modes CreateMemberInfo is called with isDelete true:
                                // it builds new member and licence objects from the CSV and
                                // returns false when nothing differs from the master. Unchanged
                                // rows are skipped, and neither list receives them.
                                case (short)AppendType.PROC_UPDATE_DELETE:
                                case (short)AppendType.PROC_REPLACE_DELETE:
                                    csvItem.CrewInformationInherit = "破棄";
                                    csvItem.CrewInfotmation = "✕";
                                    //レコード更新
                                    if (!CreateMemberInfo(csvItem, ref tmpMemObj, ref tmpLicObj, true))
                                    {
                                        continue;
                                    }

                                    // The standard format has no kana, flag, IC card or
                                    // measure-type columns, so those values are copied back from
                                    // the master. The picture path is always kept.
                                    if (GlobalData.Setting.CSVSection.crewListCSVFormatCd == FORMAT_STANDARD && tmpMemObj.member_name.Equals(hasTarget.member_name))
                                    {
                                        tmpMemObj.member_kana = hasTarget.member_kana;
                                        tmpMemObj.isTaion_alcBld_hissusya = hasTarget.isTaion_alcBld_hissusya;
                                        tmpMemObj.isBld_hissusya = hasTarget.isBld_hissusya;
                                        tmpMemObj.icCardNumber = hasTarget.icCardNumber;
                                        tmpMemObj.measure_type = hasTarget.measure_type;
                                    }
                                    tmpMemObj.member_picFileName = hasTarget.member_picFileName;
                                    //メンバーレコード追加
                                    _UpDateMemberObject.Add(tmpMemObj);
                                    //免許対象 引継ぎでは、独自に免許登録はしない
                                    if (GlobalData.Setting.CSVSection.crewListCSVFormatCd == FORMAT_137 || tmpLicObj == null || (tmpLicObj.lic_getDate == oldGetDate && tmpLicObj.lic_limDate == oldLimDate))
                                    {
                                        continue;
                                    }

                                    //登録なしは、免許情報を破棄
                                    if (tmpLicObj.lic_getDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE && tmpLicObj.lic_limDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
                                    {
                                        _DeleteLicenceObject.Add(tmpLicObj);
                                        csvItem.LicenseInherit = "破棄";//紛らわしいため、破棄にする
                                        csvItem.LicenseInformation = "✕";
                                    }
                                    else//免許情報はあったのだから引継ぎ⇒2014/03/31破棄⇒更新に変更
                                    {
                                        _UpDateLicenseObject.Add(tmpLicObj);
                                    }
                                    continue;
                                // In take-over modes the CSV values are overlaid on the cloned
                                // master record, so blank CSV fields keep the master values. The
                                // member is queued only when CreateMemberInfo reports a
                                // difference, and other-system rows never queue a licence.
                                case (short)AppendType.PROC_UPDATE_TAKE_OVER:
                                case (short)AppendType.PROC_REPLACE_TAKE_OVER:
                                    csvItem.CrewInformationInherit = "引継";
                                    csvItem.CrewInfotmation = "○";
                                    if (GlobalData.Setting.CSVSection.crewListCSVFormatCd == FORMAT_OTHER_SYSYTEM)
                                    {
                                        if (CreateMemberInfo(csvItem, ref tmpMemObj, ref tmpLicObj))
                                        {
                                            _UpDateMemberObject.Add(tmpMemObj);
                                        }
                                    }
                                    else if (CreateMemberInfo(csvItem, ref tmpMemObj, ref tmpLicObj))
                                    {
                                        _UpDateMemberObject.Add(tmpMemObj);
                                        if (tmpLicObj != null)
                                        {
                                            // The licence is queued only when a date differs from
                                            // the master, and never for FORMAT_137.
                                            if (tmpLicObj.lic_getDate != oldGetDate || tmpLicObj.lic_limDate != oldLimDate)
                                            {
                                                if (GlobalData.Setting.CSVSection.crewListCSVFormatCd != FORMAT_137)
                                                {
                                                    _UpDateLicenseObject.Add(tmpLicObj);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            //引き継ぎ対象ではないデータは削除対象リスト(番号はマスタの番号)に入れる
            if (upDateMode == (short)AppendType.PROC_REPLACE_DELETE
                || upDateMode == (short)AppendType.PROC_REPLACE_TAKE_OVER)
            {
                // Replace modes delete every current member whose ID is absent from the non-error
                // rows. Example: master IDs 1, 2, 3 and non-error rows 1, 3 queue member 2. A row
                // for ID 3 that had an error would queue member 3 as well.
                _DeleteMemberObject = GlobalData.Master.CurrentMemberMasterDataList.Where(x => !targetCrewList.Any(y => y.CrewInformationID == x.member_id)).ToList();
            }
        }

        /// <summary>
        /// Clones the deleted record, marks it as live again and resets both group codes to "0".
        /// The master licence is attached only when the old record has both licence date strings
        /// and a licence with that ID exists.
        /// </summary>
        protected virtual void RevivalMemberInfo(MemberObject deletedMemberObj, ref MemberObject masterMemberObj,ref LicenceObject masterLicenseObj)
        {
            masterMemberObj = (MemberObject)deletedMemberObj.Clone();
            masterMemberObj.isMenber_life = true;
            masterMemberObj.group1_cd = "0"; masterMemberObj.group2_cd = "0";

            if (deletedMemberObj.lic_limDate_str != string.Empty && deletedMemberObj.lic_getDate_str != string.Empty)
            {
                LicenceObject tmpLicObj = null;
                tmpLicObj = GlobalData.Master.LicenceMasterDataList.Where(x => x.member_id.Equals(deletedMemberObj.member_id)).FirstOrDefault();
                if (tmpLicObj != null)
                {
                    masterLicenseObj = tmpLicObj;
                }
            }
        }

        /// <summary>
        /// Writes the CSV values onto tmpMemObj and tmpLicObj and returns true if anything differs
        /// from their state before the call. When tmpMemObj is null, or isDelete is true, new
        /// objects holding only the ID and the live flag are used, so every field comes from the
        /// CSV. Otherwise the values are merged onto the given objects. Blank CSV values leave the
        /// existing fields unchanged.
        /// </summary>
        protected virtual bool CreateMemberInfo(InPutCrewInformationObject csvItem, ref MemberObject tmpMemObj, ref LicenceObject tmpLicObj, bool isDelete = false)
        {
            MemberObject masterMem = new MemberObject();
            LicenceObject masterLicence = new LicenceObject();
            //交付日、期限をマージため、引継ぎ情報初期化
            if (tmpMemObj != null)
            {
                // Snapshots taken before any change. They are the baseline for the difference test
                // at the end.
                masterMem = (MemberObject)tmpMemObj.Clone();
                if (tmpLicObj != null)
                {
                    masterLicence = (LicenceObject)tmpLicObj.Clone();
                }
            }

            //引継ぎ対象がない場合も新規登録と同様に動作させる
            if (tmpMemObj == null || isDelete)
            {
                tmpMemObj = new MemberObject();
                tmpMemObj.member_id = csvItem.CrewInformationID;
                tmpMemObj.isMenber_life = true;
                tmpLicObj = new LicenceObject();
                tmpLicObj.member_id = csvItem.CrewInformationID;
                tmpLicObj.isMenber_life = true;
            }

            tmpMemObj.member_name = csvItem.CrewInformationName;
            switch (GlobalData.Setting.CSVSection.crewListCSVFormatCd)
            {
                case FORMAT_STANDARD:
                case FORMAT_REC:
                    //免許対象
                    if (!string.IsNullOrEmpty(csvItem.LicenseGetDate) && !string.IsNullOrEmpty(csvItem.LicenseTimeLimit))
                    {
                        // A member may arrive without a licence object, for example a master
                        // member with no licence. In that case a new licence is created once the
                        // CSV supplies both dates.
                        if (tmpLicObj == null)
                        {
                            tmpLicObj = new LicenceObject();
                            tmpLicObj.member_id = csvItem.CrewInformationID;
                            tmpLicObj.isMenber_life = true;
                        }
                        if (DateTime.TryParseExact(csvItem.LicenseGetDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime outInferItemDate))
                        {
                            tmpLicObj.lic_getDate = outInferItemDate;
                        }
                        if (DateTime.TryParseExact(csvItem.LicenseTimeLimit, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime outLimitDate))
                        {
                            tmpLicObj.lic_limDate = outLimitDate;
                        }
                    }
                    // The licence number is applied only when a licence object exists and the
                    // number is not blank.
                    if (tmpLicObj != null && !string.IsNullOrWhiteSpace(csvItem.LicenseNumber))
                    {
                        tmpLicObj.lic_no = csvItem.LicenseNumber;
                    }
                    //所属関連
                    if (!string.IsNullOrWhiteSpace(csvItem.GroupCode1))
                    {
                        tmpMemObj.group1_cd = csvItem.GroupCode1;
                    }
                    if (!string.IsNullOrWhiteSpace(csvItem.GroupCode2))
                    {
                        tmpMemObj.group2_cd = csvItem.GroupCode2;
                    }
                    //フリガナ
                    if (!string.IsNullOrWhiteSpace(csvItem.CrewInformationNameKana))
                    {
                        tmpMemObj.member_kana = csvItem.CrewInformationNameKana;
                    }

                    // measure_type is derived from two flags, each falling back to the previous
                    // record when its column is blank. isFirstCheck is AlcHissu == "必須" (fallback:
                    // the previous type is not blow). isSecondCheck is UnMeasure == "○" (fallback:
                    // the previous type is measure). Both true gives measure, only the first gives
                    // full_input, and a false first gives blow. Example: "必須" with "×" gives
                    // full_input, and "任意" gives blow whatever UnMeasure says.
                    bool isFirstCheck = !string.IsNullOrWhiteSpace(csvItem.AlcHissu) ? (csvItem.AlcHissu == "必須" ? true : false) : (masterMem.measure_type != (int)MemberPKObject.eAll_req.blow ? true : false);
                    bool isSecondCheck = !string.IsNullOrWhiteSpace(csvItem.UnMeasure) ? (csvItem.UnMeasure == "○" ? true : false) : (masterMem.measure_type == (int)MemberPKObject.eAll_req.measure ? true : false);
                    int measureType = isFirstCheck ? isSecondCheck ? (int)MemberPKObject.eAll_req.measure : (int)MemberPKObject.eAll_req.full_input : (int)MemberPKObject.eAll_req.blow;

                    tmpMemObj.measure_type = measureType;
                    if (!string.IsNullOrWhiteSpace(csvItem.BldHissu))
                    {
                        tmpMemObj.isBld_hissusya = (csvItem.BldHissu == "必須" ? true : false);
                    }
                    if (!string.IsNullOrWhiteSpace(csvItem.ICCardNumber))
                    {
                        tmpMemObj.icCardNumber = csvItem.ICCardNumber;
                    }
                    if (!string.IsNullOrWhiteSpace(csvItem.TaionAlcBldHissu))
                    {
                        // Stored inverted: "○" becomes false and any other non-blank value ("×"
                        // after validation) becomes true.
                        tmpMemObj.isTaion_alcBld_hissusya = (csvItem.TaionAlcBldHissu == "○" ? false : true);
                    }
                    break;
                //2022/01/07 外部システムフォーマットに対応 START
                case FORMAT_137:
                    // For FORMAT_137 a licence is written when either the number or the limit is
                    // given. The number is copied even when empty, and only the limit date is
                    // parsed.
                    if(!(string.IsNullOrEmpty(csvItem.LicenseNumber) && string.IsNullOrEmpty(csvItem.LicenseTimeLimit)))
                    {
                        if (tmpLicObj == null)
                        {
                            tmpLicObj = new LicenceObject();
                            tmpLicObj.member_id = csvItem.CrewInformationID;
                            tmpLicObj.isMenber_life = true;
                        }
                        tmpLicObj.lic_no = csvItem.LicenseNumber;
                        if (DateTime.TryParseExact(csvItem.LicenseTimeLimit, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime outLimitDate))
                        {
                            tmpLicObj.lic_limDate = outLimitDate;
                        }
                    }
                    break;
                    //2022/01/07 外部システムフォーマットに対応 END
                case FORMAT_140:
                    //所属関連
                    if (!string.IsNullOrWhiteSpace(csvItem.GroupCode1))
                    {
                        tmpMemObj.group1_cd = csvItem.GroupCode1;
                    }
                    break;
                default:
                    break;
            }
            //削除対象の更新のための措置
            bool updateFlag = false;
            // Any member field differing from the snapshot counts as an update. Example: snapshot
            // group1_cd "10" and CSV "20" gives true. Licence fields are compared only when no
            // member field changed and the format is not FORMAT_137.
            if (masterMem.member_name != tmpMemObj.member_name
                || masterMem.member_kana != tmpMemObj.member_kana
                || masterMem.group1_cd != tmpMemObj.group1_cd
                || masterMem.group2_cd != tmpMemObj.group2_cd
                || masterMem.measure_type != tmpMemObj.measure_type
                || masterMem.isBld_hissusya != tmpMemObj.isBld_hissusya
                || masterMem.isTaion_alcBld_hissusya != tmpMemObj.isTaion_alcBld_hissusya
                || masterMem.icCardNumber != tmpMemObj.icCardNumber)
            {
                updateFlag = true;
            }
            else if (GlobalData.Setting.CSVSection.crewListCSVFormatCd != FORMAT_137)
            {
                //2022/01/07 外部システムフォーマットに対応 START
                if (masterLicence != null && tmpLicObj != null)
                {
                    if (masterLicence.lic_getDate != tmpLicObj.lic_getDate
                        || masterLicence.lic_limDate != tmpLicObj.lic_limDate
                        || masterLicence.lic_no != tmpLicObj.lic_no)
                    {
                        updateFlag = true;
                    }
                }
                else if (tmpLicObj != null)
                {
                    updateFlag = true;
                }
                //2022/01/07 外部システムフォーマットに対応 END
            }
            return updateFlag;
        }

        /// <summary>
        /// Removes one trailing separator, if present, so the displayed remark does not end with
        /// it. Example: "A｜B｜" becomes "A｜B". Separators in the middle are kept.
        /// </summary>
        protected virtual void DeleteLastSpecifiedChar(List<InPutCrewInformationObject> listCrew, string target)
        {
            foreach (InPutCrewInformationObject csvItem in listCrew)
            {
                int charIndex = csvItem.RemarksInfo.Count() - 1;
                if (charIndex >= 0)
                {
                    if (csvItem.RemarksInfo.Substring(charIndex, 1) == target)
                    {
                        csvItem.RemarksInfo = csvItem.RemarksInfo.Substring(0, charIndex);
                    }
                }
            }
        }

        /// <summary>
        /// False when no row is "○". Only the monitor cd is set here, so its word keeps whatever an
        /// earlier check wrote.
        /// </summary>
        protected virtual bool CheckRegistration(List<InPutCrewInformationObject> listCrew)
        {
            if (listCrew.Where(x => x.IsUpDateTarget == "○").Count() == 0)
            {
                _MsgMoniObj.cd = 65801064;
                _MsgLogObj.cd = 65303013;
                _SLC.Warn(_MsgLogObj.cd);
                return false;
            }
            return true;      
        }

        /// <summary>
        /// The word "測定者" is set before the test, so both the error result and the success result
        /// carry it. Any row with IsError produces the warning result.
        /// </summary>
        protected virtual bool CheckIncludError(List<InPutCrewInformationObject> listCrew, short upDateMode)
        {
            _MsgMoniObj.word = new string[] { "測定者" };
            if (listCrew.Where(x => x.IsError).Count() > 0)
            {
                _MsgMoniObj.cd = 65801034;
                _MsgLogObj.cd = 65303023;
                _SLC.Warn(_MsgLogObj.cd);
                return false;
            }

            _MsgMoniObj.cd = 65801012;
            _MsgLogObj.cd = 65304042;
            _SLC.Info(_MsgLogObj.cd);
            return true;
        }
    }
}
