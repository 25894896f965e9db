/*
 * Reads a Shift_JIS CSV of group codes, names and optional mail addresses into row objects, then
 * checks those rows against each other and against the current group master data to decide what to
 * register, update and delete. InPutGroupInformation must run first, because it fills _csvList and
 * _mailList, which CheckGroupInformation then reads. The check pass marks each row as a target
 * ("○") or cancelled ("✕"). Each failed field check appends a message to the row's remark, colors
 * the cell and flags the row. It then fills the update group, delete group and update address
 * lists exposed by the properties. Outcomes are reported through the two message objects and a
 * return code: -1 when no row remains a target, 1 when any row has an error, 0 otherwise.
 */
namespace RecFileIO.FileIO
{
    using RecCore.Common;
    using RecCore.Global;
    using RecCore.Object;
    using RecFileIO.Object;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Mail;
    using VeltaRel.FileIO;
    using TDUtil.FileIO;

    /// <summary>
    /// 所属情報の取込処理クラス
    /// </summary>
    public class InPutGroupInformationClass
    {
        /// <summary>
        /// Set as the reader's import encoding before the file is read, so header names such as
        /// "コード" are decoded as Shift_JIS; a file in another encoding may fail the header lookup
        /// and be rejected.
        /// </summary>
        protected const string DEFAULT_CSV_ENCODING = "Shift_JIS";

        #region "定数"

        /// <summary>
        /// 帳表取込種類の列挙子
        /// </summary>
        /// <remarks></remarks>
        public enum AppendType
        {
            /// <summary>
            /// 新規登録
            /// </summary>
            /// <remarks></remarks>
            PROC_APPEND = 0,
            /// <summary>
            /// 既存の情報を登録と削除
            /// </summary>
            /// <remarks></remarks>
            PROC_UPDATE_TAKE_OVER = 1,
            /// <summary>
            /// 既存の情報を削除
            /// </summary>
            /// <remarks></remarks>
            PROC_UPDATE_DELETE = 2,
            /// <summary>
            /// 既存の情報を登録と削除_日報保持
            /// </summary>
            /// <remarks></remarks>
            PROC_REPLACE_TAKE_OVER = 3,
            /// <summary>
            /// 既存の情報を削除_日報保持
            /// </summary>
            /// <remarks></remarks>
            PROC_REPLACE_DELETE = 4,
            /// <summary>
            /// 実行モード未取得(エラー用)
            /// </summary>
            /// <remarks></remarks>
            NONE = -99
        }

        #endregion

        #region "プロパティ"

        /// <summary>
        /// メッセージ格納オブジェクト
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual VeltaRel.Global.MsgObject MsgMoniObj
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

        /// <summary>
        /// ログメッセージ格納オブジェクト
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual VeltaRel.Global.MsgObject MsgLogObj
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
        /// 取込リスト
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual List<InPutGroupInformationObject> CsvList
        {
            get
            {
                // There is no setter; the same list instance is cleared and refilled by each
                // InPutGroupInformation call, so a caller holding it sees the new rows.
                return _csvList;
            }
        }

        /// <summary>
        /// 登録[追記処理：OBJ]
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual List<GroupObject> UpdateGroupObject
        {
            get
            {
                // Filled by UpdateInfoRegist with new groups and, outside append mode, with
                // changed existing groups; cleared at the start of CheckGroupInformation.
                return _UpdateGroupObject;
            }
        }

        /// <summary>
        /// 登録（残存登録）[全削除：OBJ]
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual List<GroupObject> DeleteGroupObject
        {
            get
            {
                // In the two replace modes UpdateInfoRegist assigns a new list to the field rather
                // than filling this one, so a reference taken before CheckGroupInformation keeps
                // pointing at the old list.
                return _DeleteGroupObject;
            }
        }

        /// <summary>
        /// メールアドレス[追記処理：OBJ]
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual List<SendMailAddressObject> UpdateAddressObject
        {
            get
            {
                // Holds the mail address objects chosen by UpdateInfoRegist for new or changed
                // groups.
                return _UpdateAddressObject;
            }
        }

        #endregion "プロパティ"

        #region "インスタンス"

        /// <summary>
        /// 監視ログ出力クラス
        /// </summary>
        protected SystemLogClass _SLC = new SystemLogClass();
        /// <summary>
        /// メッセージ格納オブジェクト
        /// </summary>
        protected VeltaRel.Global.MsgObject _MsgMoniObj = new VeltaRel.Global.MsgObject();
        /// <summary>
        /// ログメッセージ格納オブジェクト
        /// </summary>
        protected VeltaRel.Global.MsgObject _MsgLogObj = new VeltaRel.Global.MsgObject();
        /// <summary>
        /// 取込リスト
        /// </summary>
        protected List<InPutGroupInformationObject> _csvList = new List<InPutGroupInformationObject>();
        /// <summary>
        /// メールアドレスリスト
        /// </summary>
        protected List<SendMailAddressObject> _mailList = new List<SendMailAddressObject>();

        /// <summary>
        /// 所属[更新]
        /// </summary>
        /// <remarks></remarks>
        protected List<GroupObject> _UpdateGroupObject = new List<GroupObject>();

        /// <summary>
        /// 所属[全削除]
        /// </summary>
        /// <remarks></remarks>
        protected List<GroupObject> _DeleteGroupObject = new List<GroupObject>();

