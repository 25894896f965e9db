/*
 * Writes measurement results, or a master set of department, vehicle, office, level and staff
 * tables, into a password-protected Jet database file: ADOX creates the file and tables, and OleDb
 * data adapters insert the rows. A caller sets the folder, file name and object lists through
 * write-only properties, then calls OutputTDBFile, whose file type picks the path. The measurement
 * path creates the file only when it is absent and otherwise appends to it, while the master path
 * deletes and rebuilds it. Rows are written only for customer code "108"; other codes get tables
 * but no rows. Failures are logged and returned as false.
 */
using ADOX;
using RecCore.Global;
using RecCore.Object;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// Holds the output settings, column layouts, SQL text and object lists that every step reads.
    /// The table builders and insert helpers are virtual, so a subclass can replace a single step
    /// while keeping the sequence in MakeTDB_AlcData and MakeTDB_Master.
    /// </summary>
    public class OutputTDBFileClass_Base
    {
        #region メンバ変数

        /// <summary>
        /// Folder that holds the database file, set through OutputFolder. Path.Combine reads it for
        /// the existence and delete checks, and sConnString joins it to the file name with a
        /// backslash.
        /// </summary>
        protected string _outputFolder;

        /// <summary>
        /// File name inside _outputFolder; it is also the only argument placed into the error
        /// message when either build path fails.
        /// </summary>
        protected string _outputFileName;

        /// <summary>
        /// Rebuilt on every read from the current folder, file name and password, so the property
        /// setters must run before any catalog or OleDb connection is opened; the Jet 4.0 provider
        /// opens the target as a password-protected Access-format database.
        /// </summary>
        protected string sConnString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _outputFolder + "\\" + _outputFileName + ";Jet OLEDB:Database Password=" + _outputFilePassword + ";"; }
        }

        /// <summary>
        /// Shared by every connection string, so the file that Catalog.Create produces carries this
        /// password and each later OleDb connection presents the same one.
        /// </summary>
        protected const string _outputFilePassword = "YOUR_DB_PASSWORD";

        /// <summary>
        /// Set to true only by MakeTable_MesData when it creates a new file; nothing in this class
        /// sets it back to false, so it stays true for the rest of the instance's life once a file
        /// has been created.
        /// </summary>
        protected bool _NewCreateFlg;

        #endregion

        #region プロパティ
        /// <summary>
        /// Write-only, like the other properties here; the value is read back only when the
        /// connection string or the target path is built.
        /// </summary>
        public string OutputFolder
        {
            set { this._outputFolder = value; }
        }

        public string OutputFileName
        {
            set { this._outputFileName = value; }
        }

        /// <summary>
        /// Replaces the whole list; InsertDataToMesData makes one row per entry whose member_id is
        /// numeric.
        /// </summary>
        public List<AlcMeasureObject> OutputAlcMeasureObjList
        {
            set { this._outputAlcMeasureObjList = value; }
        }

        /// <summary>
        /// Source of the t_busyo rows, one row per group.
        /// </summary>
        public List<GroupObject> OutputGroupObjList
        {
            set { this._outputGroupObjList = value; }
        }

        /// <summary>
        /// Source of the t_meibo rows, one row per member.
        /// </summary>
        public List<MemberObject> OutputMeiboObjList
        {
            set { this._outputMeiboObjList = value; }
        }
        #endregion

        /// <summary>
        /// Logger that receives the message code and the exception when either build path fails.
        /// </summary>
        protected SystemLogClass _SLC = new SystemLogClass();
        #region メンバ変数
        /// <summary>
        /// Replaced with a new message object in each catch block; its code is what gets logged.
        /// </summary>
        protected MsgObject _msgObj = new MsgObject();
        #endregion

        #region 出力項目
        #region 測定結果
        /// <summary>
        /// Column names for the in-memory DataTable that carries measurement rows, in the same
        /// order as AlcDataSelectCommand. Only the subset named in the insert command reaches the
        /// database. "JpgFile" differs from the created column "jpgFile" only in case, and both Jet
        /// and DataTable name lookup accept that.
        /// </summary>
        protected string[] MesDataColumnList = new string[]{ "Indx",
                                                             "ID",
                                                             "ALC_Value",
                                                             "date",
                                                             "time",
                                                             "JpgFile",
                                                             "EXT1",
                                                             "EXT2",
                                                             "VAL1",
                                                             "VAL2", 
                                                             "VAL3", 
                                                             "VAL4", 
                                                             "VAL5", 
                                                             "EXT3", 
                                                             "EXT4" };
        #endregion
        #region 部署情報
        /// <summary>
        /// DataTable layout for t_busyo; InsertDataToBusyo fills only ID, Name and FLG, and the
        /// adapter sends only those three.
        /// </summary>
        protected string[] BusyoColumnList = new string[]{ "Index",  
                                                           "ID", 
                                                           "Name", 
                                                           "FLG", 
                                                           "EXT1", 
                                                           "EXT2", 
                                                           "EXT3", 
                                                           "VAL1", 
                                                           "VAL2", 
                                                           "VAL3", 
                                                           "VAL4"};
        #endregion
        #region Car情報
        /// <summary>
        /// DataTable layout for t_car; that table has no autonumber column, so ID here is a plain
        /// nullable integer.
        /// </summary>
        protected string[] CarColumnList = new string[]{ "ID",  
                                                         "CarNo", 
                                                         "PlateNo"};
        #endregion
        #region 事業所情報
        /// <summary>
        /// DataTable layout for t_crp; Index is the autonumber and is left out of the insert.
        /// </summary>
        protected string[] CrpColumnList = new string[]{ "Index",  
                                                         "ID",
                                                         "Name"};
        #endregion
        #region レベル情報
        /// <summary>
        /// DataTable layout for t_level: each row holds a lower bound, an upper bound and a level
        /// name, built from consecutive setting entries.
        /// </summary>
        protected string[] LevelColumnList = new string[]{ "MinVal",  
                                                           "MaxVal",
                                                           "Level"};
        #endregion
        #region 社員情報
        /// <summary>
        /// DataTable layout for t_meibo. Of these eighteen names the insert sends seven, so Index
        /// is generated by Jet and EXT2 to EXT6 and VAL4 to VAL8 stay null in the file.
        /// </summary>
        protected string[] MeiboColumnList = new string[]{ "Index",  
                                                           "ID",
                                                           "Name",
                                                           "FLG",
                                                           "EXT1",
                                                           "EXT2",
                                                           "EXT3",
                                                           "EXT4",
                                                           "EXT5",
                                                           "EXT6", 
                                                           "VAL1", 
                                                           "VAL2", 
                                                           "VAL3", 
                                                           "VAL4", 
                                                           "VAL5", 
                                                           "VAL6", 
                                                           "VAL7", 
                                                           "VAL8"};
        #endregion

        #region おまじない
        #region 測定結果
        /// <summary>
        /// Passed to the adapter as its select command; it names the same fifteen columns as
        /// MesDataColumnList.
        /// </summary>
        protected string AlcDataSelectCommand = "SELECT [Indx],[ID],[ALC_Value],[date],[time],[JpgFile],[EXT1],[EXT2],[VAL1],[VAL2],[VAL3],[VAL4],[VAL5],[EXT3],[EXT4] FROM t_MesData";
        /// <summary>
        /// Its eight ? marks are bound in order to the eight parameters added in
        /// CreateMesDataTableDataAdapter. Indx is filled by the autonumber, and EXT1 to EXT4, VAL4
        /// and VAL5 stay null.
        /// </summary>
        protected string AlcDataInsertCommandForLORREVEX = "INSERT INTO t_MesData ([ID],[ALC_Value],[date],[time],[JpgFile],[VAL1],[VAL2],[VAL3]) VALUES (?,?,?,?,?,?,?,?)";
        #endregion
        #region 部署情報
        protected string BusyoSelectCommand = "SELECT [Index],[ID],[Name],[FLG],[EXT1],[EXT2],[EXT3],[VAL1],[VAL2],[VAL3],[VAL4] FROM t_busyo";
        /// <summary>
        /// Three ? marks, bound in order to ID, Name and FLG; Index is generated by Jet.
        /// </summary>
        protected string BusyoInsertCommandForLORREVEX = "INSERT INTO t_busyo ([ID],[Name],[FLG]) VALUES (?,?,?)";
        #endregion
        #region Car情報
        protected string CarSelectCommand = "SELECT [ID],[CarNo],[PlateNo] FROM t_Car";
        /// <summary>
        /// Lists every column because t_car has no autonumber; the table is created as "t_car", and
        /// Jet matches table names without regard to case.
        /// </summary>
        protected string CarInsertCommandForLORREVEX = "INSERT INTO t_Car ([ID],[CarNo],[PlateNo]) VALUES (?,?,?)";
        #endregion
        #region 事業所情報
        protected string CrpSelectCommand = "SELECT [Index],[ID],[Name] FROM t_crp";
        /// <summary>
        /// Two ? marks, for ID and then Name.
        /// </summary>
        protected string CrpInsertCommandForLORREVEX = "INSERT INTO t_crp ([ID],[Name]) VALUES (?,?)";
        #endregion
        #region レベル情報
        protected string LevelSelectCommand = "SELECT [MinVal],[MaxVal],[Level] FROM t_level";
        /// <summary>
        /// Three ? marks, for MinVal, MaxVal and Level. t_level has no key or autonumber, so every
        /// row that InsertDataToLevel produces is stored as given.
        /// </summary>
        protected string LevelInsertCommandForLORREVEX = "INSERT INTO t_level ([MinVal],[MaxVal],[Level]) VALUES (?,?,?)";
        #endregion
        #region 社員情報
        protected string MeiboSelectCommand = "SELECT [Index],[ID],[Name],[FLG],[EXT1],[EXT2],[EXT3],[EXT4],[EXT5],[EXT6],[VAL1],[VAL2],[VAL3],[VAL4],[VAL5],[VAL6],[VAL7],[VAL8] FROM t_meibo";
        protected string MeiboInsertCommandForLORREVEX = "INSERT INTO t_meibo ([ID],[Name],[FLG],[EXT1],[VAL1],[VAL2],[VAL3]) VALUES (?,?,?,?,?,?,?)";
        #endregion
        #endregion
        #endregion

        #region 測定結果、社員、部署リスト
        /// <summary>
        /// Starts empty, so if the setter is never called the measurement path still creates the
        /// file and table but inserts no rows.
        /// </summary>
        protected List<AlcMeasureObject> _outputAlcMeasureObjList = new List<AlcMeasureObject>();

        protected List<GroupObject> _outputGroupObjList = new List<GroupObject>();

        protected List<MemberObject> _outputMeiboObjList = new List<MemberObject>();
        #endregion

        #region コンストラクタ
        public OutputTDBFileClass_Base()
        {

        }
        #endregion

        #region TDBファイル出力(外部から呼ばれる出力処理)
        /// <summary>
        /// Entry point: type 0 builds or extends the measurement file, type 1 rebuilds the master
        /// file, and any other value does nothing and returns true. The customer code is passed
        /// down unchanged and decides inside each insert helper whether rows are written.
        /// </summary>
        public virtual bool OutputTDBFile(int _fileType, string _customerCd)
        {
            bool _ret = true;

            switch (_fileType)
            {
                case 0:  // 測定結果TDB
                    _ret = MakeTDB_AlcData(_customerCd);
                    break;
                case 1:  // 検査者TDB
                    _ret = MakeTDB_Master(_customerCd);
                    break;
                default: break;
            }

            return _ret;
        }
        #endregion

        #region TDBファイル作成(測定結果)
        /// <summary>
        /// Creates the file and table if needed, then inserts the measurement rows. Any exception
        /// from either step is logged with the file name and reported as false, and a file created
        /// before the failure stays on disk.
        /// </summary>
        protected virtual bool MakeTDB_AlcData(string _customerCd)
        {
            bool _ret = true;

            try
            {
                // ファイル生成
                MakeTable_MesData();
                // 測定データ登録
                this.InsertDataToMesData(_customerCd);
            }
            catch (Exception e)
            {
                // The message takes the file name as its only argument, and the logger receives
                // its code together with the exception.
                _msgObj = new MsgObject(69301014, new string[] { _outputFileName });
                _SLC.DebugExceptionFormat(_msgObj.cd, e);
                _ret = false;
            }

            return _ret;
        }
        #endregion

        #region TDBファイル作成(検査者マスタ)
        /// <summary>
        /// Unlike the measurement path, this always starts from an empty file: any existing file is
        /// deleted, the catalog is created with five tables, its connection is closed, and only
        /// then are the tables filled through separate OleDb connections. A failure in one insert
        /// skips every insert after it, so the file can end up with all tables but only some of
        /// them filled.
        /// </summary>
        protected virtual bool MakeTDB_Master(string _customerCd)
        {
            bool _ret = true;

            try
            {
                // 作成対象に同名ファイルがある場合は一旦削除→新規作成
                string targetFilePath = Path.Combine(_outputFolder, _outputFileName);

                // Deleting first is needed because Catalog.Create fails when the target database
                // file already exists.
                if (File.Exists(targetFilePath))
                {
                    File.Delete(targetFilePath);
                }

                // ファイル生成
                Catalog oCatalog = new Catalog();
                // Creates the empty database file. The catalog's connection stays open for the
                // five table appends and is closed right after them, which releases the file
                // before the insert helpers open their own connections.
                oCatalog.Create(sConnString);
                // テーブル生成(部署情報)
                oCatalog.Tables.Append(MakeTable_Busyo(oCatalog));
                // テーブル生成(Car情報)
                oCatalog.Tables.Append(MakeTable_Car(oCatalog));
                // テーブル生成(事業所情報)
                oCatalog.Tables.Append(MakeTable_Crp(oCatalog));
                // テーブル生成(レベル情報)
                oCatalog.Tables.Append(MakeTable_Level(oCatalog));
                // テーブル生成(社員情報)
                oCatalog.Tables.Append(MakeTable_Meibo(oCatalog));

                ((ADODB.Connection)oCatalog.ActiveConnection).Close();

                // 部署情報登録
                this.InsertDataToBusyo(_customerCd);
                // Car情報登録
                this.InsertDataToCar(_customerCd);
                // 事業所情報登録
                this.InsertDataToCrp(_customerCd);
                // レベル情報登録
                this.InsertDataToLevel(_customerCd);
                // 社員情報登録
                this.InsertDataToMeibo(_customerCd);
            }
            catch (Exception e)
            {
                // Same message code and logging as the measurement path, so a log entry alone does
                // not show which path failed.
                _msgObj = new MsgObject(69301014, new string[] { _outputFileName});
                _SLC.DebugExceptionFormat(_msgObj.cd, e);
                _ret = false;
            }

            return _ret;
        }
        #endregion

        #region TDBファイル出力補助
        #region テーブル生成補助(測定データ)
        /// <summary>
        /// Does nothing when the file already exists, which lets repeated measurement exports
        /// append to one file. Otherwise it creates the file and a fifteen-column t_MesData table
        /// with autonumber Indx. The check looks only at the file, not at whether the file holds
        /// t_MesData.
        /// </summary>
        protected virtual void MakeTable_MesData()
        {
            Catalog oCatalog = new Catalog();

            string targetFilePath = Path.Combine(_outputFolder, _outputFileName);

            if (File.Exists(targetFilePath))
            {
                return;
            }
            else
            {
                // Set before the file is created, so the flag is already true if Catalog.Create
                // below throws.
                _NewCreateFlg = true;
            }

            // ファイル生成
            oCatalog.Create(sConnString);
            //テーブル生成
            Table oTable = new Table();
            // ParentCatalog must be set before provider-specific properties such as AutoIncrement
            // can be used; the other builders set it on each column instead of on the table.
            oTable.ParentCatalog = oCatalog;
            oTable.Name = "t_MesData";
            // オートナンバー項目生成
            Column oColumn1 = new Column();
            oColumn1.ParentCatalog = oCatalog;
            oColumn1.Type = DataTypeEnum.adInteger;
            oColumn1.Name = "Indx";
            // Makes Indx a Jet autonumber, which is why the insert command leaves it out.
            oColumn1.Properties["AutoIncrement"].Value = true;
            oTable.Columns.Append(oColumn1, DataTypeEnum.adVarWChar, 0);
            // ID番号項目生成
            Column oColumn2 = new Column();
            oColumn2.ParentCatalog = oCatalog;
            oColumn2.Type = DataTypeEnum.adInteger;
            oColumn2.Name = "ID";
            // Every column except the autonumber is created nullable, which lets the inserts send
            // only a subset of columns and leave the rest null.
            oColumn2.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn2, DataTypeEnum.adVarWChar, 0);
            // 測定値項目生成
            Column oColumn3 = new Column();
            oColumn3.ParentCatalog = oCatalog;
            // Single-precision, matching the OleDbType.Single parameter; the "-1" string written
            // for a sokutei_result of -1 converts to -1 here.
            oColumn3.Type = DataTypeEnum.adSingle;
            oColumn3.Name = "ALC_Value";
            oColumn3.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn3, DataTypeEnum.adVarWChar, 0);
            // 日付項目生成
            Column oColumn4 = new Column();
            oColumn4.ParentCatalog = oCatalog;
            // Date and time live in two separate date columns; the insert fills this one from the
            // date part of a timestamp and the next one from its time of day.
            oColumn4.Type = DataTypeEnum.adDate;
            oColumn4.Name = "date";
            oColumn4.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn4, DataTypeEnum.adVarWChar, 0);
            // 時刻項目生成
            Column oColumn5 = new Column();
            oColumn5.ParentCatalog = oCatalog;
            oColumn5.Type = DataTypeEnum.adDate;
            oColumn5.Name = "time";
            oColumn5.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn5, DataTypeEnum.adVarWChar, 0);
            // ファイル名
            Column oColumn6 = new Column();
            oColumn6.ParentCatalog = oCatalog;
            // Created as "jpgFile" while the column list and insert command say "JpgFile"; Jet
            // column names are not case-sensitive, so both refer to this column.
            oColumn6.Name = "jpgFile";
            oColumn6.Type = DataTypeEnum.adWChar;
            oColumn6.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn6, DataTypeEnum.adVarWChar, 0);
            // 備考1
            Column oColumn7 = new Column();
            oColumn7.ParentCatalog = oCatalog;
            oColumn7.Name = "EXT1";
            oColumn7.Type = DataTypeEnum.adWChar;
            oColumn7.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn7, DataTypeEnum.adVarWChar, 0);
            // 備考2
            Column oColumn8 = new Column();
            oColumn8.ParentCatalog = oCatalog;
            oColumn8.Name = "EXT2";
            oColumn8.Type = DataTypeEnum.adWChar;
            oColumn8.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn8, DataTypeEnum.adVarWChar, 0);
            // 数値1
            Column oColumn9 = new Column();
            oColumn9.ParentCatalog = oCatalog;
            oColumn9.Name = "VAL1";
            oColumn9.Type = DataTypeEnum.adInteger;
            oColumn9.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn9, DataTypeEnum.adVarWChar, 0);
            // 数値2
            Column oColumn10 = new Column();
            oColumn10.ParentCatalog = oCatalog;
            oColumn10.Name = "VAL2";
            oColumn10.Type = DataTypeEnum.adInteger;
            oColumn10.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn10, DataTypeEnum.adVarWChar, 0);
            // 数値3
            Column oColumn11 = new Column();
            oColumn11.ParentCatalog = oCatalog;
            oColumn11.Name = "VAL3";
            oColumn11.Type = DataTypeEnum.adInteger;
            oColumn11.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn11, DataTypeEnum.adVarWChar, 0);
            // 数値4
            Column oColumn12 = new Column();
            oColumn12.ParentCatalog = oCatalog;
            oColumn12.Name = "VAL4";
            oColumn12.Type = DataTypeEnum.adInteger;
            oColumn12.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn12, DataTypeEnum.adVarWChar, 0);
            // 数値5
            Column oColumn13 = new Column();
            oColumn13.ParentCatalog = oCatalog;
            oColumn13.Name = "VAL5";
            oColumn13.Type = DataTypeEnum.adInteger;
            oColumn13.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn13, DataTypeEnum.adVarWChar, 0);

            // 備考3
            Column oColumn14 = new Column();
            oColumn14.ParentCatalog = oCatalog;
            oColumn14.Name = "EXT3";
            oColumn14.Type = DataTypeEnum.adWChar;
            oColumn14.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn14, DataTypeEnum.adVarWChar, 0);

            // 備考4
            Column oColumn15 = new Column();
            oColumn15.ParentCatalog = oCatalog;
            oColumn15.Name = "EXT4";
            oColumn15.Type = DataTypeEnum.adWChar;
            oColumn15.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn15, DataTypeEnum.adVarWChar, 0);

            // The table joins the catalog only after all fifteen columns have been appended to it.
            oCatalog.Tables.Append(oTable);

            ((ADODB.Connection)oCatalog.ActiveConnection).Close();
        }
        #endregion

        #region テーブル生成補助(部署情報)
        /// <summary>
        /// Builds t_busyo and returns it without attaching it; MakeTDB_Master appends it to the
        /// catalog. Each column gets ParentCatalog individually so the AutoIncrement property on
        /// Index can be set.
        /// </summary>
        protected virtual Table MakeTable_Busyo(Catalog oCatalog)
        {
            Table oTable = new Table();
            oTable.Name = "t_busyo";

            // オートナンバー項目生成
            Column oColumn1 = new Column();
            oColumn1.ParentCatalog = oCatalog;
            oColumn1.Type = DataTypeEnum.adInteger;
            oColumn1.Name = "Index";
            oColumn1.Properties["AutoIncrement"].Value = true;
            oTable.Columns.Append(oColumn1, DataTypeEnum.adVarWChar, 0);
            // ID番号項目生成
            Column oColumn2 = new Column();
            oColumn2.ParentCatalog = oCatalog;
            oColumn2.Type = DataTypeEnum.adInteger;
            oColumn2.Name = "ID";
            oColumn2.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn2, DataTypeEnum.adVarWChar, 0);
            // 名称項目生成
            Column oColumn3 = new Column();
            oColumn3.ParentCatalog = oCatalog;
            oColumn3.Name = "Name"; // 日本語項目名
            oColumn3.Type = DataTypeEnum.adWChar;
            oColumn3.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn3, DataTypeEnum.adVarWChar, 0);
            // flg項目生成
            Column oColumn4 = new Column();
            oColumn4.ParentCatalog = oCatalog;
            oColumn4.Type = DataTypeEnum.adInteger;
            oColumn4.Name = "FLG";
            oColumn4.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn4, DataTypeEnum.adVarWChar, 0);
            // 備考1
            Column oColumn5 = new Column();
            oColumn5.ParentCatalog = oCatalog;
            oColumn5.Name = "EXT1";
            oColumn5.Type = DataTypeEnum.adWChar;
            oColumn5.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn5, DataTypeEnum.adVarWChar, 0);
            // 備考2
            Column oColumn6 = new Column();
            oColumn6.ParentCatalog = oCatalog;
            oColumn6.Name = "EXT2";
            oColumn6.Type = DataTypeEnum.adWChar;
            oColumn6.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn6, DataTypeEnum.adVarWChar, 0);
            // 備考3
            Column oColumn7 = new Column();
            oColumn7.ParentCatalog = oCatalog;
            oColumn7.Name = "EXT3";
            oColumn7.Type = DataTypeEnum.adWChar;
            oColumn7.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn7, DataTypeEnum.adVarWChar, 0);
            // 数値1
            Column oColumn8 = new Column();
            oColumn8.ParentCatalog = oCatalog;
            oColumn8.Name = "VAL1";
            oColumn8.Type = DataTypeEnum.adInteger;
            oColumn8.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn8, DataTypeEnum.adVarWChar, 0);
            // 数値2
            Column oColumn9 = new Column();
            oColumn9.ParentCatalog = oCatalog;
            oColumn9.Name = "VAL2";
            oColumn9.Type = DataTypeEnum.adInteger;
            oColumn9.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn9, DataTypeEnum.adVarWChar, 0);
            // 数値3
            Column oColumn10 = new Column();
            oColumn10.ParentCatalog = oCatalog;
            oColumn10.Name = "VAL3";
            oColumn10.Type = DataTypeEnum.adInteger;
            oColumn10.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn10, DataTypeEnum.adVarWChar, 0);
            // 数値4
            Column oColumn11 = new Column();
            oColumn11.ParentCatalog = oCatalog;
            oColumn11.Name = "VAL4";
            oColumn11.Type = DataTypeEnum.adInteger;
            oColumn11.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn11, DataTypeEnum.adVarWChar, 0);

            return oTable;
        }
        #endregion

        #region テーブル生成補助(Car情報)
        /// <summary>
        /// Builds t_car with three nullable columns and no autonumber or key; the master path
        /// creates it, but InsertDataToCar writes nothing into it.
        /// </summary>
        protected virtual Table MakeTable_Car(Catalog oCatalog)
        {
            Table oTable = new Table();
            oTable.Name = "t_car";

            // ID番号項目生成
            Column oColumn1 = new Column();
            oColumn1.ParentCatalog = oCatalog;
            oColumn1.Type = DataTypeEnum.adInteger;
            oColumn1.Name = "ID";
            oColumn1.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn1, DataTypeEnum.adVarWChar, 0);
            // 車番号項目生成
            Column oColumn2 = new Column();
            oColumn2.ParentCatalog = oCatalog;
            oColumn2.Type = DataTypeEnum.adInteger;
            oColumn2.Name = "CarNo";
            oColumn2.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn2, DataTypeEnum.adVarWChar, 0);
            // 車番項目生成
            Column oColumn3 = new Column();
            oColumn3.ParentCatalog = oCatalog;
            oColumn3.Name = "PlateNo"; // 日本語項目名
            oColumn3.Type = DataTypeEnum.adWChar;
            oColumn3.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn3, DataTypeEnum.adVarWChar, 0);

            return oTable;
        }
        #endregion

        #region テーブル生成補助(事業所情報)
        /// <summary>
        /// Builds t_crp with an autonumber Index, a numeric ID and a text Name; the table is later
        /// filled with the single office row from the settings.
        /// </summary>
        protected virtual Table MakeTable_Crp(Catalog oCatalog)
        {
            Table oTable = new Table();
            oTable.Name = "t_crp";

            // オートナンバー項目生成
            Column oColumn1 = new Column();
            oColumn1.ParentCatalog = oCatalog;
            oColumn1.Type = DataTypeEnum.adInteger;
            oColumn1.Name = "Index";
            oColumn1.Properties["AutoIncrement"].Value = true;
            oTable.Columns.Append(oColumn1, DataTypeEnum.adVarWChar, 0);
            // ID番号項目生成
            Column oColumn2 = new Column();
            oColumn2.ParentCatalog = oCatalog;
            oColumn2.Type = DataTypeEnum.adInteger;
            oColumn2.Name = "ID";
            oColumn2.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn2, DataTypeEnum.adVarWChar, 0);
            // 名称項目生成
            Column oColumn3 = new Column();
            oColumn3.ParentCatalog = oCatalog;
            oColumn3.Name = "Name"; // 日本語項目名
            oColumn3.Type = DataTypeEnum.adWChar;
            oColumn3.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn3, DataTypeEnum.adVarWChar, 0);

            return oTable;
        }
        #endregion

        #region テーブル生成補助(レベル情報)
        /// <summary>
        /// Builds t_level with double-precision bounds, so fractional thresholds keep their
        /// decimals, and a text level name.
        /// </summary>
        protected virtual Table MakeTable_Level(Catalog oCatalog)
        {
            Table oTable = new Table();
            oTable.Name = "t_level";

            // 下限値項目生成
            Column oColumn1 = new Column();
            oColumn1.ParentCatalog = oCatalog;
            oColumn1.Type = DataTypeEnum.adDouble;
            oColumn1.Name = "MinVal";
            oColumn1.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn1, DataTypeEnum.adVarWChar, 0);
            // 上限値項目生成
            Column oColumn2 = new Column();
            oColumn2.ParentCatalog = oCatalog;
            oColumn2.Type = DataTypeEnum.adDouble;
            oColumn2.Name = "MaxVal";
            oColumn2.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn2, DataTypeEnum.adVarWChar, 0);
            // レベル項目生成
            Column oColumn3 = new Column();
            oColumn3.ParentCatalog = oCatalog;
            oColumn3.Name = "Level"; // 日本語項目名
            oColumn3.Type = DataTypeEnum.adWChar;
            oColumn3.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn3, DataTypeEnum.adVarWChar, 0);

            return oTable;
        }
        #endregion

        #region テーブル生成補助(社員情報)
        /// <summary>
        /// Builds t_meibo with an autonumber Index followed by seventeen nullable columns in the
        /// order of MeiboColumnList.
        /// </summary>
        protected virtual Table MakeTable_Meibo(Catalog oCatalog)
        {
            Table oTable = new Table();
            oTable.Name = "t_meibo";

            // オートナンバー項目生成
            Column oColumn1 = new Column();
            oColumn1.ParentCatalog = oCatalog;
            oColumn1.Type = DataTypeEnum.adInteger;
            oColumn1.Name = "Index";
            oColumn1.Properties["AutoIncrement"].Value = true;
            oTable.Columns.Append(oColumn1, DataTypeEnum.adVarWChar, 0);
            // ID番号項目生成
            Column oColumn2 = new Column();
            oColumn2.ParentCatalog = oCatalog;
            oColumn2.Type = DataTypeEnum.adInteger;
            oColumn2.Name = "ID";
            oColumn2.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn2, DataTypeEnum.adVarWChar, 0);
            // 名称項目生成
            Column oColumn3 = new Column();
            oColumn3.ParentCatalog = oCatalog;
            oColumn3.Name = "Name"; // 日本語項目名
            oColumn3.Type = DataTypeEnum.adWChar;
            oColumn3.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn3, DataTypeEnum.adVarWChar, 0);
            // flg項目生成
            Column oColumn4 = new Column();
            oColumn4.ParentCatalog = oCatalog;
            oColumn4.Type = DataTypeEnum.adInteger;
            oColumn4.Name = "FLG";
            oColumn4.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn4, DataTypeEnum.adVarWChar, 0);
            // 備考1
            Column oColumn5 = new Column();
            oColumn5.ParentCatalog = oCatalog;
            oColumn5.Name = "EXT1";
            oColumn5.Type = DataTypeEnum.adWChar;
            oColumn5.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn5, DataTypeEnum.adVarWChar, 0);
            // 備考2
            Column oColumn6 = new Column();
            oColumn6.ParentCatalog = oCatalog;
            oColumn6.Name = "EXT2";
            oColumn6.Type = DataTypeEnum.adWChar;
            oColumn6.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn6, DataTypeEnum.adVarWChar, 0);
            // 備考3
            Column oColumn7 = new Column();
            oColumn7.ParentCatalog = oCatalog;
            oColumn7.Name = "EXT3";
            oColumn7.Type = DataTypeEnum.adWChar;
            oColumn7.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn7, DataTypeEnum.adVarWChar, 0);
            // 備考4
            Column oColumn8 = new Column();
            oColumn8.ParentCatalog = oCatalog;
            oColumn8.Name = "EXT4";
            oColumn8.Type = DataTypeEnum.adWChar;
            oColumn8.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn8, DataTypeEnum.adVarWChar, 0);
            // 備考5
            Column oColumn9 = new Column();
            oColumn9.ParentCatalog = oCatalog;
            oColumn9.Name = "EXT5";
            oColumn9.Type = DataTypeEnum.adWChar;
            oColumn9.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn9, DataTypeEnum.adVarWChar, 0);
            // 備考6
            Column oColumn10 = new Column();
            oColumn10.ParentCatalog = oCatalog;
            oColumn10.Name = "EXT6";
            oColumn10.Type = DataTypeEnum.adWChar;
            oColumn10.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn10, DataTypeEnum.adVarWChar, 0);
            // 数値1
            Column oColumn11 = new Column();
            oColumn11.ParentCatalog = oCatalog;
            oColumn11.Name = "VAL1";
            oColumn11.Type = DataTypeEnum.adInteger;
            oColumn11.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn11, DataTypeEnum.adVarWChar, 0);
            // 数値2
            Column oColumn12 = new Column();
            oColumn12.ParentCatalog = oCatalog;
            oColumn12.Name = "VAL2";
            oColumn12.Type = DataTypeEnum.adInteger;
            oColumn12.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn12, DataTypeEnum.adVarWChar, 0);
            // 数値3
            Column oColumn13 = new Column();
            oColumn13.ParentCatalog = oCatalog;
            oColumn13.Name = "VAL3";
            oColumn13.Type = DataTypeEnum.adInteger;
            oColumn13.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn13, DataTypeEnum.adVarWChar, 0);
            // 数値4
            Column oColumn14 = new Column();
            oColumn14.ParentCatalog = oCatalog;
            oColumn14.Name = "VAL4";
            oColumn14.Type = DataTypeEnum.adInteger;
            oColumn14.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn14, DataTypeEnum.adVarWChar, 0);
            // 数値5
            Column oColumn15 = new Column();
            oColumn15.ParentCatalog = oCatalog;
            oColumn15.Name = "VAL5";
            oColumn15.Type = DataTypeEnum.adInteger;
            oColumn15.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn15, DataTypeEnum.adVarWChar, 0);
            // 数値6
            Column oColumn16 = new Column();
            oColumn16.ParentCatalog = oCatalog;
            oColumn16.Name = "VAL6";
            oColumn16.Type = DataTypeEnum.adInteger;
            oColumn16.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn16, DataTypeEnum.adVarWChar, 0);
            // 数値7
            Column oColumn17 = new Column();
            oColumn17.ParentCatalog = oCatalog;
            oColumn17.Name = "VAL7";
            oColumn17.Type = DataTypeEnum.adInteger;
            oColumn17.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn17, DataTypeEnum.adVarWChar, 0);
            // 数値8
            Column oColumn18 = new Column();
            oColumn18.ParentCatalog = oCatalog;
            oColumn18.Name = "VAL8";
            oColumn18.Type = DataTypeEnum.adInteger;
            oColumn18.Attributes = ColumnAttributesEnum.adColNullable;
            oTable.Columns.Append(oColumn18, DataTypeEnum.adVarWChar, 0);

            return oTable;
        }
        #endregion

        #region テーブルにデータを挿入補助(測定データ)
        /// <summary>
        /// Builds one DataTable row per measurement whose member_id parses as an integer and
        /// inserts them all with one adapter update. Measurements with a non-numeric member_id are
        /// skipped without a log entry, and nothing happens for any customer code other than "108".
        /// </summary>
        protected virtual void InsertDataToMesData(string _customerCd)
        {
            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                DataTable _dt = new DataTable();
                // Columns created from a name alone default to the string type, so the numbers
                // assigned below are held as text and turned back into numbers by the typed insert
                // parameters during the update.
                _dt.Columns.AddRange(MesDataColumnList.Select(n => { return new System.Data.DataColumn(n); }).ToArray());
                // Only date and time get real types, DateTime and TimeSpan, so they reach the
                // DBDate and DBTime parameters as date values rather than as text.
                _dt.Columns["date"].DataType = Type.GetType("System.DateTime");
                _dt.Columns["time"].DataType = Type.GetType("System.TimeSpan");

                // ToList iterates over a copy, so the stored list itself is not touched.
                _outputAlcMeasureObjList.ToList().ForEach(x =>
                {
                    int _id;
                    if (int.TryParse(x.member_id, out _id))
                    {
                        DataRow _Row = _dt.NewRow();
                        _Row["ID"] = _id;
                        // A result of exactly -1 is written as the string "-1". Any other value
                        // goes through a string round trip to a double: a result of 0.15 becomes
                        // 0.15 and is then sent as a Single.
                        if (x.sokutei_result == -1)
                        {
                            _Row["ALC_Value"] = "-1";
                        }
                        else
                        {
                            _Row["ALC_Value"] = double.Parse(x.sokutei_result.ToString());
                        }
                        // One timestamp fills both columns: a reading taken at 08:30 puts its date
                        // part, with midnight as the time, into date and 08:30:00 into time.
                        _Row["date"] = x.sokutei_dateTime.Date;
                        _Row["time"] = x.sokutei_dateTime.TimeOfDay;
                        // The indexer resolves "jpgFile" to the "JpgFile" column because DataTable
                        // column lookup ignores case when only one column matches.
                        _Row["jpgFile"] = x.sokutei_picFileName;
                        // VAL1 to VAL3 take sokutei_licLimitDays, kinmu_kubun and car_no; VAL4 and
                        // VAL5 stay null because the insert command does not list them.
                        _Row["VAL1"] = x.sokutei_licLimitDays;
                        _Row["VAL2"] = x.kinmu_kubun;
                        _Row["VAL3"] = x.car_no;
                        _dt.Rows.Add(_Row);
                    }
                });

                //テーブル出力
                using (OleDbConnection cn = new OleDbConnection(sConnString))
                {
                    // The insert command runs on the connection opened here; the using block
                    // closes it after Update, which releases the file before the next step.
                    cn.Open();
                    OleDbDataAdapter da = CreateMesDataTableDataAdapter(_customerCd, AlcDataSelectCommand, cn);
                    // Every row is in the Added state, so Update runs InsertCommand once per row.
                    da.Update(_dt);
                }
            }
        }
        #endregion

        #region テーブルにデータを挿入補助(部署情報)
        /// <summary>
        /// Writes one t_busyo row per group for customer code "108". Unlike the measurement path, a
        /// non-numeric group_cd makes int.Parse throw, which stops the rest of the master build.
        /// </summary>
        protected virtual void InsertDataToBusyo(string _customerCd)
        {
            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                System.Data.DataTable _dt = new DataTable();
                _dt.Columns.AddRange(BusyoColumnList.Select(n => { return new System.Data.DataColumn(n); }).ToArray());


                _outputGroupObjList.ForEach(x =>
                {
                    DataRow _Row = _dt.NewRow();
                    // group_cd is turned into text and parsed, so a code of "012" is stored as 12.
                    _Row["ID"] = int.Parse(x.group_cd.ToString());
                    _Row["Name"] = x.group_name.ToString();
                    // FLG is the inverse of the flag: isGroup_life true gives 0 and false gives 1.
                    _Row["FLG"] = x.isGroup_life ? 0 : 1;
                    _dt.Rows.Add(_Row);
                });

                //テーブル出力
                using (OleDbConnection cn = new OleDbConnection(sConnString))
                {
                    cn.Open();
                    OleDbDataAdapter da = CreateBusyoTableDataAdapter(_customerCd, BusyoSelectCommand, cn);
                    da.Update(_dt);
                }
            }
        }
        #endregion  

        #region テーブルにデータを挿入補助(Car情報)
        /// <summary>
        /// The body holds only an empty branch, so t_car is left with no rows for every customer
        /// code.
        /// </summary>
        protected virtual void InsertDataToCar(string _customerCd)
        {
            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                //Carの情報はないので、何もしない
            }
        }
        #endregion

        #region テーブルにデータを挿入補助(事業所情報)
        /// <summary>
        /// Inserts exactly one t_crp row, built from the office code and office name in the print
        /// settings rather than from any of the object lists.
        /// </summary>
        protected virtual void InsertDataToCrp(string _customerCd)
        {
            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                DataTable _dt = new DataTable();
                _dt.Columns.AddRange(CrpColumnList.Select(n => { return new System.Data.DataColumn(n); }).ToArray());

                DataRow _Row = _dt.NewRow();

                // An empty or null office code leaves ID unset, so the row is stored with a null
                // ID. A non-empty code that isn't numeric makes int.Parse throw and stops the
                // master build before levels and members are written; a code of "007" is stored as
                // 7.
                if (!string.IsNullOrEmpty(GlobalData.Setting.PrintSerction.officeCode))
                {
                    _Row["ID"] = int.Parse(GlobalData.Setting.PrintSerction.officeCode);
                }
                _Row["Name"] = GlobalData.Setting.PrintSerction.officeName.ToString();
                _dt.Rows.Add(_Row);

                //テーブル出力
                using (OleDbConnection cn = new OleDbConnection(sConnString))
                {
                    cn.Open();
                    OleDbDataAdapter da = CreateCrpTableDataAdapter(_customerCd, CrpSelectCommand, cn);
                    da.Update(_dt);
                }
            }
        }
        #endregion

        #region テーブルにデータを挿入補助(レベル情報)
        /// <summary>
        /// Turns the ordered decision-level list from the monitor settings into ranges: each
        /// entry's value is the lower bound and the next entry's value is the upper bound. Values
        /// 0, 0.15 and 0.25 give the rows (0, 0.15), (0.15, 0.25) and (0.25, 0), because the last
        /// entry has no next value. An empty list yields no rows.
        /// </summary>
        protected virtual void InsertDataToLevel(string _customerCd)
        {
            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                DataTable _dt = new DataTable();
                _dt.Columns.AddRange(LevelColumnList.Select(n => { return new System.Data.DataColumn(n); }).ToArray());

                for (int i = 0; i < GlobalData.SettingObj.MonitorSection.decisionLvList.Count; i++)
                {
                    DataRow _Row = _dt.NewRow();
                    double d;
                    // A value that does not parse as a double becomes 0 instead of failing the
                    // export.
                    if (double.TryParse(GlobalData.SettingObj.MonitorSection.decisionLvList[i].dataValue.ToString(), out d))
                    {
                        _Row["MinVal"] = d;
                    }
                    else
                    {
                        _Row["MinVal"] = 0;
                    }

                    // The check on i + 1 keeps the lookahead inside the list, so the last entry
                    // always gets a MaxVal of 0.
                    if (i + 1 < GlobalData.SettingObj.MonitorSection.decisionLvList.Count)
                    {
                        if (double.TryParse(GlobalData.SettingObj.MonitorSection.decisionLvList[i + 1].dataValue.ToString(), out d))
                        {
                            _Row["MaxVal"] = d;
                        }
                        else
                        {
                            _Row["MaxVal"] = 0;
                        }
                    }
                    else
                    {
                        _Row["MaxVal"] = 0;
                    }

                    // Level holds the entry's name field exactly as stored in the settings.
                    _Row["Level"] = GlobalData.SettingObj.MonitorSection.decisionLvList[i].name;
                    _dt.Rows.Add(_Row);
                }

                //テーブル出力
                using (OleDbConnection cn = new OleDbConnection(sConnString))
                {
                    cn.Open();
                    OleDbDataAdapter da = CreateLevelTableDataAdapter(_customerCd, LevelSelectCommand, cn);
                    da.Update(_dt);
                }
            }
        }
        #endregion

        #region テーブルにデータを挿入補助(社員情報)
        /// <summary>
        /// Writes one t_meibo row per member for customer code "108". Unlike the measurement path,
        /// a member whose member_id is not numeric is still written, with ID 0, and group1_cd is
        /// handled the same way for VAL3.
        /// </summary>
        protected virtual void InsertDataToMeibo(string _customerCd)
        {
            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                DataTable _dt = new DataTable();
                _dt.Columns.AddRange(MeiboColumnList.Select(n => { return new System.Data.DataColumn(n); }).ToArray());

                _outputMeiboObjList.ForEach(x =>
                {
                    DataRow _Row = _dt.NewRow();

                    int d;
                    // TryParse also returns false for null or empty strings, so those give ID 0 as
                    // well.
                    if (int.TryParse(x.member_id, out d))
                    {
                        _Row["ID"] = d;
                    }
                    else
                    {
                        _Row["ID"] = 0;
                    }


                    _Row["Name"] = x.member_name.ToString();
                    // Same inversion as in t_busyo: isMenber_life true gives FLG 0 and false gives
                    // 1.
                    _Row["FLG"] = x.isMenber_life ? 0 : 1;
                    _Row["EXT1"] = x.lic_no_str;
                    // Stores lic_limDate as an OLE Automation date, a day count held in a double,
                    // in the integer VAL1 column through an Integer parameter.
                    _Row["VAL1"] = x.lic_limDate.ToOADate();
                    // The member's val1 goes into VAL2, not VAL1, because VAL1 already holds the
                    // converted lic_limDate.
                    _Row["VAL2"] = x.val1;
                    if (int.TryParse(x.group1_cd, out d))
                    {
                        _Row["VAL3"] = d;
                    }
                    else
                    {
                        _Row["VAL3"] = 0;
                    }

                    _dt.Rows.Add(_Row);
                });

                //テーブル出力
                using (OleDbConnection cn = new OleDbConnection(sConnString))
                {
                    cn.Open();
                    OleDbDataAdapter da = CreateMeiboTableDataAdapter(_customerCd, MeiboSelectCommand, cn);
                    da.Update(_dt);
                }
            }
        }
        #endregion

        #region OleDbDataAdapter作成補助関数
        /// <summary>
        /// Builds an adapter on the given connection. For customer code "108" it adds an insert
        /// command whose eight parameters are each mapped by their last argument to the DataTable
        /// column of the same name. OleDb binds the ? marks by position, so the order of these Add
        /// calls must follow AlcDataInsertCommandForLORREVEX. For any other code the adapter has no
        /// insert command.
        /// </summary>
        protected OleDbDataAdapter CreateMesDataTableDataAdapter(string _customerCd, string selectCommand, OleDbConnection connection)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(selectCommand, connection);

            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                da.InsertCommand = new OleDbCommand(AlcDataInsertCommandForLORREVEX);
                // The command has to use the adapter's connection, which the caller has already
                // opened.
                da.InsertCommand.Connection = connection;
                da.InsertCommand.Parameters.Add("@ID", OleDbType.Integer, 16, "ID");
                da.InsertCommand.Parameters.Add("@ALC_Value", OleDbType.Single, 16, "ALC_Value");
                // DBDate and DBTime match the DateTime and TimeSpan types given to the date and
                // time DataTable columns.
                da.InsertCommand.Parameters.Add("@date", OleDbType.DBDate, 16, "date");
                da.InsertCommand.Parameters.Add("@time", OleDbType.DBTime, 16, "time");
                da.InsertCommand.Parameters.Add("@JpgFile", OleDbType.WChar, 255, "JpgFile");
                da.InsertCommand.Parameters.Add("@VAL1", OleDbType.Integer, 16, "VAL1");
                da.InsertCommand.Parameters.Add("@VAL2", OleDbType.Integer, 16, "VAL2");
                da.InsertCommand.Parameters.Add("@VAL3", OleDbType.Integer, 16, "VAL3");
            }

            return da;
        }

        /// <summary>
        /// Three positional parameters, in the order ID, Name, FLG, matching the ? marks of
        /// BusyoInsertCommandForLORREVEX.
        /// </summary>
        protected OleDbDataAdapter CreateBusyoTableDataAdapter(string _customerCd, string selectCommand, OleDbConnection connection)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(selectCommand, connection);

            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                da.InsertCommand = new OleDbCommand(BusyoInsertCommandForLORREVEX);
                da.InsertCommand.Connection = connection;
                da.InsertCommand.Parameters.Add("@ID", OleDbType.Integer, 16, "ID");
                da.InsertCommand.Parameters.Add("@Name", OleDbType.WChar, 255, "Name");
                da.InsertCommand.Parameters.Add("@FLG", OleDbType.Integer, 16, "FLG");
            }

            return da;
        }

        /// <summary>
        /// Same pattern for t_car, with three parameters mapped to the ID, CarNo and PlateNo
        /// DataTable columns.
        /// </summary>
        protected OleDbDataAdapter CreateCarTableDataAdapter(string _customerCd, string selectCommand, OleDbConnection connection)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(selectCommand, connection);

            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                da.InsertCommand = new OleDbCommand(CarInsertCommandForLORREVEX);
                da.InsertCommand.Connection = connection;
                da.InsertCommand.Parameters.Add("@ID", OleDbType.Integer, 16, "ID");
                // Parameter order must follow the ? marks in CarInsertCommandForLORREVEX.
                da.InsertCommand.Parameters.Add("@CarNo", OleDbType.Integer, 255, "CarNo");
                da.InsertCommand.Parameters.Add("@PlateNo", OleDbType.WChar, 16, "PlateNo");
            }

            return da;
        }

        /// <summary>
        /// Two positional parameters, ID then Name; a row whose ID was never set sends DBNull,
        /// which the nullable ID column accepts.
        /// </summary>
        protected OleDbDataAdapter CreateCrpTableDataAdapter(string _customerCd, string selectCommand, OleDbConnection connection)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(selectCommand, connection);

            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                da.InsertCommand = new OleDbCommand(CrpInsertCommandForLORREVEX);
                da.InsertCommand.Connection = connection;
                da.InsertCommand.Parameters.Add("@ID", OleDbType.Integer, 16, "ID");
                da.InsertCommand.Parameters.Add("@Name", OleDbType.WChar, 255, "Name");
            }

            return da;
        }

        /// <summary>
        /// MinVal and MaxVal go out as Double, matching the adDouble columns, so fractional bounds
        /// such as 0.15 keep their decimals.
        /// </summary>
        protected OleDbDataAdapter CreateLevelTableDataAdapter(string _customerCd, string selectCommand, OleDbConnection connection)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(selectCommand, connection);

            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                da.InsertCommand = new OleDbCommand(LevelInsertCommandForLORREVEX);
                da.InsertCommand.Connection = connection;
                da.InsertCommand.Parameters.Add("@MinVal", OleDbType.Double, 16, "MinVal");
                da.InsertCommand.Parameters.Add("@MaxVal", OleDbType.Double, 16, "MaxVal");
                da.InsertCommand.Parameters.Add("@Level", OleDbType.WChar, 255, "Level");
            }

            return da;
        }

        /// <summary>
        /// Binds only the seven columns that InsertDataToMeibo fills; the other DataTable columns
        /// are never set and are not sent.
        /// </summary>
        protected OleDbDataAdapter CreateMeiboTableDataAdapter(string _customerCd, string selectCommand, OleDbConnection connection)
        {
            OleDbDataAdapter da = new OleDbDataAdapter(selectCommand, connection);

            // 開発番号[108] ⇒ LORREVEX
            if (_customerCd == "108")
            {
                da.InsertCommand = new OleDbCommand(MeiboInsertCommandForLORREVEX);
                da.InsertCommand.Connection = connection;
                // These seven parameters match the seven ? marks in MeiboInsertCommandForLORREVEX,
                // in order.
                da.InsertCommand.Parameters.Add("@ID", OleDbType.Integer, 16, "ID");
                da.InsertCommand.Parameters.Add("@Name", OleDbType.WChar, 255, "Name");
                da.InsertCommand.Parameters.Add("@FLG", OleDbType.Integer, 16, "FLG");
                da.InsertCommand.Parameters.Add("@EXT1", OleDbType.WChar, 255, "EXT1");
                da.InsertCommand.Parameters.Add("@VAL1", OleDbType.Integer, 16, "VAL1");
                da.InsertCommand.Parameters.Add("@VAL2", OleDbType.Integer, 16, "VAL2");
                da.InsertCommand.Parameters.Add("@VAL3", OleDbType.Integer, 16, "VAL3");
            }

            return da;
        }
        #endregion
        #endregion
    }
}