        /// <summary>
        /// メールアドレス[更新]
        /// </summary>
        /// <remarks></remarks>
        protected List<SendMailAddressObject> _UpdateAddressObject = new List<SendMailAddressObject>();

        #endregion "インスタンス"

        #region "メソッド"

        /// <summary>
        /// CSV取込
        /// </summary>
        /// <returns></returns>
        /// <remarks>所属情報専用CSV取込（ヘッダ有り）</remarks>
        public virtual bool InPutGroupInformation(AppendType upDateMode, int group_type, string fullPath)
        {

            //取込リストの初期化
            _csvList.Clear();
            // Both lists are rebuilt from the file; each row's Address refers to the same object
            // that is stored here, which later lets CheckItems and UpdateInfoRegist find a row's
            // mail by code and type.
            _mailList.Clear();

            //アクセスクラスの生成
            List<string[]> csvList = new List<string[]>();
            // A new reader is created on each call, and its encoding must be set before
            // InPutCsvFile runs.
            FileAccessClass objFileAccessClass = new FileAccessClass();
            objFileAccessClass.ImportCSVEncoding = DEFAULT_CSV_ENCODING;

            //CSVファイルを読み込む
            if(!objFileAccessClass.InPutCsvFile(fullPath, csvList, true))
            {

                //読込に失敗したので処理を終了する
                _MsgMoniObj.cd = 65801024;
                // On a read failure the monitor message names the item, the log code is written as
                // an error, and the method returns false with both lists left empty.
                _MsgMoniObj.word = new string[] { "所属" };
                _MsgLogObj.cd = 65704014;
                _SLC.Error(_MsgLogObj.cd);

                //終了
                return false;
            }

            //ヘッダの有無プロパティ
            bool isheadinfost = false;

            //選択した列番号を格納するプロパティ
            int codeIndex = -1;
            // Column indexes stay -1 until the header row is read; the mail index may stay -1 for
            // good, because the mail column is optional.
            int nameIndex = -1;
            int mailAddressIndex = -1;

            //ヘッダ行を考慮し、2行目から取り込みを行う。
            foreach (string[] item in csvList)
            {

                //ヘッダ行の場合チェックを行って次へ
                if (!isheadinfost)
                {
                    //2列未満の場合は処理を終了する
                    if (item.Length < 2)
                    {
                        // A header row with fewer than two cells ends the import with false; no
                        // log line is written on this path.
                        _MsgMoniObj.cd = 65704144;
                        return false;
                    }

                    //列番号を検索
                    codeIndex = Array.IndexOf(item, "コード");
                    // Array.IndexOf needs an exact match and takes the first one, so column order
                    // is free: a header "名称,コード,E-Mailアドレス" gives codeIndex 1, nameIndex 0 and
                    // mailAddressIndex 2.
                    nameIndex = Array.IndexOf(item, "名称");
                    mailAddressIndex = Array.IndexOf(item, "E-Mailアドレス");


                    // Only the code and name columns are required; a missing mail column is
                    // accepted.
                    if (codeIndex == -1 || nameIndex == -1)
                    {
                        _MsgMoniObj.cd = 65704144;
                        return false;
                    }

                    // Only the first row is treated as the header; every later row is read as
                    // data, even if it repeats the header text.
                    isheadinfost = true;
                    continue;
                }

                //列番号以上の列が存在しない場合は行をスキップ
                if (item.Length < 2 || item.Length <= codeIndex || item.Length <= nameIndex)
                {
                    // Rows too short to reach the code or name column are dropped without a
                    // message; with codeIndex 0 and nameIndex 3, a three-cell row is skipped.
                    continue;
                }

                //２行目以降のデータ
                InPutGroupInformationObject obj = new InPutGroupInformationObject();
                string strCdInfo = item[codeIndex];
                string strNameInfo = item[nameIndex];
                obj.group_type = group_type;
                obj.group_cd = strCdInfo;
                obj.group_name = strNameInfo;
                // Each row read from the file is marked as a live group; rows added later from the
                // master copy the master's flag instead.
                obj.isGroup_life = true;

                SendMailAddressObject mail = null;

                // How mail is handled depends on the mode: the delete modes give every row a mail
                // object, while the append and take-over modes create one only when the file has a
                // non-empty address.
                switch (upDateMode)
                {
                    case AppendType.PROC_UPDATE_DELETE:
                    case AppendType.PROC_REPLACE_DELETE:
                        mail = new SendMailAddressObject();
                        mail.cd_sw = (short)group_type;
                        mail.ocm_cd = strCdInfo;
                        mail.mail_address = string.Empty;
                        // In the delete modes the mail object exists whatever isUseGroupMail
                        // returns; the check only decides whether the cell value replaces the
                        // empty address.
                        if (AlcRecUtilityClass.isUseGroupMail(group_type))
                        {
                            // The mail value is read only when the row has at least three cells
                            // and reaches the mail column.
                            if (item.Length >= 3 && mailAddressIndex >= 0 && item.Length > mailAddressIndex)
                            {
                                mail.mail_address = item[mailAddressIndex];
                            }
                        }
                        break;
                    case AppendType.PROC_APPEND:
                    case AppendType.PROC_UPDATE_TAKE_OVER:
                    case AppendType.PROC_REPLACE_TAKE_OVER:
                        // A mail object is made only when the column exists, the row reaches it,
                        // the cell is not empty and group mail is in use for this type; otherwise
                        // mail stays null.
                        if (item.Length >= 3 && mailAddressIndex >= 0 && item.Length > mailAddressIndex && !string.IsNullOrEmpty(item[mailAddressIndex]) && AlcRecUtilityClass.isUseGroupMail(group_type))
                        {
                            mail = new SendMailAddressObject();
                            mail.cd_sw = (short)group_type;
                            mail.ocm_cd = strCdInfo;
                            mail.mail_address = item[mailAddressIndex];
                        }
                        break;
                }

                if (mail != null)
                {
                    _mailList.Add(mail);
                }
                // Address is assigned even when it is null, so a row without mail has no address
                // object, while _mailList keeps only the non-null ones.
                obj.Address = mail;

                //取込リストに格納
                _csvList.Add(obj);
            }

            //終了処理
            _MsgMoniObj.cd = 65801012;
            // Success is reported even when no data rows were read, for example a file with only a
            // header or no rows at all.
            _MsgMoniObj.word = new string[] { "所属" };
            _MsgLogObj.cd = 65704132;
            _SLC.Info(_MsgLogObj.cd);
            return true;
        }

        /// <summary>
        /// 所属情報チェック
        /// </summary>
        /// <param name="group_type">所属種別</param>
        /// <param name="upDateMode">取込モード</param>
        /// <returns></returns>
        /// <remarks>データ登録可否認定のみ</remarks>
        public virtual short CheckGroupInformation(int group_type, AppendType upDateMode)
        {

            // All three result lists are emptied first, so each check run starts from nothing and
            // leaves only its own results.
            _UpdateGroupObject.Clear();
            _DeleteGroupObject.Clear();
            _UpdateAddressObject.Clear();

            //取込情報をチェック
            List<InPutGroupInformationObject> targetListGroup = UpdateTarget(group_type, upDateMode);
            // Rows already marked "✕" by UpdateTarget are skipped here; every other row gets field
            // checks that can flag it as an error.
            CheckItems(targetListGroup);

            //取込情報内での重複をチェック
            CheckDuplication(targetListGroup);

            // OrderBy is stable, so rows with the same mark keep their file order; it builds a new
            // list, so _csvList itself keeps the original order.
            targetListGroup = targetListGroup.OrderBy(x => x.IsUpDateTarget).ToList();

            //取込情報内の更新対象を決める
            SetUpdateInfo(targetListGroup);

            //更新対象の取込情報の登録先を決める
            UpdateInfoRegist(group_type, targetListGroup, upDateMode);

            // 警告情報を出力するか判定するために所属コードの入った注釈の末尾に付与したCSV区切り文字を除く
            DeleteLastSpecifiedChar(targetListGroup, "｜");

            //登録対象チェック
            if (!CheckRegistration(targetListGroup))
            {

                //エラー終了
                return -1;
            }

            //取込取消確認
            if (!CheckIncludError(targetListGroup, upDateMode))
            {

                //エラー終了
                return 1;
            }
            // CheckRegistration runs before CheckIncludError, so "no targets" (-1) wins over "has
            // errors" (1); 0 means at least one target and no flagged row.
            return 0;
        }

        /// <summary>
        /// 更新対象かを決める
        /// </summary>
        /// <param name="upDateMode">取込モード</param>
        /// <returns>取込結果一覧</returns>
        /// <remarks></remarks>
        protected virtual List<InPutGroupInformationObject> UpdateTarget(int group_type, AppendType upDateMode)
        {
            // In append mode this new list is filled; in the other modes it is replaced by
            // _csvList itself, so later changes to marks and remarks are visible through CsvList.
            List<InPutGroupInformationObject> target = new List<InPutGroupInformationObject>();

            switch (upDateMode)
            {
                // Append mode cancels any row whose code already exists in the current master of
                // its type (type 1 uses the Group1 list, any other value Group2); the match uses
                // the code text as read, before CheckItems normalizes it.
                case AppendType.PROC_APPEND:
                    foreach (InPutGroupInformationObject csvItem in _csvList)
                    {
                        // Remarks are reset here, which also ensures every row reaching
                        // DeleteLastSpecifiedChar has a non-null remark.
                        csvItem.remark = string.Empty;

                        if ((csvItem.group_type == 1 ?
                            ((GlobalMasterClass_Base)GlobalData.Master).CurrentGroup1MasterDataList :
                            ((GlobalMasterClass_Base)GlobalData.Master).CurrentGroup2MasterDataList).Where(x => x.group_cd == csvItem.group_cd).Select(x => x).ToList().Count() > 0)
                        {
                            // 同じコードが存在する場合はエラー扱い
                            csvItem.IsUpDateTarget = "✕";
                            // Cancelled rows get the message plus the "｜" separator and gray
                            // cells, and are not error-flagged, so CheckIncludError does not count
                            // them.
                            _MsgMoniObj.cd = 65801124;
                            _MsgMoniObj.word = new string[] { "コード" };
                            csvItem.remark = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg + "｜";
                            csvItem.CdColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.NameColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                            csvItem.MailAddressColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                        }
                        else
                        {
                            // 同じコードが存在しない場合は処理対象
                            csvItem.IsUpDateTarget = "○";
                        }

                        target.Add(csvItem);
                    }
                    break;
                // In the update and replace modes every file row starts as a target; master groups
                // missing from the file are then appended to _csvList and so become part of the
                // returned list.
                case AppendType.PROC_UPDATE_TAKE_OVER:
                case AppendType.PROC_UPDATE_DELETE:
                case AppendType.PROC_REPLACE_TAKE_OVER:
                case AppendType.PROC_REPLACE_DELETE:
                    //すべて処理対象
                    foreach (InPutGroupInformationObject csvItem in _csvList)
                    {
                        csvItem.remark = string.Empty;
                        csvItem.IsUpDateTarget = "○";
                    }

                    // _csvListに存在しない既存登録所属を追加
                    AddDontDeleteGroup(group_type);
                    target = _csvList;
                    break;
                // NONE or any other value returns an empty list, which makes CheckRegistration
                // fail and CheckGroupInformation return -1.
                default:
                    break;
            }

            //OK
            return target;
        }

        /// <summary>
        /// For each live latest-generation master group of this type that is absent from the file
        /// and has a non-empty register list, a gray target row is appended that copies the
        /// master's values, with a remark carrying the message.
        /// </summary>
        protected virtual void AddDontDeleteGroup(int group_type)
        {
            // _csvListに存在しない既存登録所属を抽出
            foreach (GroupObject grpObj in ScrubGroupMasterList(group_type, _csvList))
            {
                if (grpObj.register.Count > 0)
                {
                    // The lookup runs against _csvList as it grows inside this loop, so a code is
                    // not appended twice.
                    if (_csvList.Find(o => o.group_type == grpObj.group_type && o.group_cd.Equals(grpObj.group_cd)) == null)
                    {
                        // CSVにないグループコード
                        InPutGroupInformationObject csvItem = new InPutGroupInformationObject();
                        csvItem.IsUpDateTarget = "○";
                        csvItem.group_type = grpObj.group_type;
                        csvItem.group_cd = grpObj.group_cd;
                        csvItem.group_name = grpObj.group_name;
                        csvItem.isGroup_life = grpObj.isGroup_life;
                        if (!string.IsNullOrEmpty(grpObj.mail_address))
                        {
                            // The address list is chosen by the group_type argument (1 or
                            // otherwise), but matched on the row's own type and code.
                            SendMailAddressObject addObj = (group_type == 1 ? ((GlobalMasterClass_Base)GlobalData.Master).SendMailAddressGroup1MasterDataList : ((GlobalMasterClass_Base)GlobalData.Master).SendMailAddressGroup2MasterDataList).Find(o => o.cd_sw == csvItem.group_type && o.ocm_cd.Equals(csvItem.group_cd));
                            _mailList.Add(addObj);
                            csvItem.Address = addObj;
                        }
                        _MsgMoniObj.cd = 96301014; //所属一覧に存在しないのでトランデータが残っています
                        csvItem.remark = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg + "｜"; //注釈
                        csvItem.CdColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                        csvItem.NameColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                        csvItem.MailAddressColorSetting = GlobalConstClass_Base.ColorSection.GRAY_350;
                        _csvList.Add(csvItem);
                    }
                }
            }
        }

        protected virtual List<GroupObject> ScrubGroupMasterList(int group_type, List<InPutGroupInformationObject> objList)
        {
            // Type 1 reads the Group1 master dictionary; any other value reads Group2.
            return ScrubGroupMasterList(group_type == 1 ? ((GlobalMasterClass_Base)GlobalData.Master).AllGroup1MasterDataDictionary : ((GlobalMasterClass_Base)GlobalData.Master).AllGroup2MasterDataDictionary, objList);
        }

        protected virtual List<GroupObject> ScrubGroupMasterList(Dictionary<string, List<GroupObject>> groupMasterDictionary, List<InPutGroupInformationObject> objList)
        {
            List<GroupObject> rsObjList = new List<GroupObject>();
            foreach (string gKey in groupMasterDictionary.Keys)
            {
                int cnt = groupMasterDictionary[gKey].Count;
                // The last entry under each key is taken as the latest generation; an empty list
                // under a key would make the index -1 and throw.
                GroupObject rsObj = groupMasterDictionary[gKey][(cnt - 1)]; // 最終世代を対象とする
                                                                            // 有効な所属
                if (rsObj.isGroup_life)
                {
                    // 取込リストに同じグループコードがない
                    if (objList.Find(o => o.group_cd.Equals(rsObj.group_cd) && o.group_type == rsObj.group_type) is null)
                    {
                        // Only groups whose latest generation is live and whose code and type are
                        // not among the given rows are returned, each as the result of Clone
                        // rather than the dictionary's own entry.
                        rsObjList.Add((GroupObject)(object)rsObj.Clone());
                    }
                }
            }
            return rsObjList;
        }

        /// <summary>
        /// 取込情報をチェックに行く関数達を呼び出す
        /// </summary>
        /// <param name="targetListGroup">取込情報</param>
        /// <remarks></remarks>
        protected virtual void CheckItems(List<InPutGroupInformationObject> targetListGroup)
        {

            //取込リストに対しチェック、取消を繰り返す
            for (int i = 0; i < targetListGroup.Count; i++)
            {
                // i is the row's position in the target list, not its position in the file; it is
                // passed to the log calls as the line, and the column numbers passed are fixed at
                // 1 and 2.
                InPutGroupInformationObject csvItem = targetListGroup[i];

                //取消の場合は処理を飛ばす
                if (csvItem.IsUpDateTarget == "✕")
                {
                    // Rows cancelled in append mode get no field checks and keep their single
                    // existing-code remark.
                    continue;
                }

                //取込情報が空ならエラーメッセージ、trueならSetErrorInfoでメッセージを注釈に入れ、着色するだけ

                //所属コード
                if (SetErrorInfo(csvItem, CheckBlank(((GroupPKObject)csvItem).group_cd, "コード", i, 1), 0))
                {
                    //桁数をチェック
                    SetErrorInfo(csvItem, CheckDigit(((GroupPKObject)csvItem).group_cd, 8, "コード", i, 1), 0);
                    // SetErrorInfo returns true only when a check passed, so the number check runs
                    // only after a non-blank code, and the zero check only after a valid number;
                    // the length check does not stop the later checks.
                    string strResult = string.Empty;

                    // 整数でない場合はエラー
                    if (SetErrorInfo(csvItem, CheckNumber(((GroupPKObject)csvItem).group_cd, out strResult, i, 1, true), 0))
                    {
                        // 登録用プロパティに整数値を格納(先頭ゼロ詰めを考慮して代入)
                        ((GroupPKObject)csvItem).group_cd = strResult.TrimEnd();
                        // The code has just been normalized, for example "00012" to "12", so the
                        // linked mail object's code is updated too; the mail lookup below and in
                        // UpdateInfoRegist depends on this match.
                        if (csvItem.Address != null)
                        {
                            // The Address object is the same one stored in _mailList, so this
                            // change is seen there as well.
                            csvItem.Address.ocm_cd = ((GroupPKObject)csvItem).group_cd;
                        }

                        // 所属コードが「0」の場合はエラー
                        SetErrorInfo(csvItem, CheckTargetCD(((GroupPKObject)csvItem).group_cd, i, 1), 0);
                    }
                }

                // 名称が空ならエラー
                if (SetErrorInfo(csvItem, CheckBlank(((GroupPKObject)csvItem).group_name, "名称", i, 2), 1))
                {
                    //桁数をチェック
                    SetErrorInfo(csvItem, CheckDigit(((GroupPKObject)csvItem).group_name, 20, "名称", i, 2), 1);
                    // The emoji check writes its warning straight into the remark without setting
                    // IsError, so a name that only had characters removed is still registrable;
                    // the name is replaced by the converted, trimmed text before the
                    // forbidden-character check.
                    string strResult = string.Empty;

                    // CheckSurrogate already ends its message with "｜", which is why it is
                    // appended directly instead of going through SetErrorInfo.
                    csvItem.remark += CheckSurrogate(((GroupPKObject)csvItem).group_name, out strResult, i, 2);
                    ((GroupPKObject)csvItem).group_name = strResult.TrimEnd();

                    // 禁則文字列入力チェック
                    SetErrorInfo(csvItem, CheckKinsokuMoji(((GroupPKObject)csvItem).group_name, i, 2), 1);
                }

                // 所属コードに対するメールアドレスを取得
                SendMailAddressObject mail = _mailList.Find(x => x.ocm_cd.Equals(((GroupPKObject)csvItem).group_cd) && x.cd_sw == ((GroupPKObject)csvItem).group_type);
                // メールアドレスが存在する場合
                if (mail != null)
                {
                    // メールアドレスが不正な場合はエラー
                    SetErrorInfo(csvItem, CheckMailAddress(mail.mail_address, i), 2);
                }
            }
        }

        /// <summary>
        /// どの場合にも共通するチェック：空欄チェック
        /// </summary>
        /// <param name="target">データ</param>
        /// <param name="digit">項目位置</param>
        /// <returns>エラーメッセージ</returns>
        /// <remarks></remarks>
        protected virtual string CheckBlank(string target, string _komoku, int line, int digit)
        {
            //宣言
            string strResult = string.Empty;

            //空欄であるかをチェック
            if (string.IsNullOrEmpty(target))
            {
                // Null and empty both count as blank; the log line records the item name, row,
                // column and the value.
                _MsgMoniObj.cd = 65801074;
                _MsgMoniObj.word = new string[] { _komoku };
                strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65704024;
                _SLC.ErrorFormat(_MsgLogObj.cd, _komoku, line.ToString(), digit.ToString(), target);
            }

            //返り値
            return strResult;
        }

        /// <summary>
        /// コードの場合にチェックするやつ達：桁数チェック
        /// </summary>
        /// <param name="target">入力データ</param>
        /// <param name="maxDigit">桁数</param>
        /// <returns>エラーメッセージ</returns>
        /// <remarks></remarks>
        protected virtual string CheckDigit(string target, int maxDigit, string _komoku, int line, int digit)
        {
            //初期値設定
            string strResult = string.Empty;

            //桁数をチェック
            if (target.Length > maxDigit)
            {
                // The message word joins the item name and limit, for example "コード:8"; length is
                // counted in characters, so "000000012" (9 characters) fails here even though it
                // parses as 12.
                string strWords = _komoku + ":" + maxDigit.ToString();
                _MsgMoniObj.cd = 65801084;
                _MsgMoniObj.word = new string[] { strWords };
                strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65704034;
                _SLC.ErrorFormat(_MsgLogObj.cd, strWords, line.ToString(), digit.ToString(), target);
            }

            //返り値
            return strResult;
        }

        /// <summary>
        /// 所属コードの場合にチェックするやつ達：整数かをチェック
        /// </summary>
        /// <param name="target">入力データ</param>
        /// <param name="resultValue">変換結果</param>
        /// <param name="line">行数</param>
        /// <param name="digit">項目数</param>
        /// <param name="isZeroPadding">ゼロ埋めを行うか否か</param>
        /// <returns>エラーメッセージ</returns>
        protected virtual string CheckNumber(string target, out string resultValue, int line, int digit, bool isZeroPadding)
        {
            //初期値設定
            string strResult = string.Empty;
            // num stays 0 when target is null or empty, so with zero padding such input returns
            // "0" and no message; CheckItems only calls this after the blank check passed.
            long num = 0L;

            //整数かどうかをチェック
            if (!string.IsNullOrEmpty(target) && !long.TryParse(target, out num))
            {
                _MsgMoniObj.cd = 65801134;
                _MsgMoniObj.word = new string[] { "コード" };
                strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                // On failure the original text is returned unchanged, and CheckItems does not
                // apply it because SetErrorInfo returns false.
                resultValue = target;
                _MsgLogObj.cd = 65704094;
                _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
            }
            else
            {
                if (isZeroPadding)
                {
                    // long.TryParse with default styles accepts a leading sign and surrounding
                    // spaces, so " 0012" becomes "12" and "-5" stays "-5"; "1,000" fails.
                    resultValue = num.ToString();
                }
                else
                {
                    resultValue = target;
                }
            }

            //返り値
            return strResult;
        }

        /// <summary>
        /// 所属コードの場合にチェックするやつ達：所属コードが0チェック
        /// </summary>
        /// <param name="target">入力データ</param>
        /// <returns>エラーメッセージ</returns>
        /// <remarks></remarks>
        protected virtual string CheckTargetCD(string target, int line, int digit)
        {

            //初期値設定
            string strResult = string.Empty;

            //所属コードが0の場合
            if (target == "0")
            {
                // Only the exact text "0" matches, but since CheckItems normalizes first, "0000"
                // also arrives here as "0".
                _MsgMoniObj.cd = 65801094;
                _MsgMoniObj.word = new string[] { "コード" };
                strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65704044;
                _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
            }

            //返り値
            return strResult;
        }

        /// <summary>
        /// 名称の場合にチェックするやつ達：綴りチェック
        /// </summary>
        /// <param name="target">入力データ</param>
        /// <returns>エラーメッセージ</returns>
        /// <remarks></remarks>
        protected virtual string CheckSurrogate(string target, out string convTarget, int line, int digit)
        {

            //初期値設定
            string strResult;

            //名称に絵文字が混じっていたら除去する
            if (ConvertUtil.isSurrogateConv(target, out convTarget))
            {
                // Returned as a warning with its own "｜" separator; convTarget is always set by
                // the utility call, whether or not anything was removed.
                _MsgMoniObj.cd = 65801113;
                strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg + "｜";
                _MsgLogObj.cd = 65704064;
                _SLC.WarnFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
            }
            else
            {
                strResult = string.Empty;
            }

            return strResult;
        }

        /// <summary>
        /// 名称の場合にチェックするやつ達：禁則文字列チェック
        /// </summary>
        /// <param name="target">入力データ</param>
        /// <returns>エラーメッセージ</returns>
        /// <remarks></remarks>
        protected virtual string CheckKinsokuMoji(string target, int line, int digit)
        {

            //初期値設定
            string strResult;

            //禁則文字列チェック
            if (AlcRecUtilityClass.CultureIsNotUseAscii(target))
            {
                // A true result from the utility counts as an error for the name column.
                _MsgMoniObj.cd = 65801054;
                _MsgMoniObj.word = new string[] { "名称" };
                strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                _MsgLogObj.cd = 65704074;
                _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString(), digit.ToString(), target);
            }
            else
            {
                strResult = string.Empty;
            }

            //返り値
            return strResult;
        }

        /// <summary>
        /// チェックするやつ達：メールアドレスチェック
        /// </summary>
        /// <param name="target"></param>
        /// <param name="line"></param>
        /// <returns>エラーメッセージ</returns>
        protected virtual string CheckMailAddress(string target, int line)
        {
            // An empty or null address is accepted with no message, so a blank mail entry from the
            // delete modes passes.
            string strResult = string.Empty;

            if (!string.IsNullOrEmpty(target))
            {
                // Addresses of 256 characters or more are rejected before parsing; 255 is the
                // longest that reaches the format check.
                if (target.Length >= 256)
                {
                    _MsgMoniObj.cd = 97103074;
                    strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                    _MsgLogObj.cd = 65704124;
                    _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString());
                }
                else
                {
                    try
                    {
                        // The System.Net.Mail.MailAddress constructor throws FormatException for
                        // text it cannot parse; only that exception is caught, and it yields the
                        // same message as the length case.
                        new MailAddress(target);
                    }
                    catch (FormatException)
                    {
                        _MsgMoniObj.cd = 97103074;
                        strResult = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;
                        _MsgLogObj.cd = 65704124;
                        _SLC.ErrorFormat(_MsgLogObj.cd, line.ToString());
                    }
                }
            }
            return strResult;
        }

        /// <summary>
        /// 取込ファイル内に重複データがないか判定
        /// </summary>
        /// <param name="listGroup">取込リスト</param>
        /// <remarks></remarks>
        protected virtual void CheckDuplication(List<InPutGroupInformationObject> listGroup)
        {
            //宣言
            List<InPutGroupInformationObject> duplicationData = new List<InPutGroupInformationObject>();

            //重複している行の抜き出し
            duplicationData = listGroup.GroupBy(y => y.group_cd).Where(y => y.Count() > 1).Select(y => y.FirstOrDefault()).ToList();

            //すでに取消となっているデータは除外
            duplicationData = duplicationData.Where(x => x.group_cd != string.Empty).Where(x => x.IsUpDateTarget == "○").ToList();

            //エラー出力
            _MsgMoniObj.cd = 65801104;
            // The message is built once and reused for every duplicated code.
            _MsgMoniObj.word = new string[] { "コード" };
            string _errMsg = MonitorMsgManageClass.ConvertMonitorMsg(_MsgMoniObj).msg;

            //エラーメッセージに追記して、対象データを着色する。
            foreach (InPutGroupInformationObject csvItem in duplicationData)
            {
                // Select is used for its side effects and ToList forces it to run; every row with
                // the code, including cancelled ones, gets the remark, a red code cell and the
                // error flag.
                listGroup.Where(x => x.group_cd == csvItem.group_cd).Select(x => x.remark = x.remark + _errMsg + "｜").ToList();
                listGroup.Where(x => x.group_cd == csvItem.group_cd).Select(x => x.CdColorSetting = GlobalConstClass_Base.ColorSection.RED_300).ToList();
                listGroup.Where(x => x.group_cd == csvItem.group_cd).Select(x => x.IsError = true).ToList();

                _MsgLogObj.cd = 65704054;
                // One log line is written per duplicated code, not per row. Codes are compared
                // after CheckItems normalized them, so "012" and "12" count as duplicates; a group
                // is skipped when its first row is cancelled or has an empty code.
                _SLC.ErrorFormat(_MsgLogObj.cd, csvItem.group_cd);
            }
        }

        /// <summary>
        /// 更新対象を決める
        /// </summary>
        protected virtual void SetUpdateInfo(List<InPutGroupInformationObject> target)
        {
            //エラーだったら×、それ以外は上書きしない（ALCへの登録要素）
            foreach (InPutGroupInformationObject csvItem in target)
            {
                // Only error rows change; target rows keep "○", including the gray rows added from
                // the master.
                if (csvItem.IsError == true)
                {
                    csvItem.IsUpDateTarget = "✕";
                }
            }
        }

        /// <summary>
        /// 更新対象の登録先を決める
        /// </summary>
        /// <param name="listCSVGroup">更新対象</param>
        protected virtual void UpdateInfoRegist(int group_type, List<InPutGroupInformationObject> listCSVGroup, AppendType upDateMode)
        {
            // Non-error rows include rows cancelled in append mode, but those always match an
            // existing group and are not added, because append mode registers new codes only.
            List<InPutGroupInformationObject> updateCSVGroup = listCSVGroup.FindAll(x => !x.IsError);
            // Type 1 uses the current Group1 master list, any other value Group2.
            List<GroupObject> updateDBGroup = group_type == 1 ? ((GlobalMasterClass_Base)GlobalData.Master).CurrentGroup1MasterDataList : ((GlobalMasterClass_Base)GlobalData.Master).CurrentGroup2MasterDataList;

            // 登録対象の取込結果のリストをもとに更新するリストを作成
            foreach (InPutGroupInformationObject csvItem in updateCSVGroup)
            {
                // 既存の所属を検索
                GroupObject res = updateDBGroup.Find(x => x.group_cd == csvItem.group_cd);

                // 該当データがあり、つまり新規でなければ更新対象として入れる
                if (!(res is null))
                {
                    // 更新モードの場合に所属名またはメールアドレスに変更があれば更新
                    if (upDateMode != AppendType.PROC_APPEND && (csvItem.group_name != res.group_name || csvItem.mail_address != res.mail_address))
                    {
                        // In the delete modes every file row already has a mail entry (possibly
                        // blank), so the else branch is reached only by rows added from the master
                        // without mail.
                        SendMailAddressObject mail = _mailList.Find(x => x.cd_sw == csvItem.group_type && x.ocm_cd.Equals(csvItem.group_cd));
                        if (mail != null)
                        {
                            // 更新対象メールアドレスに入力データ
                            _UpdateAddressObject.Add(mail);
                        }
                        else if (upDateMode == AppendType.PROC_UPDATE_TAKE_OVER || upDateMode == AppendType.PROC_REPLACE_TAKE_OVER) // 存続更新モードのときのみ
                        {
                            // 更新対象の一覧にないメールアドレス
                            if (!string.IsNullOrEmpty(res.mail_address))
                            {
                                // The take-over modes keep the master's existing address object
                                // when the file gives none; the delete modes add nothing here.
                                _UpdateAddressObject.Add(res.mail_address_object);
                            }
                        }
                        // The row object itself is added, cast to GroupObject, so the result list
                        // shares objects with _csvList.
                        _UpdateGroupObject.Add((GroupObject)csvItem);
                    }
                }
                // なければ新規登録
                else
                {
                    SendMailAddressObject mail = _mailList.Find(x => x.cd_sw == csvItem.group_type && x.ocm_cd.Equals(csvItem.group_cd));
                    if (mail != null)
                    {
                        // 更新対象メールアドレスに入力データ
                        _UpdateAddressObject.Add(mail);
                    }
                    // A code missing from the current master is registered in every mode, along
                    // with its mail entry if one exists.
                    _UpdateGroupObject.Add((GroupObject)csvItem);
                }
            }
            // 置換モードの場合にCSVにない一覧リストのアイテムを整理
            switch (upDateMode)
            {
                case AppendType.PROC_REPLACE_TAKE_OVER:
                case AppendType.PROC_REPLACE_DELETE:
                    // Master groups whose code is not among the non-error rows go to the delete
                    // list: master {1,2,3} with valid rows {2,4} gives {1,3}; a master group
                    // appended by AddDontDeleteGroup is a row, so it stays off the list.
                    _DeleteGroupObject = updateDBGroup.Where(x => !updateCSVGroup.Any(y => y.group_cd == x.group_cd)).ToList();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 指定した文字が末尾に存在した場合に削除
        /// </summary>
        /// <param name="listGroup"></param>
        protected virtual void DeleteLastSpecifiedChar(List<InPutGroupInformationObject> listGroup, string target)
        {
            // Each message is followed by "｜"; only one trailing separator is removed, so "A｜B｜"
            // becomes "A｜B".
            foreach (InPutGroupInformationObject csvItem in listGroup)
            {
                // 末尾のインデックスを取得
                int idx = ((string)csvItem.remark).Count() - 1;
                if (idx >= 0)
                {
                    // 末尾の文字列を取得して区切り文字と同じであった場合は末尾の文字を削除する
                    if (((string)csvItem.remark).Substring(idx, 1) == target)
                    {
                        csvItem.remark = ((string)csvItem.remark).Substring(0, idx);
                    }
                }
            }
        }

        /// <summary>
        /// 登録対象としたリストにゼロ件は登録対象がないと判断して中止
        /// </summary>
        /// <param name="listGroup">登録対象になりうるリスト</param>
        /// <returns></returns>
        protected virtual bool CheckRegistration(List<InPutGroupInformationObject> listGroup)
        {
            //登録対象がゼロ件なら処理を抜ける
            if (listGroup.Where(x => x.IsUpDateTarget == "○").Count() == 0)
            {
                // The monitor word is not set on this path, so it keeps whatever an earlier step
                // left.
                _MsgMoniObj.cd = 65801064;
                _MsgLogObj.cd = 65703013;
                _SLC.Warn(_MsgLogObj.cd);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 取込情報にエラーが含まれているか
        /// </summary>
        /// <param name="listGroup"></param>
        /// <returns>エラーがあったら取消のfalse、なかったらOKのtrue</returns>
        /// <remarks></remarks>
        protected virtual bool CheckIncludError(List<InPutGroupInformationObject> listGroup, AppendType upDateMode)
        {

            //初期化
            _MsgMoniObj.word = new string[] { "所属" };

            //エラー行を洗い出す
            List<InPutGroupInformationObject> dataBaseDisccrepancy = listGroup.FindAll(x => x.IsError == true);

            //エラーをチェックしてエラーなら取消
            if (dataBaseDisccrepancy != null && dataBaseDisccrepancy.Count > 0)
            {
                // Any flagged row cancels the whole import; FindAll never returns null, so the
                // count decides.
                _MsgMoniObj.cd = 65801034;
                _MsgLogObj.cd = 65703023;
                _SLC.Warn(_MsgLogObj.cd);
                return false;
            }
            else
            {
                // The success codes are the same ones InPutGroupInformation sets when a read
                // succeeds.
                _MsgMoniObj.cd = 65801012;
                _MsgLogObj.cd = 65704132;
                _SLC.Info(_MsgLogObj.cd);
                return true;
            }
        }

        /// <summary>
        /// エラーに対し着色×加えてエラーフラグを立てる
        /// </summary>
        /// <param name="csvItem">取込の情報</param>
        /// <param name="info">エラーメッセージ</param>
        /// <param name="checkItem">着色する項目</param>
        /// <remarks></remarks>
        protected virtual bool SetErrorInfo(InPutGroupInformationObject csvItem, string info, short checkItem)
        {

            //エラーだった際
            if (info != string.Empty)
            {
                // checkItem selects the cell to color: 0 code, 1 name, 2 mail address; any other
                // value only adds the remark and the flag.
                csvItem.remark += info + "｜";
                switch (checkItem)
                {
                    case 0:
                        csvItem.CdColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case 1:
                        csvItem.NameColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    case 2:
                        csvItem.MailAddressColorSetting = GlobalConstClass_Base.ColorSection.RED_300;
                        break;
                    default:
                        break;
                }
                csvItem.IsError = true;
                // false means the check failed, which lets CheckItems skip the checks that depend
                // on this one.
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion "メソッド"
    }
}
