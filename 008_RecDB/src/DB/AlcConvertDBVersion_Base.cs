/*
 * Upgrades the schemas of three database files, Master1, Master2 and Data1, to fixed target
 * versions, and moves data out of a legacy source file when one sits beside the main file.
 * ConvertVersion sets _db_engine_convert_to and then calls ConvertDataBase once for each database.
 * ConvertDataBase reads the stored version and then takes one of four paths: it returns, runs the
 * Data1 4-to-5 step, upgrades the file in place, or, for an Access destination, copies the base
 * file to .tmp, upgrades the source, copies every table across and copies the .tmp back over the
 * main file. Per-version SQL lives in _dicConvertSQL, and every step writes its version number.
 * The inherited _db_engine and data source paths are shared state, so the order of engine switches
 * and SetupDataBaseFile calls matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using VeltaRel.Global;
using RecCore.Global;
using RecCore.Object;
using RecDB.DB;
using RecDB.Object;
using RecDB.SubForm;
using TDUtil.DB;

namespace RecDB.DB
{
    /// <summary>
    /// 外部呼出し用クラス(ベース)
    /// </summary>
    public class AlcConvertDBVersion_Base : DBControl
    {
        #region メンバー変数

        /// <summary>Log4netモニタ番号</summary>
        protected const int _monitorNo = 10;

        /// <summary>ACCESSデータ変換時の読み込みレコード数上限</summary>
        protected const int _rows_read_max = 1000;

        /// <summary>MsgObj</summary>
        protected MsgObject _msgObj = new MsgObject();

        /// <summary>DBEngineタイプ(マスタデータベース接続＿1)</summary>
        protected DBCommon.DBEngineType _db_engine_master1 = DBCommon.DBEngineType.DB_ENGINE_SQLITE;
        /// <summary>DBEngineタイプ(マスタデータベース接続＿2)</summary>
        protected DBCommon.DBEngineType _db_engine_master2 = DBCommon.DBEngineType.DB_ENGINE_SQLITE;
        /// <summary>DBEngineタイプ(測定値データベース接続＿1)</summary>
        protected DBCommon.DBEngineType _db_engine_data1 = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;

        /// <summary>データ変換先</summary>
        protected DBCommon.DBEngineType _db_engine_convert_to;
        /// <summary>データ変換元</summary>
        protected DBCommon.DBEngineType _db_engine_convert_from = DBCommon.DBEngineType.DB_ENGINE_SQLITE;

        /// <summary>ACCESS取得時キーとなる値</summary>
        protected List<Hashtable> pointParameters;

        #region マスタデータベース1

        /// <summary>DBEngineタイプ(マスタデータベース接続＿1)</summary>
        public virtual DBCommon.DBEngineType DBEngineMaster1
        {
            // Write-only. The value is read only when ConvertVersion copies it into
            // _db_engine_convert_to before converting Master1, so it must be set before that call.
            // Without it the field keeps its SQLite default.
            set { _db_engine_master1 = value; }
        }

        #endregion

        #region マスタデータベース2

        /// <summary>DBEngineタイプ(マスタデータベース接続＿2)</summary>
        public virtual DBCommon.DBEngineType DBEngineMaster2
        {
            // Write-only. ConvertVersion copies this into _db_engine_convert_to just before
            // converting Master2. The default is SQLite.
            set { _db_engine_master2 = value; }
        }

        #endregion

        #region 測定値データベース1

        /// <summary>DBEngineタイプ(測定値データベース接続＿1)</summary>
        public virtual DBCommon.DBEngineType DBEngineData1
        {
            // Write-only. ConvertVersion copies this into _db_engine_convert_to just before
            // converting Data1. The default is Access MDB, so an unset Data1 conversion takes the
            // copy-through-.tmp path in ConvertDataBase.
            set { _db_engine_data1 = value; }
        }

        #endregion

        #region 変換SQL保持

        /// <summary>変換SQL格納用</summary>
        protected List<string> MASTER1_V2 = new List<string> () {
            #region MASTER1_V2
            "ALTER TABLE M_Member ADD COLUMN group1_cd TEXT DEFAULT '0';",
            "ALTER TABLE M_Member ADD COLUMN group2_cd TEXT DEFAULT '0';",
            "ALTER TABLE M_Member ADD COLUMN measure_type INTEGER DEFAULT 0;",
            "ALTER TABLE M_Licence ADD COLUMN lic_warekiLimDate TEXT DEFAULT '';",
            "CREATE TABLE M_SendMailAddress(cd_sw INTEGER DEFAULT 0,ocm_cd TEXT DEFAULT '0',monitor_idx INTEGER DEFAULT 0,mail_address TEXT DEFAULT '0',isSendMail_appendPic INTEGER DEFAULT 0 ,sendMail_hanteiLv INTEGER DEFAULT 0,isSendMail_tenso INTEGER DEFAULT 0,isSendMail_misokutei INTEGER DEFAULT 0,isTensoMail_misokutei INTEGER DEFAULT 0,isUsed_address INTEGER DEFAULT 1,edit_datetime TEXT DEFAULT '1901/01/01 00:00:00',txt_1 TEXT DEFAULT '',txt_2 TEXT DEFAULT '',val_1 INTEGER DEFAULT 0,val_2 INTEGER DEFAULT 0,PRIMARY KEY(cd_sw, ocm_cd, monitor_idx));",
            "CREATE TABLE M_Group(group_cd TEXT DEFAULT '0',group_type TINTEGER DEFAULT 0,group_name TEXT DEFAULT '0',start_date TEXT DEFAULT '1901/01/01 00:00:00',user_registDateTime TEXT DEFAULT '1901/01/01 00:00:00',user_editDateTime TEXT DEFAULT '1901/01/01 00:00:00',edit_dateTime TEXT DEFAULT '1901/01/01 00:00:00',isGroup_life INTEGER DEFAULT 0,parent_cd TEXT DEFAULT '0',PRIMARY KEY(group_cd, group_type, user_registDateTime, isGroup_life));",
            "CREATE TABLE T_SyncControl(last_update TEXT DEFAULT '1901/01/01 00:00:00',master_type INTEGER DEFAULT -1,created TEXT DEFAULT '1901/01/01 00:00:00',modified TEXT DEFAULT '1901/01/01 00:00:00',PRIMARY KEY(master_type));",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> MASTER2_V2 = new List<string>() {
            #region MASTER2_V2
            "ALTER TABLE M_SendMailAddress ADD COLUMN isSendMail_misokutei INTEGER DEFAULT 0;",
            "ALTER TABLE M_SendMailAddress ADD COLUMN isTensoMail_misokutei INTEGER DEFAULT 0;",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> DATA1_V2 = new List<string>() {
            #region DATA1_V2
            "ALTER TABLE T_AlcMeasure ADD COLUMN power_reason TEXT DEFAULT '';",
            "ALTER TABLE T_AlcMeasure ADD COLUMN broken_reason TEXT DEFAULT '';",
            "ALTER TABLE T_AlcMeasure ADD COLUMN misokutei_generation INTEGER DEFAULT 0;",
            "ALTER TABLE T_AlcMeasure ADD COLUMN misokutei_create_datetime TEXT DEFAULT '1901/01/01 00:00:00';",
            "ALTER TABLE T_AlcMeasure ADD COLUMN daily_time TEXT DEFAULT '1901/01/01 00:00:00';",
            "ALTER TABLE T_AlcMeasure ADD COLUMN isMisokutei_Available INTEGER DEFAULT 1;",
            "ALTER TABLE T_AlcMeasure ADD COLUMN sender_receive_date TEXT DEFAULT '1901/01/01 00:00:00';",
            "ALTER TABLE T_AlcMeasure ADD COLUMN isUseGroup1 INTEGER DEFAULT 0;",
            "ALTER TABLE T_AlcMeasure ADD COLUMN isUseGroup2 INTEGER DEFAULT 0;",
            "CREATE TABLE T_AlcMeasureWork AS SELECT * FROM T_AlcMeasure WHERE 1=0;",
            "CREATE TABLE T_AlcUnmeasureWork AS SELECT * FROM T_AlcMeasure WHERE 1=0;",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> MASTER1_V4 = new List<string>() {
            #region MASTER1_V4
            "ALTER TABLE M_Member ADD COLUMN guid TEXT DEFAULT '1';",
            "ALTER TABLE M_Member ADD COLUMN icCardNumber TEXT DEFAULT '';",
            "UPDATE M_Member SET guid = '" + GlobalData.Setting.CommonSection.systemDriveGUID + "';",
            "UPDATE M_Member SET isBld_hissusya = 0;",
            "CREATE TABLE M_MemberWork(" +
                "member_id VARCHAR(8) NOT NULL DEFAULT '-1'" +
                ",start_date TEXT NOT NULL DEFAULT '1901/01/01 00:00:00'" +
                ",company_cd VARCHAR(8) NOT NULL DEFAULT '1'"+
                ",office_cd VARCHAR(8) NOT NULL DEFAULT '1'" +
                ",member_name VARCHAR(20) NOT NULL DEFAULT ''" +
                ",member_kana VARCHAR(40) DEFAULT ''" +
                ",member_picFileName VARCHAR(20) DEFAULT ''" +
                ",user_registDateTime TEXT NOT NULL DEFAULT '1901/01/01 00:00:00'" +
                ",user_editDateTime TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",edit_datetime TEXT NOT NULL DEFAULT '1901/01/01 00:00:00'" +
                ",isMenber_life INTEGER NOT NULL DEFAULT '0'" +
                ",mailAddress_grpCd VARCHAR(8) NOT NULL DEFAULT '0'" +
                ",zokusei_cd INTEGER NOT NULL DEFAULT '0'" +
                ",car_no INTEGER NOT NULL DEFAULT '0'" +
                ",member_subId VARCHAR(8) NOT NULL DEFAULT '-1'" +
                ",isCall_tenko INTEGER NOT NULL DEFAULT '1'" +
                ",isBld_hissusya INTEGER NOT NULL DEFAULT '1'" +
                ",isOp1_hissusya INTEGER NOT NULL DEFAULT '1'" +
                ",isOp2_hissusya INTEGER NOT NULL DEFAULT '1'" +
                ",isOp3_hissusya INTEGER NOT NULL DEFAULT '1'" +
                ",txt_1 VARCHAR(30) DEFAULT ''" +
                ",txt_2 VARCHAR(30) DEFAULT ''" +
                ",txt_3 VARCHAR(30) DEFAULT ''" +
                ",txt_4 VARCHAR(30) DEFAULT ''" +
                ",txt_5 VARCHAR(30) DEFAULT ''" +
                ",val_1 INTEGER NOT NULL DEFAULT '0'" +
                ",val_2 INTEGER NOT NULL DEFAULT '0'" +
                ",val_3 INTEGER NOT NULL DEFAULT '0'" +
                ",val_4 INTEGER NOT NULL DEFAULT '0'" +
                ",val_5 INTEGER NOT NULL DEFAULT '0'" +
                ",group1_cd TEXT NOT NULL DEFAULT '0'" +
                ",group2_cd TEXT NOT NULL DEFAULT '0'" +
                ",measure_type INTEGER NOT NULL DEFAULT '0'" +
                ",guid TEXT NOT NULL DEFAULT '1',icCardNumber TEXT DEFAULT ''" +
                ",PRIMARY KEY(member_id,company_cd,user_registDateTime,isMenber_life,guid,user_editDateTime)" +
            ");",
            "ALTER TABLE M_Licence ADD COLUMN guid TEXT DEFAULT '1';",
            "UPDATE M_Licence SET guid = '" + GlobalData.Setting.CommonSection.systemDriveGUID + "';",
            "CREATE TABLE M_LicenceWork(" +
                "member_id VARCHAR(8) NOT NULL DEFAULT '-1'" +
                ",company_cd VARCHAR(8) NOT NULL DEFAULT '1'" +
                ",lic_pin1 TEXT DEFAULT ''" +
                ",lic_pin2 TEXT DEFAULT ''" +
                ",lic_birthday TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",lic_getDate TEXT NOT NULL DEFAULT '1901/01/01 00:00:00'" +
                ",lic_limDate TEXT NOT NULL DEFAULT '1901/01/01 00:00:00'" +
                ",lic_no VARCHAR(12) DEFAULT ''" +
                ",lic_conditions1 VARCHAR(160) DEFAULT ''" +
                ",lic_conditions2 VARCHAR(160) DEFAULT ''" +
                ",lic_conditions3 VARCHAR(160) DEFAULT ''" +
                ",lic_conditions4 VARCHAR(160) DEFAULT ''" +
                ",lic_address VARCHAR(80) DEFAULT ''" +
                ",isLicData_notEdit INTEGER NOT NULL DEFAULT '0'" +
                ",isLicAbnormal INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_dai INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_tyu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_zyuntyu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_futsu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_daitoku INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_syotoku INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_dainirin INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_futsunirin INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_gentsuki INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_kenin INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_dai2syu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_tyu2syu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_futsu2syu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_daitoku2syu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_kenin2syu INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_hoka INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_yobi1 INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_yobi2 INTEGER NOT NULL DEFAULT '0'" +
                ",isLicKubun_yobi3 INTEGER NOT NULL DEFAULT '0'" +
                ",getDateLicKubun_dai TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_tyu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_zyuntyu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_futsu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_daitoku TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_syotoku TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_dainirin TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_futsunirin TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_gentsuki TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_kenin TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_dai2syu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_tyu2syu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_futsu2syu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_daitoku2syu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_kenin2syu TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_hoka TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_yobi1 TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_yobi2 TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",getDateLicKubun_yobi3 TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",lic_picFileName VARCHAR(20) DEFAULT ''" +
                ",lic_honseki VARCHAR(80) DEFAULT ''" +
                ",isLicChange_name INTEGER NOT NULL DEFAULT '0'" +
                ",isLicChange_address INTEGER NOT NULL DEFAULT '0'" +
                ",isLicChange_conditions INTEGER NOT NULL DEFAULT '0'" +
                ",isLicChange_conditionsCancel INTEGER NOT NULL DEFAULT '0'" +
                ",isLicChange_biko INTEGER NOT NULL DEFAULT '0'" +
                ",isLicChange_yobi INTEGER NOT NULL DEFAULT '0'" +
                ",isLicChange_honseki INTEGER NOT NULL DEFAULT '0'" +
                ",user_registDateTime TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",user_editDateTime TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",edit_datetime TEXT NOT NULL DEFAULT '1901/01/01 00:00:00'" +
                ",isMenber_life INTEGER NOT NULL DEFAULT '0'" +
                ",startWay_cd INTEGER NOT NULL DEFAULT '2'" +
                ",txt_1 VARCHAR(30) DEFAULT ''" +
                ",txt_2 VARCHAR(30) DEFAULT ''" +
                ",txt_3 VARCHAR(30) DEFAULT ''" +
                ",txt_4 VARCHAR(30) DEFAULT ''" +
                ",txt_5 VARCHAR(30) DEFAULT ''" +
                ",val_1 INTEGER NOT NULL DEFAULT '0'" +
                ",val_2 INTEGER NOT NULL DEFAULT '0'" +
                ",val_3 INTEGER NOT NULL DEFAULT '0'" +
                ",val_4 INTEGER NOT NULL DEFAULT '0'" +
                ",val_5 INTEGER NOT NULL DEFAULT '0'" +
                ",lic_warekiLimDate TEXT DEFAULT ''" +
                ",guid TEXT DEFAULT '1'" +
                ",PRIMARY KEY(member_id,company_cd,guid,user_editDateTime)" +
            ");",
            "ALTER TABLE M_SendMailAddress ADD COLUMN isSendMail_blood INTEGER DEFAULT 0;",
            "ALTER TABLE M_SendMailAddress ADD COLUMN sendMail_bloodLv INTEGER DEFAULT 0;",
            "ALTER TABLE M_SendMailAddress ADD COLUMN isTensoMail_blood INTEGER DEFAULT 0;",
            "CREATE TABLE T_TcpSync(guid TEXT DEFAULT '1'" +
                ",member_lastEditDateTime TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",license_lastEditDateTime TEXT DEFAULT '1901/01/01 00:00:00'" +
                ",PRIMARY KEY(guid)" +
            ");",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> MASTER2_V4 = new List<string>() {
            #region MASTER2_V4
            "ALTER TABLE M_SendMailAddress ADD COLUMN isSendMail_blood INTEGER DEFAULT 0;",
            "ALTER TABLE M_SendMailAddress ADD COLUMN sendMail_bloodLv INTEGER DEFAULT 0;",
            "ALTER TABLE M_SendMailAddress ADD COLUMN isTensoMail_blood INTEGER DEFAULT 0;",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> DATA1_V4 = new List<string>() {
            #region DATA1_V4
            "ALTER TABLE T_AlcMeasure ADD COLUMN sokutei_startDateTime DATETIME DEFAULT '9999/12/31 23:59:59';",
            "UPDATE T_AlcMeasure SET sokutei_startDateTime = sokutei_dateTime;",
            "ALTER TABLE T_AlcMeasureWork ADD COLUMN sokutei_startDateTime DATETIME DEFAULT '9999/12/31 23:59:59';",
            "UPDATE T_AlcMeasureWork SET sokutei_startDateTime = sokutei_dateTime;",
            "CREATE TABLE T_BloodMeasure(" +
                "indexNo Counter(1, 1) CONSTRAINT PrimaryKey PRIMARY KEY" +
                ",member_id CHAR(8) NOT NULL DEFAULT -1" +
                ",company_cd CHAR(8) NOT NULL DEFAULT 1" +
                ",sokutei_dateTime DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'" +
                ",sokutei_way SMALLINT DEFAULT 0" +
                ",sokutei_placeName CHAR(20)" +
                ",receive_date DATETIME DEFAULT '9999/12/31 23:59:59'" +
                ",system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'" +
                ",sokutei_system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'" +
                ",fw_count SMALLINT NOT NULL DEFAULT 0" +
                ",sokutei_licLimitDays SMALLINT DEFAULT 0" +
                ",recv_popAccount CHAR(128)" +
                ",recv_popUID CHAR(255)" +
                ",recv_popRecvDatetime DATETIME DEFAULT #1901/01/01#" +
                ",recv_maildataFileName CHAR(255)" +
                ",edit_datetime DATETIME NOT NULL DEFAULT #1901/01/01#" +
                ",member_officeCd CHAR(8) NOT NULL DEFAULT 1" +
                ",sokutei_officeCd CHAR(64) NOT NULL DEFAULT 1" +
                ",sender_receive_date DATETIME NOT NULL DEFAULT #1901/01/01#" +
                ",bld_hi SMALLINT NOT NULL DEFAULT 0" +
                ",bld_low SMALLINT NOT NULL DEFAULT 0" +
                ",bld_pulse SMALLINT NOT NULL DEFAULT 0" +
                ",bld_hi_per SMALLINT NOT NULL DEFAULT 0" +
                ",bld_low_per SMALLINT NOT NULL DEFAULT 0" +
                ",bld_pulse_per SMALLINT NOT NULL DEFAULT 0" +
                ",txt_1 CHAR(30)" +
                ",txt_2 CHAR(30)" +
                ",txt_3 CHAR(30)" +
                ",txt_4 CHAR(30)" +
                ",txt_5 CHAR(30)" +
                ",val_1 INTEGER DEFAULT 0" +
                ",val_2 INTEGER DEFAULT 0" +
                ",val_3 INTEGER DEFAULT 0" +
                ",val_4 INTEGER DEFAULT 0" +
                ",val_5 INTEGER DEFAULT 0" +
                ",isUseGroup1 BIT DEFAULT NO" +
                ",isUseGroup2 BIT DEFAULT NO" +
            ");",
            "CREATE TABLE T_EffectiveConf(" +
                "system_date DATETIME NOT NULL DEFAULT #1901/01/01# CONSTRAINT PrimaryKey PRIMARY KEY" +
                ",broken_result SMALLINT NOT NULL DEFAULT 0" +
                ",broken_editdatetime DATETIME NOT NULL DEFAULT #1901/01/01#" +
                ",power_result SMALLINT NOT NULL DEFAULT 0" +
                ",power_editdatetime DATETIME NOT NULL DEFAULT #1901/01/01#" +
            ");",
            "INSERT INTO T_EffectiveConf " +
            "SELECT D.system_date,B.broken_result,B.broken_editdatetime,P.power_result,P.power_editdatetime " +
            "FROM ((SELECT system_date FROM T_AlcMeasure WHERE (sokutei_way = 41 OR sokutei_way = 42) GROUP BY system_date) AS D " +
            "LEFT JOIN (SELECT BDay.system_date,Switch(RESULT.broken_reason<>'', RESULT.edit_datetime, True, '1901/01/01') AS broken_editdatetime,Switch(RESULT.broken_reason='○', 1, RESULT.broken_reason='×', 2, True, 0) AS broken_result " +
            "FROM ((SELECT system_date,MAX(sokutei_dateTime) AS date_Max FROM T_AlcMeasure WHERE (sokutei_way = 41 OR sokutei_way = 42) AND broken_reason <> '' GROUP BY system_date) AS BDay " +
            "LEFT JOIN T_AlcMeasure AS RESULT ON BDay.date_Max = RESULT.sokutei_dateTime)) AS B ON D.system_date = B.system_date) " +
            "LEFT JOIN (SELECT PDay.system_date,Switch(RESULT.power_reason<>'', RESULT.edit_datetime, True, '1901/01/01') AS power_editdatetime,Switch(RESULT.power_reason='○', 1, RESULT.power_reason='×', 2, True, 0) AS power_result " +
            "FROM ((SELECT system_date,MAX(sokutei_dateTime) AS date_Max FROM T_AlcMeasure WHERE (sokutei_way = 41 OR sokutei_way = 42) AND power_reason <> '' GROUP BY system_date) AS PDay " +
            "LEFT JOIN T_AlcMeasure AS RESULT ON PDay.date_Max = RESULT.sokutei_dateTime)) AS P ON D.system_date = P.system_date;",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> DATA1_V4_SQLLITE = new List<string>() {
            #region DATA1_V4_SQLLITE
            "ALTER TABLE T_AlcMeasure ADD COLUMN sokutei_startDateTime TEXT DEFAULT '9999/12/31 23:59:59';",
            "UPDATE T_AlcMeasure SET sokutei_startDateTime = sokutei_dateTime;",
            "ALTER TABLE T_AlcMeasureWork ADD COLUMN sokutei_startDateTime DATETIME DEFAULT '9999/12/31 23:59:59';",
            "UPDATE T_AlcMeasureWork SET sokutei_startDateTime = sokutei_dateTime;",
            "CREATE TABLE T_BloodMeasure(" +
                "indexNo Counter(1, 1) CONSTRAINT PrimaryKey PRIMARY KEY" +
                ",member_id CHAR(8) NOT NULL DEFAULT -1" +
                ",company_cd CHAR(8) NOT NULL DEFAULT 1" +
                ",sokutei_dateTime DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'" +
                ",sokutei_way SMALLINT DEFAULT 0" +
                ",sokutei_placeName CHAR(20)" +
                ",receive_date DATETIME DEFAULT '9999/12/31 23:59:59'" +
                ",system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'" +
                ",sokutei_system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59'" +
                ",fw_count SMALLINT NOT NULL DEFAULT 0" +
                ",sokutei_licLimitDays SMALLINT DEFAULT 0" +
                ",recv_popAccount CHAR(128)" +
                ",recv_popUID CHAR(255)" +
                ",recv_popRecvDatetime DATETIME DEFAULT '1901/01/01'" +
                ",recv_maildataFileName CHAR(255)" +
                ",edit_datetime DATETIME NOT NULL DEFAULT '1901/01/01'" +
                ",member_officeCd CHAR(8) NOT NULL DEFAULT 1" +
                ",sokutei_officeCd CHAR(64) NOT NULL DEFAULT 1" +
                ",sender_receive_date DATETIME NOT NULL DEFAULT '1901/01/01'" +
                ",bld_hi SMALLINT NOT NULL DEFAULT 0" +
                ",bld_low SMALLINT NOT NULL DEFAULT 0" +
                ",bld_pulse SMALLINT NOT NULL DEFAULT 0" +
                ",bld_hi_per SMALLINT NOT NULL DEFAULT 0" +
                ",bld_low_per SMALLINT NOT NULL DEFAULT 0" +
                ",bld_pulse_per SMALLINT NOT NULL DEFAULT 0" +
                ",txt_1 CHAR(30)" +
                ",txt_2 CHAR(30)" +
                ",txt_3 CHAR(30)" +
                ",txt_4 CHAR(30)" +
                ",txt_5 CHAR(30)" +
                ",val_1 INTEGER DEFAULT 0" +
                ",val_2 INTEGER DEFAULT 0" +
                ",val_3 INTEGER DEFAULT 0" +
                ",val_4 INTEGER DEFAULT 0" +
                ",val_5 INTEGER DEFAULT 0" +
                ",isUseGroup1 INTEGER DEFAULT 0" +
                ",isUseGroup2 INTEGER DEFAULT 0" +
            ");",
            "CREATE TABLE T_EffectiveConf(" +
                "system_date DATETIME NOT NULL DEFAULT '1901/01/01' CONSTRAINT PrimaryKey PRIMARY KEY" +
                ",broken_result SMALLINT NOT NULL DEFAULT 0" +
                ",broken_editdatetime DATETIME NOT NULL DEFAULT '1901/01/01'" +
                ",power_result SMALLINT NOT NULL DEFAULT 0" +
                ",power_editdatetime DATETIME NOT NULL DEFAULT '1901/01/01'" +
            ");",
            #endregion
        };

        /// <summary>変換SQL格納用</summary>
        protected List<string> DATA1_V5 = new List<string>() {
            #region DATA1_V5
            "CREATE TABLE T_Temperature(indexNo Counter(1, 1) CONSTRAINT PrimaryKey PRIMARY KEY,member_id CHAR(8) NOT NULL DEFAULT -1,company_cd CHAR(8) NOT NULL DEFAULT 1,sokutei_dateTime DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',sokutei_placeName CHAR(20),alc_sokutei_dateTime DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',bld_sokutei_dateTime DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',alc_bld_receive_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',receive_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',sokutei_system_date DATETIME NOT NULL DEFAULT '9999/12/31 23:59:59',taion INTEGER DEFAULT 0,buttai_ondo INTEGER DEFAULT 0,kion INTEGER DEFAULT 0,kisyu CHAR(25) NOT NULL,seizo_bango CHAR(20) NOT NULL,unit_sokutei_dateTime DATETIME NOT NULL DEFAULT '1901/01/01',heinetsu_sokuteizi INTEGER DEFAULT 0,toriatsukai_type INTEGER DEFAULT 0,isUseGroup1 BIT DEFAULT NO,isUseGroup2 BIT DEFAULT NO,edit_dateTime DATETIME NOT NULL DEFAULT '1901/01/01',txt_1 CHAR(30),txt_2 CHAR(30),txt_3 CHAR(30),txt_4 CHAR(30),txt_5 CHAR(30),val_1 INTEGER DEFAULT 0,val_2 INTEGER DEFAULT 0,val_3 INTEGER DEFAULT 0,val_4 INTEGER DEFAULT 0,val_5 INTEGER DEFAULT 0);",
            #endregion
        };

        /// <summary>MasterDBテーブル一覧格納用</summary>
        protected List<string> MASTER1_TABLES = new List<string>() { "M_Group", "M_Licence", "M_Member", "M_SendMailAddress", "T_SyncControl", "T_Version" };

        /// <summary>Master2 DBテーブル一覧格納用</summary>
        protected List<string> MASTER2_TABLES = new List<string>() { "M_RecvMailAddress", "M_SendMailAddress", "T_Version" };

        /// <summary>DataDBテーブル一覧格納用</summary>
        protected List<string> DATA1_TABLES = new List<string>() { "T_AlcMeasure", "T_AlcMeasureWork", "T_BloodMeasure", "T_EffectiveConf", "T_Version" };

        /// <summary>変換SQL格納用</summary>
        protected Dictionary<string, Dictionary<DBCommon.DBEngineType, Dictionary<int, List<string>>>> _dicConvertSQL = new Dictionary<string, Dictionary<DBCommon.DBEngineType, Dictionary<int, List<string>>>>();

        #endregion

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlcConvertDBVersion_Base()
        {
            // Builds the lookup that ConvertCurrentDBtoTargetVersion reads: database name, then
            // engine, then version number, giving the SQL that moves a file from the previous
            // version to that one. A version with no entry, such as 3 for every database here,
            // runs no SQL, but its number is still written, so the step only bumps the version.
            Dictionary<DBCommon.DBEngineType, Dictionary<int, List<string>>> dicSQL = new Dictionary<DBCommon.DBEngineType, Dictionary<int, List<string>>>();
            // Master1 on SQLite, version 2 adds columns to M_Member and M_Licence, then creates
            // M_SendMailAddress, M_Group and T_SyncControl. These statements carry no IF NOT
            // EXISTS, so each list can succeed only once per file; the version number written
            // after it keeps it from running again.
            dicSQL.Add(DBCommon.DBEngineType.DB_ENGINE_SQLITE, new Dictionary<int, List<string>>() {
                { 2, MASTER1_V2 }
            });
            // Master1 version 4 adds guid and icCardNumber to M_Member, sets every member's guid
            // and resets isBld_hissusya to 0. It creates M_MemberWork and M_LicenceWork, adds guid
            // to M_Licence, adds three blood columns to M_SendMailAddress and creates T_TcpSync.
            // The guid text in its UPDATEs was concatenated from
            // GlobalData.Setting.CommonSection.systemDriveGUID by the field initializer, so the
            // value written is the one present when this object was constructed.
            dicSQL[DBCommon.DBEngineType.DB_ENGINE_SQLITE].Add(4, MASTER1_V4);
            // These keys must match the dbType strings given to ConvertDataBase and TableList. The
            // lookup in ConvertCurrentDBtoTargetVersion uses the inherited _dbType, so a name that
            // matches nothing runs no SQL and only writes version numbers.
            _dicConvertSQL.Add("Master1", dicSQL);

            // Each database needs its own inner dictionary. Reusing the previous one would give
            // Master2 and Master1 the same engine-to-version map.
            dicSQL = new Dictionary<DBCommon.DBEngineType, Dictionary<int, List<string>>>();
            // Master2 on SQLite, version 2 adds isSendMail_misokutei and isTensoMail_misokutei to
            // Master2's own M_SendMailAddress. MASTER1_V2 already creates Master1's table with
            // these two columns.
            dicSQL.Add(DBCommon.DBEngineType.DB_ENGINE_SQLITE, new Dictionary<int, List<string>>() {
                { 2, MASTER2_V2 }
            });
            // Master2 version 4 adds the same three blood columns (isSendMail_blood,
            // sendMail_bloodLv, isTensoMail_blood) that MASTER1_V4 adds to Master1's
            // M_SendMailAddress.
            dicSQL[DBCommon.DBEngineType.DB_ENGINE_SQLITE].Add(4, MASTER2_V4);
            _dicConvertSQL.Add("Master2", dicSQL);

            // Data1 is the only database whose map also has entries for the two Access engines.
            dicSQL = new Dictionary<DBCommon.DBEngineType, Dictionary<int, List<string>>>();
            // Data1 on SQLite, version 2 adds nine columns to T_AlcMeasure. It then creates
            // T_AlcMeasureWork and T_AlcUnmeasureWork with CREATE TABLE ... AS SELECT ... WHERE
            // 1=0, which copies the columns but no rows. The ALTERs must come first so the work
            // tables get the new columns.
            dicSQL.Add(DBCommon.DBEngineType.DB_ENGINE_SQLITE, new Dictionary<int, List<string>>() {
                { 2, DATA1_V2 }
            });
            // For the SQLite engine, Data1 version 4 uses the list that declares the
            // sokutei_startDateTime column as TEXT.
            dicSQL[DBCommon.DBEngineType.DB_ENGINE_SQLITE].Add(4, DATA1_V4_SQLLITE);
            // For the Access ACCDB and MDB engines, Data1 version 4 uses DATA1_V4, which ends with
            // an INSERT that fills T_EffectiveConf.
            dicSQL.Add(DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB, new Dictionary<int, List<string>>() {
                { 4, DATA1_V4 }
            });
            // Both Access engines share DATA1_V4. Its final INSERT fills T_EffectiveConf with one
            // row per system_date found among T_AlcMeasure rows with sokutei_way 41 or 42. For
            // each day it takes the latest row whose broken_reason (and separately power_reason)
            // is not empty, maps '○' to 1, '×' to 2 and anything else to 0, and takes
            // edit_datetime or '1901/01/01' when the reason is empty.
            dicSQL.Add(DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB, new Dictionary<int, List<string>>() {
                { 4, DATA1_V4 }
            });
            // Neither Access engine has a version 2 entry, so an Access Data1 file passing through
            // 2 only gets the number written. DATA1_V5 is registered for no engine; it runs only
            // through ConvertData1Version4to5, so a Data1 step to 5 inside ConvertCurrentDB writes
            // only the number.
            _dicConvertSQL.Add("Data1", dicSQL);
        }

        #endregion

        #region 外部呼出し用メソッド

        /// <summary>
        /// DBデータベースバージョン変換
        /// </summary>
        /// <param name="targetVersion">変換ターゲットのバージョン番号</param>
        /// <returns>変換の成否</returns>
        public virtual bool ConvertVersion(int targetVersion)
        {
            // A new message object is created so the success check at the end sees only codes set
            // during this call. ConvertDataBase stores 22099161 in cd on success paths where cd is
            // 0, and replaces the object with a 22099135 message on a version-read failure or a
            // small-table copy failure.
            _msgObj = new MsgObject();

            //DBエンジン選択(1)
            _db_engine_convert_to = _db_engine_master1;
            // Master1 goes to version 4. A false stops the run before Master2 and Data1 are
            // touched. This method posts nothing on failure; any message comes from inside
            // ConvertDataBase.
            if (!ConvertDataBase(4, "Master1"))
            {
                return false;
            }

            //DBエンジン選択(2)
            _db_engine_convert_to = _db_engine_master2;
            // ConvertDataBase reads _db_engine_convert_to instead of taking the engine as an
            // argument, so it must be reassigned before each database. Master2 also targets
            // version 4.
            if (!ConvertDataBase(4, "Master2"))
            {
                return false;
            }

            //DBエンジン選択(3)
            _db_engine_convert_to = _db_engine_data1;
            // Data1 targets version 5. It is the only database with a step beyond 4, handled by
            // ConvertData1Version4to5 when the file is at exactly 4.
            if (!ConvertDataBase(5, "Data1"))
            {
                return false;
            }

            // The success message is posted once for the whole run. It appears only when at least
            // one of the three calls reached a success path that set 22099161. Databases that were
            // already current, or had no source file, leave cd alone.
            if (_msgObj.cd == 22099161)
            {
                MonitorMsgManageClass.AddMonitorMsg(_msgObj, _monitorNo);
            }

            // This is also reached when all three databases were already current or had nothing to
            // convert; in that case no message is posted and the result is still true.
            return true;
        }

        /// <summary>
        /// DBデータベースバージョン変換
        /// </summary>
        /// <param name="targetVersion">変換ターゲットのバージョン番号</param>
        /// <param name="dbType">
        /// DBの種別
        /// Master1：M_Member、等(AppBase)
        /// Data1  ：T_AlcMeasure、等
        /// </param>
        /// <returns>変換の成否</returns>
        public virtual bool ConvertDataBase(int targetVersion, string dbType)
        {
            // This object collects errors from GetDBVersion and from the file copies. Only the
            // version-read failure below writes its contents to the log.
            DBErrorObject errObj = new DBErrorObject();

            //DBエンジン選択
            _db_engine = _db_engine_convert_to;
            // This runs after _db_engine is assigned. The _dataSource_* paths checked and copied
            // below are read only after this call, so the engine must be chosen first.
            SetupDataBaseFile(dbType);

            //現在のDBが有る場合はバージョンチェック
            bool rdbFlg;
            // The version is checked only when the main or backup file exists. With neither
            // present, no version is read and the code goes straight to the source-file search.
            if (File.Exists(_dataSource_Main) || File.Exists(_dataSource_BK))
            {
                int curVersion = 0;
                // Reads the version of the DATA file (mode 1); the backup's version is not
                // consulted here. A failed read logs the error, posts a 22099135 message and
                // returns false, which ends ConvertVersion.
                if (!GetDBVersion(1, ref curVersion, ref errObj))
                {
                    SLC.ErrorFormat(22040074, new object[] { errObj.err_message, errObj.err_sql });

                    _msgObj = new MsgObject(22099135, new string[] { "バージョン書込" });
                    MonitorMsgManageClass.AddMonitorMsg(_msgObj, _monitorNo);

                    return false;
                }

                //バージョンが以上の場合以下は実行せずこれで終了
                if (targetVersion <= curVersion)
                {
                    // Already at or above the target, so nothing runs and _msgObj is untouched,
                    // and this database adds no success code. Example: Master1 at 4 with target 4
                    // returns here.
                    return true;
                }

                //Data1のVer4 → Ver5の特例対応
                if (dbType.Equals("Data1") && curVersion == 4)
                {
                    // A Data1 file at exactly version 4 only gets T_Temperature created in its
                    // data and backup files and version 5 written. No source-file search or table
                    // copy happens. Data1 below 4 continues to the general path instead.
                    if(!ConvertData1Version4to5())
                    {
                        return false;
                    }

                    // Sets the success code for ConvertVersion unless a code is already held in
                    // _msgObj from an earlier database.
                    if (_msgObj.cd == 0)
                    {
                        _msgObj.cd = 22099161;
                    }

                    return true;
                }
            }

            //SQLLITE版は最下層ver.2とし、それ以下はACCESS版
            rdbFlg = false;

            //変換元エンジン選択
            if (!SetConvertDB(dbType, ref rdbFlg))
            {
                // SetConvertDB found no source file beside the main file. The method returns true
                // without running ConvertCurrentDB and without setting the success code, so such a
                // file keeps its current version.
                return true;
            }

            //変換元・先が異なるエンジンの場合は基盤DBからコピー⇒変換元でDB変換⇒変換先にコピー
            if (_db_engine_convert_to == DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB || _db_engine_convert_to == DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB)
            {
                // The .tmp paths come from the destination engine's paths. WriteACCESS rebuilds
                // the same paths by swapping the extension for .tmp, so every table write lands in
                // this temporary copy. Example: a main path ending .mdb becomes the same name
                // ending .tmp.
                string sourceMain = Path.ChangeExtension(_dataSource_Main, ".tmp");
                string sourceSub = Path.ChangeExtension(_dataSource_Sub, ".tmp");

                //基盤DBを現在のDBとして作成
                FileCopy(_dataSource_Base, sourceMain, true, ref errObj);

                //変換元でDB変換
                _db_engine = _db_engine_convert_from;
                // Switching _db_engine to the source engine and calling SetupDataBaseFile again
                // points the paths at the source file. ConvertCurrentDB and every read below then
                // run against the source, while the .tmp copy of the base file made just above is
                // the write target.
                SetupDataBaseFile(dbType);

                //データ変換元のDBファイル
                if (rdbFlg)
                {
                    // With an .rdb source, the source data is read from _data1_Main_Old and
                    // _data1_Sub_Old, which replace the paths that SetupDataBaseFile just set.
                    _dataSource_Main = _data1_Main_Old;
                    _dataSource_Sub = _data1_Sub_Old;
                }

                //単純テーブルコピー
                if (!ConvertCurrentDB(targetVersion))
                {
                    // The source file is upgraded to the target version first, using the source
                    // engine's SQL lists, so its rows carry the columns the converters below read.
                    // A failure here returns with the .tmp file left on disk and the real main
                    // file not yet replaced.
                    return false;
                }

                //測定データコピー
                List<string> tableList = TableList(dbType);
                // Tables are copied in TableList order. For Data1 that order is T_AlcMeasure,
                // T_AlcMeasureWork, T_BloodMeasure, T_EffectiveConf, T_Version.
                foreach (string tableName in tableList)
                {
                    // The count is taken from the source file, because _db_engine and the paths
                    // still point there.
                    int rowCount = CountTable(tableName);
                    // Empty tables are skipped. A failed count returns -1 and stops the conversion
                    // before the real file is replaced; CountTable has already posted its monitor
                    // message.
                    if (rowCount < 0)
                    {
                        return false;
                    }
                    // A table with 0 rows is skipped entirely; nothing is read or written for it.
                    if (rowCount > 0)
                    {
                        //全件取得
                        if (rowCount > _rows_read_max)
                        {
                            // The parameters are passed by position: dbType, tableName, rowCount,
                            // batch size. TableSplitWrite unboxes positions 2 and 3 as int, so the
                            // order and the types must stay as they are.
                            object[] param = new object[] { dbType, tableName, rowCount, _rows_read_max };
                            // Resets pointParameters for this table with column names only, so the
                            // first batch query has no WHERE clause. After each batch, WriteACCESS
                            // stores the last row's key values for the next query.
                            SetACCESSPointParameters(tableName, null);
                            // The dialog reports progress from Now against Max. Max is the table's
                            // row count, and TableSplitWrite sets Now to each batch's starting
                            // offset.
                            Form_ConvertProgress.Progress progress = new Form_ConvertProgress.Progress();
                            progress.Now = 0;
                            progress.Max = rowCount;

                            // The dialog runs TableSplitWrite with the parameter array and
                            // progress object. A result other than OK aborts the conversion before
                            // the real file is replaced.
                            using (Form_ConvertProgress f = new Form_ConvertProgress(new Form_ConvertProgress.ProgressWorkerFunc(TableSplitWrite), param, progress)) {
                                if(f.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                                    return false;
                                }
                            }

                        }
                        else
                        {
                            //ダミーカラム付きでSELECT
                            string selectSQL = string.Format("SELECT {0} FROM {1};", DummyColumn(tableName), tableName);

                            // Tables with at most _rows_read_max rows are read with one SELECT
                            // that includes the dummy columns. Example: 1000 rows take this path,
                            // while 1001 rows go to the batched dialog.
                            if (!TableReadWrite(dbType, tableName, selectSQL))
                            {
                                // On failure the table name and count go to the debug log, and a
                                // 22099135 message is posted here rather than left for
                                // ConvertVersion.
                                SLC.DebugFormat("TableReadWrite() error(All): {0} [count={1}]", tableName, rowCount);
                                _msgObj = new MsgObject(22099135, new string[] { "データ変換" });
                                MonitorMsgManageClass.AddMonitorMsg(_msgObj, _monitorNo);
                                return false;
                            }
                        }
                    }
                }

                //変換先にコピー
                _db_engine = _db_engine_convert_to;
                // The paths are switched back to the destination engine, so the .tmp copy can be
                // copied over the real main and sub files.
                SetupDataBaseFile(dbType);

                // Only a failed copy of the main .tmp file makes the method return false, and that
                // file stays on disk in that case. The sub copy and both deletes that follow do
                // not affect the result.
                if (FileCopy(sourceMain, _dataSource_Main, true, ref errObj) != 0)
                {
                    return false;
                }
                FileCopy(sourceSub, _dataSource_Sub, true, ref errObj);
                FileDelete(sourceMain, ref errObj);
                FileDelete(sourceSub, ref errObj);
            }
            else
            {
                //単純テーブルコピー
                if (!ConvertCurrentDB(targetVersion))
                {
                    // For a SQLite destination, the existing file is upgraded in place with the
                    // destination engine's SQL, and a failure is returned directly. The source
                    // engine chosen by SetConvertDB plays no further part on this path.
                    return false;
                }
            }

            // Reached after either path succeeds. It sets the shared success code unless an
            // earlier database already left a code in _msgObj.
            if (_msgObj.cd == 0)
            {
                _msgObj.cd = 22099161;
            }

            return true;
        }

        /// <summary>
        /// 変換元のDBファイルを取得
        /// </summary>
        /// <param name="dbType">DB種別</param>
        /// <param name="rdbFlg">RDB変更フラグ</param>
        /// <returns>成否</returns>
        protected bool SetConvertDB(string dbType, ref bool rdbFlg)
        {

            // The source engine depends on which sibling of the main path exists, tested in a
            // fixed order, and only the first match counts. .000 and .rdb give Access MDB, .tdb
            // gives Access ACCDB and .accdb gives SQLite. Example: with both .000 and .tdb
            // present, .000 wins and the source is MDB.
            if (File.Exists(Path.ChangeExtension(_dataSource_Main, ".000")))
            {
                _db_engine_convert_from = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;
            }
            else if (File.Exists(Path.ChangeExtension(_dataSource_Main, ".rdb")))
            {
                // Only the .rdb case sets rdbFlg, which makes ConvertDataBase read from the
                // _data1_*_Old paths. The caller clears the flag before calling.
                rdbFlg = true;
                _db_engine_convert_from = DBCommon.DBEngineType.DB_ENGINE_ACCESS_MDB;
            }
            else if (File.Exists(Path.ChangeExtension(_dataSource_Main, ".tdb")))
            {
                _db_engine_convert_from = DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB;
            }
            else if (File.Exists(Path.ChangeExtension(_dataSource_Main, ".accdb")))
            {
                // An .accdb sibling selects SQLite as the source engine, so the source file is
                // upgraded with the SQLite lists from _dicConvertSQL.
                _db_engine_convert_from = DBCommon.DBEngineType.DB_ENGINE_SQLITE;
            }
            else
            {
                //変換元が無ければ何もしない
                return false;
            }

            // A true here means _db_engine_convert_from has been set; ConvertDataBase uses it for
            // the source-side upgrade and reads.
            return true;
        }

        /// <summary>
        /// 測定ファイル変換用　ダミーカラム生成
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>SELECT句</returns>
        protected virtual string DummyColumn(string tableName)
        {
            // The leading space matters. TableSplitWrite builds "SELECT TOP " + rowLimit + this
            // text, and " *" keeps the result as "TOP 1000 *" rather than "TOP 1000*". Tables
            // outside the switch get just " *".
            string columns = " *";

            switch (tableName)
            {
                // Only the two alcohol measurement tables get extra constant columns. Each row is
                // padded with blood-measure fields under B_ and bld_ aliases holding fixed
                // defaults, for example B_member_id '-1', B_company_cd '1' and 0 for the readings,
                // so their read converters receive these columns.
                case "T_AlcMeasure":
                case "T_AlcMeasureWork":
                    StringBuilder col = new StringBuilder();
                    //new list.
                    col.Append(",0 AS B_indexno");                                                                              //INTEGER DEFAULT 0
                    col.Append(",'-1' AS B_member_id");                                                                         //VARCHAR(8) DEFAULT -1
                    col.Append(",'1' AS B_company_cd");                                                                         //VARCHAR(8) DEFAULT 1
                    // The far-future date literal is formatted for the current _db_engine. During
                    // a copy conversion that is the source engine, which matches the file this
                    // SELECT runs against.
                    col.Append("," + ConvertSQL_Base.ConvertDatetimeToSQL(DateTime.Parse("9999/12/31 23:59:59"), _db_engine) + " AS B_sokutei_dateTime"); //DATETIME  DEFAULT '9999/12/31 23:59:59'
                    col.Append(",0 AS bld_way");                                                                                //SMALLINT  DEFAULT 0
                    col.Append(",'' AS bld_placeName");                                                                         //VARCHAR(20)
                    col.Append(",'' AS B_recv_maildataFileName");                                                               //VARCHAR(256)
                    col.Append(",0 AS B_bld_hi");                                                                               //SMALLINT  NOT NULL DEFAULT 0
                    col.Append(",0 AS B_bld_low");                                                                              //SMALLINT  NOT NULL DEFAULT 0
                    col.Append(",0 AS B_bld_pulse");                                                                            //SMALLINT  NOT NULL DEFAULT 0
                    col.Append(",0 AS B_bld_hi_per");                                                                           //SMALLINT  NOT NULL DEFAULT 0
                    col.Append(",0 AS B_bld_low_per");                                                                          //SMALLINT  NOT NULL DEFAULT 0
                    col.Append(",0 AS B_bld_pulse_per ");                                                                       //SMALLINT  NOT NULL DEFAULT 0
                    col.Append(",0 AS B_sokutei_licLimitDays ");                                                                //SMALLINT  DEFAULT 0
                    //return value
                    columns += col.ToString();
                    break;
            }

            return columns;
        }

        /// <summary>
        /// ACCESSのテーブルを分割して処理
        /// </summary>
        /// <param name="parameters">パラメータ配列 { dbType, tableName, rowCount, rowLimit }</param>
        /// <param name="progress">進捗</param>
        /// <returns>処理の成否</returns>
        protected virtual bool TableSplitWrite(object[] parameters, Form_ConvertProgress.Progress progress)
        {
            //パラメータ配列数が正しくない場合は何もしない
            if (parameters.Length < 4)
            {
                // With fewer than four parameters it returns false without posting a message or
                // touching progress.
                return false;
            }

            string dbType = parameters[0] as string;
            string tableName = parameters[1] as string;
            // These are unboxing casts, so the array must hold int values in positions 2 and 3. A
            // long or a string there throws InvalidCastException.
            int rowCount = (int)parameters[2];
            int rowLimit = (int)parameters[3];

            string selectSQL = string.Empty;
            // offset drives the batch count for both engines, but only the SQLite query uses its
            // value. The Access query finds its next batch by key instead.
            int offset = 0;

            //指定行を最大として分割して読み込む
            for (offset = 0; offset < rowCount; offset += rowLimit)
            {
                // progress may be null. When it is set, Now becomes the batch's start offset
                // before the read. Example: 2500 rows with a limit of 1000 give offsets 0, 1000
                // and 2000, so three reads in all.
                if (progress != null)
                {
                    progress.Now = offset;
                }

                //エンジン別に分割方法を切り替え
                if (_db_engine == DBCommon.DBEngineType.DB_ENGINE_SQLITE)
                {
                    //行を分割して全行取得
                    selectSQL = string.Format("SELECT {0} FROM {1} LIMIT {2}, {3};", DummyColumn(tableName), tableName, offset, rowLimit);
                }
                else
                {
                    //座標比較
                    selectSQL = string.Empty;

                    //ORDER BY句
                    selectSQL = " ORDER BY ";
                    // The Access branch has no LIMIT with an offset, so the next batch is found by
                    // key. ORDER BY lists every key column of pointParameters ascending, in list
                    // order; for M_Licence that gives " ORDER BY member_id ASC,company_cd ASC".
                    // The SQLite branch uses "LIMIT offset, rowLimit" and needs no keys.
                    for (int cnt = 0; cnt < pointParameters.Count; cnt++)
                    {
                        if (cnt > 0) selectSQL += ",";
                        selectSQL += pointParameters[cnt]["COLUMN"]?.ToString() + " ASC";
                    }

                    // "VALUE" exists only after WriteACCESS stored the last row of the previous
                    // batch. The first batch has column names only, so it has no WHERE clause and
                    // reads from the start of the ordering.
                    if (pointParameters[0].ContainsKey("VALUE"))
                    {
                        //WHERE句
                        for (int cnt = pointParameters.Count - 1; cnt > -1; cnt--)
                        {
                            //上位のOR
                            if(cnt != pointParameters.Count - 1)
                            {
                                // The clauses are built from the last key column backwards, each
                                // one prepended. The text grows leftward and ends in key order,
                                // joined by OR.
                                selectSQL = " OR " + selectSQL;
                            }

                            // Trace for M_Licence with last row member_id 'A' and company_cd 'B'.
                            // cnt 1 yields "(member_id = 'A' AND company_cd > 'B')". cnt 0 then
                            // prepends "(member_id > 'A') OR ". The batch therefore starts
                            // strictly after the last key in ORDER BY order.
                            selectSQL = pointParameters[cnt]["COLUMN"]?.ToString() + " > " + pointParameters[cnt]["VALUE"]?.ToString() + ")" + selectSQL;

                            for (int cnt2 = cnt - 1; cnt2 > -1; cnt2--)
                            {
                                // Every key column before cnt is fixed with "=", so each clause
                                // compares exactly one column with ">". Together they form the
                                // usual tuple comparison "greater than the last key".
                                selectSQL = pointParameters[cnt2]["COLUMN"]?.ToString() + " = " + pointParameters[cnt2]["VALUE"]?.ToString() + " AND " + selectSQL;
                            }
                            selectSQL = "(" + selectSQL;
                        }
                        // WHERE is prefixed to the text built so far, which already ends with the
                        // ORDER BY clause, so the order of the clauses comes out right.
                        selectSQL = " WHERE " + selectSQL;
                    }

                    // Example result: "SELECT TOP 1000 * FROM M_Licence  WHERE (member_id > 'A')
                    // OR (...) ORDER BY member_id ASC,company_cd ASC;". The values were already
                    // quoted or formatted by SetACCESSPointParameters, so they are inserted as
                    // plain text.
                    selectSQL = "SELECT TOP " + rowLimit.ToString() + DummyColumn(tableName) + " FROM " + tableName + " " + selectSQL + ";";
                }

                // Each batch is read and written by TableReadWrite. On the Access branch, its call
                // into WriteACCESS also advances pointParameters for the next pass.
                if (!TableReadWrite(dbType, tableName, selectSQL))
                {
                    // A failed batch logs table, count and offset and posts a 22099135 message
                    // through a local MsgObject, so _msgObj is unchanged. No later batch runs.
                    SLC.DebugFormat("TableReadWrite() error(Split): {0} [count={1},offset={2}]", tableName, rowCount, offset);
                    MsgObject msgObj = new MsgObject(22099135, new string[] { "データ変換" });
                    MonitorMsgManageClass.AddMonitorMsg(msgObj, _monitorNo);
                    return false;
                }
            }

            // Reached once every batch succeeded, which takes rowCount / rowLimit rounded up
            // passes; for example 3 passes for 2500 rows at 1000.
            return true;
        }

        /// <summary>
        /// 指定テーブルの全行数をカウント
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <returns>テーブルの全行数</returns>
        protected virtual int CountTable(string tableName)
        {
            // Returns -1 when the count cannot be read, after posting the monitor message.
            DataTable dt = new DataTable();
            DBErrorObject errObj = new DBErrorObject();
            // The count comes from the file the inherited paths currently point to. The table name
            // goes straight into the SQL text and comes from the fixed table lists.
            string sql = string.Format("SELECT COUNT(*) FROM {0};", tableName);

            if (!DBRead(sql, ref dt, ref errObj))
            {
                MsgObject msgObj = new MsgObject(22099135, new string[] { "データ変換" });
                MonitorMsgManageClass.AddMonitorMsg(msgObj, _monitorNo);
                return -1;
            }

            // The single cell of the single result row becomes the count. Example: 1500 sends the
            // table down the batched path in ConvertDataBase, since it exceeds 1000.
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 指定テーブルの全データをSELECTし、指定テーブルへINSERT
        /// </summary>
        /// <param name="dbType">対象テーブル有りのDBファイル種別</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="selectSQL">取得用のSQL</param>
        /// <returns>処理の成否</returns>
        protected virtual bool TableReadWrite(string dbType, string tableName, string selectSQL)
        {
            DataTable dt = new DataTable();
            DBErrorObject errObj = new DBErrorObject();

            // selectSQL runs against the source file selected by the current _db_engine and paths.
            if (!DBRead(selectSQL, ref dt, ref errObj))
            {
                //変換元取得失敗
                SLC.ErrorFormat(22040084, new object[] { errObj.err_message, errObj.err_sql });
                // A failed read logs the read error's message and SQL and returns false. No
                // monitor message is posted here, because both callers post their own.
                return false;
            }
            else if (dt.Rows.Count > 0)
            {
                //変換先書込
                if (!WriteACCESS(dbType, tableName, dt))
                {
                    // A batch that returned zero rows skips this branch and returns true without
                    // writing anything.
                    SLC.ErrorFormat(22040094, new object[] { errObj.err_message, errObj.err_sql });
                    return false;
                }
            }

            // True means the rows, if any, were written to the .tmp destination and the key for
            // the next batch may have moved.
            return true;
        }

        /// <summary>
        /// 測定データ変換用　ACCESS座標取得のキーとなる値　セット
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="setObj">セットするオブジェクト</param>
        protected virtual void SetACCESSPointParameters(string tableName, object setObj)
        {
            // Rebuilds pointParameters for the table: one Hashtable per key column, each with
            // "COLUMN" and, when setObj is given, "VALUE" already in SQL text form.
            // TableSplitWrite uses the column order both for ORDER BY and for the key comparison,
            // so both follow this list.
            switch (tableName)
            {
                case "M_Group":
                    // M_Group keys, in comparison order: group_type, group_cd,
                    // user_registDateTime, isGroup_life, start_date.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 5; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "group_type");
                    pointParameters[1].Add("COLUMN", "group_cd");
                    pointParameters[2].Add("COLUMN", "user_registDateTime");
                    pointParameters[3].Add("COLUMN", "isGroup_life");
                    pointParameters[4].Add("COLUMN", "start_date");

                    if (setObj != null)
                    {
                        // setObj is cast to the table's object type, so an object of another type
                        // throws InvalidCastException. Strings are wrapped in single quotes, while
                        // dates and booleans are formatted for _db_engine_convert_from, because
                        // the next batch query runs against the source file.
                        GroupObject obj = (GroupObject)setObj;
                        pointParameters[0].Add("VALUE", obj.group_type);
                        pointParameters[1].Add("VALUE", "'" + obj.group_cd_spAdd + "'");
                        pointParameters[2].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.user_registDateTime, _db_engine_convert_from));
                        pointParameters[3].Add("VALUE", ConvertSQL_Base.ConvertBooleanToSQL(obj.isGroup_life, _db_engine_convert_from));
                        pointParameters[4].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.start_date, _db_engine_convert_from));
                    }
                    break;
                case "M_Licence":
                    // M_Licence uses two keys, member_id then company_cd, both quoted strings.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 2; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "member_id");
                    pointParameters[1].Add("COLUMN", "company_cd");

                    if (setObj != null)
                    {
                        LicenceObject obj = (LicenceObject)setObj;
                        pointParameters[0].Add("VALUE", "'" + obj.member_id_spAdd + "'");
                        pointParameters[1].Add("VALUE", "'" + obj.company_cd_spAdd + "'");
                    }
                    break;
                case "M_Member":
                    // M_Member uses five keys: member_id, company_cd, user_registDateTime,
                    // isMenber_life, start_date.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 5; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "member_id");
                    pointParameters[1].Add("COLUMN", "company_cd");
                    pointParameters[2].Add("COLUMN", "user_registDateTime");
                    pointParameters[3].Add("COLUMN", "isMenber_life");
                    pointParameters[4].Add("COLUMN", "start_date");

                    if (setObj != null)
                    {
                        MemberObject obj = (MemberObject)setObj;
                        pointParameters[0].Add("VALUE", "'" + obj.member_id_spAdd + "'");
                        pointParameters[1].Add("VALUE", "'" + obj.company_cd_spAdd + "'");
                        pointParameters[2].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.user_registDateTime, _db_engine_convert_from));
                        pointParameters[3].Add("VALUE", ConvertSQL_Base.ConvertBooleanToSQL(obj.isMenber_life, _db_engine_convert_from));
                        pointParameters[4].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.start_date, _db_engine_convert_from));
                    }
                    break;
                case "M_SendMailAddress":
                    // M_SendMailAddress uses three keys: cd_sw, ocm_cd, monitor_idx.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 3; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "cd_sw");
                    pointParameters[1].Add("COLUMN", "ocm_cd");
                    pointParameters[2].Add("COLUMN", "monitor_idx");

                    if (setObj != null)
                    {
                        SendMailAddressObject obj = (SendMailAddressObject)setObj;
                        // cd_sw and monitor_idx go in unquoted as numbers; only ocm_cd is wrapped
                        // in quotes.
                        pointParameters[0].Add("VALUE", obj.cd_sw);
                        pointParameters[1].Add("VALUE", "'" + obj.ocm_cd + "'");
                        pointParameters[2].Add("VALUE", obj.monitor_idx);
                    }
                    break;
                case "M_RecvMailAddress":
                    // M_RecvMailAddress is paged by monitor_idx alone, so each batch starts after
                    // the largest monitor_idx already written.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 1; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "monitor_idx");

                    if (setObj != null)
                    {
                        RecvMailAddressObject obj = (RecvMailAddressObject)setObj;
                        pointParameters[0].Add("VALUE", obj.monitor_idx);
                    }
                    break;
                case "T_SyncControl":
                    // T_SyncControl is paged by master_type alone.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 1; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "master_type");

                    if (setObj != null)
                    {
                        SyncControlObject obj = (SyncControlObject)setObj;
                        pointParameters[0].Add("VALUE", obj.master_type);
                    }
                    break;
                case "T_AlcMeasure":
                    // T_AlcMeasure uses five keys: sokutei_dateTime, member_id, receive_date,
                    // kinmu_kubun, sokutei_way. The last two go in unquoted.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 5; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "sokutei_dateTime");
                    pointParameters[1].Add("COLUMN", "member_id");
                    pointParameters[2].Add("COLUMN", "receive_date");
                    pointParameters[3].Add("COLUMN", "kinmu_kubun");
                    pointParameters[4].Add("COLUMN", "sokutei_way");

                    if (setObj != null)
                    {
                        AlcMeasureObject obj = (AlcMeasureObject)setObj;
                        pointParameters[0].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.sokutei_dateTime, _db_engine_convert_from));
                        pointParameters[1].Add("VALUE", "'" + obj.member_id_spAdd + "'");
                        pointParameters[2].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.receive_date, _db_engine_convert_from));
                        pointParameters[3].Add("VALUE", obj.kinmu_kubun);
                        pointParameters[4].Add("VALUE", obj.sokutei_way);
                    }
                    break;
                case "T_AlcMeasureWork":
                    // T_AlcMeasureWork uses the same five keys as T_AlcMeasure.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 5; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "sokutei_dateTime");
                    pointParameters[1].Add("COLUMN", "member_id");
                    pointParameters[2].Add("COLUMN", "receive_date");
                    pointParameters[3].Add("COLUMN", "kinmu_kubun");
                    pointParameters[4].Add("COLUMN", "sokutei_way");

                    if (setObj != null)
                    {
                        // The work table also carries AlcMeasureObject, which matches the list
                        // type that WriteACCESS passes for this table.
                        AlcMeasureObject obj = (AlcMeasureObject)setObj;
                        pointParameters[0].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.sokutei_dateTime, _db_engine_convert_from));
                        pointParameters[1].Add("VALUE", "'" + obj.member_id_spAdd + "'");
                        pointParameters[2].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.receive_date, _db_engine_convert_from));
                        pointParameters[3].Add("VALUE", obj.kinmu_kubun);
                        pointParameters[4].Add("VALUE", obj.sokutei_way);
                    }
                    break;
                case "T_BloodMeasure":
                    // T_BloodMeasure uses three keys: sokutei_dateTime, member_id, receive_date.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 3; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "sokutei_dateTime");
                    pointParameters[1].Add("COLUMN", "member_id");
                    pointParameters[2].Add("COLUMN", "receive_date");

                    if (setObj != null)
                    {
                        BldMeasureObject obj = (BldMeasureObject)setObj;
                        pointParameters[0].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.sokutei_dateTime, _db_engine_convert_from));
                        pointParameters[1].Add("VALUE", "'" + obj.member_id_spAdd + "'");
                        pointParameters[2].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.receive_date, _db_engine_convert_from));
                    }
                    break;
                case "T_EffectiveConf":
                    // T_EffectiveConf is paged by system_date alone.
                    pointParameters = new List<Hashtable>();
                    for (int cnt = 0; cnt < 1; cnt++)
                    {
                        pointParameters.Add(new Hashtable());
                    }
                    pointParameters[0].Add("COLUMN", "system_date");

                    if (setObj != null)
                    {
                        EffectiveConfObject obj = (EffectiveConfObject)setObj;
                        pointParameters[0].Add("VALUE", ConvertSQL_Base.ConvertDatetimeToSQL(obj.system_date, _db_engine_convert_from));
                    }
                    break;
                default:
                    // Any other table name, T_Version included, leaves pointParameters exactly as
                    // it was.
                    return;
            }
        }

        /// <summary>
        /// 指定テーブルの全データを変換
        /// </summary>
        /// <param name="dbType">対象テーブル有りのDBファイル種別</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">SELECTした全行</param>
        /// <returns>変換の成否</returns>
        protected virtual bool WriteACCESS(string dbType, string tableName, DataTable dt)
        {
            DBErrorObject errObj = new DBErrorObject();            

            // M_Group and T_SyncControl produce command objects through ConvertSQL into
            // listUseCommands, while the other tables produce SQL strings in writeSQL. Each list
            // that is non-null at the end is written. A table not in the switch leaves both null,
            // so nothing is written and the method returns true.
            List<SQLCommandObject> listUseCommands = null;
            List<string> writeSQL = null;

            switch (tableName)
            {
#region Master
                // Every case follows the same steps. A Read converter with DBEngine set to the
                // source engine turns the DataTable into objects. A Write converter with DBEngine
                // set to the destination engine turns those objects into statements. The last
                // object then becomes the key for the next batch.
                case "M_Group":
                    listUseCommands = new List<SQLCommandObject>();
                    ConvertGroupRead readCvClass2 = new ConvertGroupRead();
                    List<GroupObject> groupData = new List<GroupObject>();
                    readCvClass2.DBEngine = this._db_engine_convert_from;
                    // A false from either converter returns before anything is written, so none of
                    // the batch's rows reach the .tmp file.
                    if (readCvClass2.DataTable2Object(dt, ref groupData) == false)
                    {
                        return false;
                    }
                    ConvertGroupWrite writeCvClass2 = new ConvertGroupWrite();
                    writeCvClass2.DBEngine = this._db_engine_convert_to;
                    // Unlike most tables, M_Group is converted with ConvertSQL and the argument 2,
                    // and the result goes into listUseCommands rather than writeSQL.
                    if (writeCvClass2.ConvertSQL(2, groupData, ref listUseCommands) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (groupData.Count > 1)
                    {
                        // The key is updated only when the batch held more than one row. With
                        // exactly one row, pointParameters keeps its previous value.
                        SetACCESSPointParameters(tableName, groupData[groupData.Count - 1]);
                    }
                    break;


                case "M_Licence":
                    writeSQL = new List<string>();
                    ConvertLicenceRead readCvClass7 = new ConvertLicenceRead();
                    List<LicenceObject> liceData = new List<LicenceObject>();
                    readCvClass7.DBEngine = this._db_engine_convert_from;
                    if (readCvClass7.DataTable2Object(dt, ref liceData) == false)
                    {
                        return false;
                    }
                    ConvertLicenceWrite writeCvClass7 = new ConvertLicenceWrite();
                    writeCvClass7.DBEngine = this._db_engine_convert_to;
                    // The licence and member converters take a third argument, false, in
                    // ConvertInsertSQL; the other string-based tables call it with two.
                    if (writeCvClass7.ConvertInsertSQL(liceData, ref writeSQL, false) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (liceData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, liceData[liceData.Count - 1]);
                    }
                    break;

                case "M_Member":
                    writeSQL = new List<string>();
                    ConvertMemberRead readCvClass = new ConvertMemberRead();
                    List<MemberObject> memberData = new List<MemberObject>();
                    readCvClass.DBEngine = this._db_engine_convert_from;
                    if (readCvClass.DataTable2Object(dt, ref memberData) == false)
                    {
                        return false;
                    }
                    ConvertMemberWrite writeCvClass = new ConvertMemberWrite();
                    writeCvClass.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass.ConvertInsertSQL(memberData, ref writeSQL, false) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (memberData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, memberData[memberData.Count - 1]);
                    }
                    break;

                // Mail address rows take the same route as members and licences, with a
                // two-argument ConvertInsertSQL.
                case "M_SendMailAddress":
                    writeSQL = new List<string>();
                    ConvertSendMailAddressRead readCvClass3 = new ConvertSendMailAddressRead();
                    List<SendMailAddressObject> sendMailAdrsData = new List<SendMailAddressObject>();
                    readCvClass3.DBEngine = this._db_engine_convert_from;
                    if (readCvClass3.DataTable2Object(dt, ref sendMailAdrsData) == false)
                    {
                        return false;
                    }
                    ConvertSendMailAddressWrite writeCvClass3 = new ConvertSendMailAddressWrite();
                    writeCvClass3.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass3.ConvertInsertSQL(sendMailAdrsData, ref writeSQL) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (sendMailAdrsData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, sendMailAdrsData[sendMailAdrsData.Count - 1]);
                    }
                    break;


                case "M_RecvMailAddress":
                    writeSQL = new List<string>();
                    ConvertRecvMailAddressRead readCvClass4 = new ConvertRecvMailAddressRead();
                    List<RecvMailAddressObject> recvMailAdrsData = new List<RecvMailAddressObject>();
                    readCvClass4.DBEngine = this._db_engine_convert_from;
                    if (readCvClass4.DataTable2Object(dt, ref recvMailAdrsData) == false)
                    {
                        return false;
                    }
                    ConvertRecvMailAddressWrite writeCvClass4 = new ConvertRecvMailAddressWrite();
                    writeCvClass4.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass4.ConvertInsertSQL(recvMailAdrsData, ref writeSQL) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (recvMailAdrsData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, recvMailAdrsData[recvMailAdrsData.Count - 1]);
                    }
                    break;


                case "T_SyncControl":
                    writeSQL = new List<string>();
                    ConvertSyncControlRead readCvClass6 = new ConvertSyncControlRead();
                    List<SyncControlObject> syncCData = new List<SyncControlObject>();
                    readCvClass6.DBEngine = this._db_engine_convert_from;
                    if (readCvClass6.DataTable2Object(dt, ref syncCData) == false)
                    {
                        return false;
                    }
                    ConvertSyncControlWrite writeCvClass6 = new ConvertSyncControlWrite();
                    writeCvClass6.DBEngine = this._db_engine_convert_to;
                    // Like M_Group, T_SyncControl goes through ConvertSQL(2, ...) into
                    // listUseCommands. The writeSQL list created above is also written afterwards
                    // if it is non-null.
                    if (writeCvClass6.ConvertSQL(2, syncCData, ref listUseCommands) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (syncCData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, syncCData[syncCData.Count - 1]);
                    }
                    break;
#endregion
#region DataBase1
                // Alcohol rows arrive with the dummy B_ and bld_ columns that DummyColumn
                // appended; ConvertAlcMeasureRead receives them as part of the DataTable.
                case "T_AlcMeasure":
                    writeSQL = new List<string>();
                    ConvertAlcMeasureRead readCvClass18 = new ConvertAlcMeasureRead();
                    List<AlcMeasureObject> alcMData = new List<AlcMeasureObject>();
                    readCvClass18.DBEngine = this._db_engine_convert_from;
                    if (readCvClass18.DataTable2Object(dt, ref alcMData) == false)
                    {
                        return false;
                    }
                    ConvertAlcMeasureWrite writeCvClass18 = new ConvertAlcMeasureWrite();
                    writeCvClass18.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass18.ConvertInsertSQL(alcMData, ref writeSQL) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (alcMData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, alcMData[alcMData.Count - 1]);
                    }
                    break;

                // The work table has its own read and write converters but shares AlcMeasureObject
                // with T_AlcMeasure.
                case "T_AlcMeasureWork":
                    writeSQL = new List<string>();
                    ConvertAlcMeasureWorkRead readCvClass20 = new ConvertAlcMeasureWorkRead();
                    List<AlcMeasureObject> alcMWData = new List<AlcMeasureObject>();
                    readCvClass20.DBEngine = this._db_engine_convert_from;
                    if (readCvClass20.DataTable2Object(dt, ref alcMWData) == false)
                    {
                        return false;
                    }
                    ConvertAlcMeasureWorkWrite writeCvClass20 = new ConvertAlcMeasureWorkWrite();
                    writeCvClass20.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass20.ConvertInsertSQL(alcMWData, ref writeSQL) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (alcMWData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, alcMWData[alcMWData.Count - 1]);
                    }
                    break;

                case "T_Version":
                    writeSQL = new List<string>();
                    // T_Version rows bypass the converters. Each row becomes one INSERT with
                    // db_version as an integer and edit_datetime formatted for the destination
                    // engine. Example: db_version 4 gives "INSERT INTO T_Version (db_version,
                    // edit_datetime) VALUES (4, <date literal>);". No key is stored for the next
                    // batch.
                    foreach (DataRow row in dt.Rows)
                    {
                        writeSQL.Add(string.Format("INSERT INTO {0} (db_version, edit_datetime) VALUES ({1}, {2});", tableName, Convert.ToInt32(row["db_version"]), ConvertSQL_Base.ConvertDatetimeToSQL(Convert.ToDateTime(row["edit_datetime"]), _db_engine_convert_to)));
                    }
                    break;

                // Blood rows come straight from the source T_BloodMeasure; no dummy columns are
                // added for this table.
                case "T_BloodMeasure":
                    writeSQL = new List<string>();
                    ConvertBldMeasureRead readCvClass22 = new ConvertBldMeasureRead();
                    List<BldMeasureObject> bldMData = new List<BldMeasureObject>();
                    readCvClass22.DBEngine = this._db_engine_convert_from;
                    if (readCvClass22.DataTable2Object(dt, ref bldMData) == false)
                    {
                        return false;
                    }
                    ConvertBldMeasureWrite writeCvClass22 = new ConvertBldMeasureWrite();
                    writeCvClass22.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass22.ConvertInsertSQL(bldMData, ref writeSQL) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (bldMData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, bldMData[bldMData.Count - 1]);
                    }
                    break;

                // Each T_EffectiveConf row is keyed by system_date for the next batch.
                case "T_EffectiveConf":
                    writeSQL = new List<string>();
                    ConvertEffectiveConfRead readCvClass24 = new ConvertEffectiveConfRead();
                    List<EffectiveConfObject> effCData = new List<EffectiveConfObject>();
                    readCvClass24.DBEngine = this._db_engine_convert_from;
                    if (readCvClass24.DataTable2Object(dt, ref effCData) == false)
                    {
                        return false;
                    }
                    ConvertEffectiveConfWrite writeCvClass24 = new ConvertEffectiveConfWrite();
                    writeCvClass24.DBEngine = this._db_engine_convert_to;
                    if (writeCvClass24.ConvertInsertSQL(effCData, ref writeSQL) == false)
                    {
                        return false;
                    }

                    //次抽出用のキーとなる値をセット
                    if (effCData.Count > 1)
                    {
                        SetACCESSPointParameters(tableName, effCData[effCData.Count - 1]);
                    }
                    break;
#endregion           
            }

            // A separate DBControl writes to the destination, so this object's _db_engine and
            // paths stay on the source for the next read. It gets the destination engine and paths
            // and then has both extensions swapped for .tmp. Those are the files that
            // ConvertDataBase later copies over the real ones.
            DBControl uDB = new DBControl();

            //オブジェクトから書き込む場合はパスを差し替える
            uDB.DBEngine = _db_engine_convert_to;
            uDB.SetupDataBaseFile(dbType);
            // Example: a destination main path ending .accdb becomes the same path ending .tmp,
            // the file that ConvertDataBase created from the base file.
            uDB.DataSourceMain = uDB.DataSourceMain.Replace(Path.GetExtension(uDB.DataSourceMain), ".tmp");
            uDB.DataSourceSub = uDB.DataSourceSub.Replace(Path.GetExtension(uDB.DataSourceSub), ".tmp");

            if (listUseCommands != null)
            {
                // Command objects are written before string SQL, and a failure in either returns
                // false. Rows written by earlier batches remain in the .tmp file, which is not
                // copied over the real file after a failure.
                if (!uDB.DBWrite(listUseCommands, ref errObj))
                {
                    return false;
                }
            }

            // For every table except M_Group this is where the rows are actually inserted.
            if (writeSQL != null)
            {
                if (!uDB.DBWrite(writeSQL, ref errObj))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 指定DBファイル種別の全テーブル一覧を取得
        /// </summary>
        /// <param name="dbType">DB種別</param>
        /// <returns>テーブル情報配列</returns>
        protected virtual List<string> TableList(string dbType)
        {
            // The shared field itself is returned, not a copy, so callers must not modify it. Any
            // dbType other than the three names returns null.
            List<string> tables = null;

            //処理別に分岐
            switch (dbType)
            {
                case "Master1":
                    tables = MASTER1_TABLES;
                    break;

                case "Master2":
                    tables = MASTER2_TABLES;
                    break;

                case "Data1":
                    tables = DATA1_TABLES;
                    break;
            }

            return tables;
        }

        /// <summary>
        /// 現行データベースをターゲットバージョンまで順次変換
        /// </summary>
        /// <param name="targetVersion">変換ターゲットのバージョン番号</param>
        /// <returns>変換の成否</returns>
        protected virtual bool ConvertCurrentDB(int targetVersion)
        {
            // Mode 1 is the DATA file, where any failure is fatal. Mode 2 is the backup, where a
            // failure only ends that file's upgrade and the method can still return true.
            Dictionary<int, bool> dbModes = new Dictionary<int, bool>() {
                { 1, true },    //1=DATA
                { 2, false }    //2=BKUP
            };

            DBErrorObject errObj = new DBErrorObject();

            foreach (KeyValuePair<int, bool> dbMode in dbModes)
            {
                //変換先のターゲットVerになるまで順次変換
                int nowVersion = 0;
                // nowVersion is read again from the file on every pass, so the loop only advances
                // if each step writes its version. Example: a DATA file at 2 with target 4 runs
                // steps 3 and 4, then reads 4 and stops.
                while (nowVersion < targetVersion)
                {
                    // The version is read from the file selected by dbMode.Key, which is 1 for the
                    // data file and 2 for the backup.
                    if (!GetDBVersion(dbMode.Key, ref nowVersion, ref errObj))
                    {
                        if (dbMode.Value)
                        {
                            SLC.ErrorFormat(22040104, new object[] { errObj.err_message, errObj.err_sql });
                            return false;
                        }
                        else
                        {
                            // A backup whose version cannot be read is left as it is, and the loop
                            // moves on.
                            break;
                        }
                    }

                    //指定バージョンかどうかチェック
                    if (nowVersion < targetVersion)
                    {
                        // Each step goes exactly one version up. A failed backup step leaves the
                        // backup at the last version it reached.
                        if (!ConvertCurrentDBtoTargetVersion(dbMode.Key, nowVersion + 1))
                        {
                            //場合によってはエラーにしない
                            if (dbMode.Value)
                            {
                                return false;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 指定テーブルの現行データベースを指定したバージョンへ変換
        /// </summary>
        /// <param name="dbMode">DB切り替え⇒1=DATA、2=BKUP</param>
        /// <param name="targetVersion">変換ターゲットのバージョン番号</param>
        /// <returns>変換の成否</returns>
        protected virtual bool ConvertCurrentDBtoTargetVersion(int dbMode, int targetVersion)
        {
            // The SQL is found through the inherited _dbType and _db_engine, so during a copy
            // conversion the source engine's list is used. If any level has no entry, no SQL runs
            // and only the version number is written.
            if (_dicConvertSQL.ContainsKey(_dbType))
            {
                if (_dicConvertSQL[_dbType].ContainsKey(_db_engine))
                {
                    if (_dicConvertSQL[_dbType][_db_engine].ContainsKey(targetVersion))
                    {
                        List<string> sqlList = _dicConvertSQL[_dbType][_db_engine][targetVersion];
                        DBErrorObject errObj = new DBErrorObject();
                        bool flag = false;
                        bool ret = false;

                        try
                        {
                            //排他調整
                            try
                            {
                                // Waits on the inherited _syncobj mutex for at most
                                // DB_LOCK_WAIT_TIMEOUT. On timeout it returns false with neither
                                // the SQL nor the version applied.
                                ret = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                                //タイムアウトの場合は終了
                                if (!ret)
                                {
                                    return false;
                                }
                            }
                            catch (AbandonedMutexException)
                            {
                                //falseだが処理は継続
                                ret = true;
                            }

                            // If the wait threw AbandonedMutexException, this thread still owns
                            // the mutex; ret was set to true so the finally block releases it.
                            string fillPath = string.Empty;

                            //変換SQLを実行する
                            if (DBWrite(sqlList, SetDataSource(dbMode, ref fillPath)))
                            {
                                flag = true;
                            }
                            else
                            {
                                SLC.Error(72450014);
                                flag = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            SLC.Error(72450024, ex);
                            SetSystemErrObj(ref errObj);
                            flag = false;
                        }
                        finally
                        {
                            if (ret)
                            {
                                // Released only when it was acquired, the abandoned case included.
                                // An early timeout return passes through here with ret false and
                                // releases nothing.
                                _syncobj.ReleaseMutex();
                            }
                        }

                        if (!flag)
                        {
                            // After a failed SQL run the method returns before WriteVersion, so
                            // the file keeps its previous version number.
                            return false;
                        }
                    }
                }
            }

            //バージョンを更新する
            return WriteVersion(dbMode, targetVersion);
        }

        /// <summary>
        /// Data1のver4からver5への変換
        /// </summary>
        /// <returns>変換の成否</returns>
        protected virtual bool ConvertData1Version4to5()
        {
            // Same data-then-backup split as ConvertCurrentDB, but with a fixed step: DATA1_V5
            // creates T_Temperature and version 5 is written. Nothing is read first;
            // ConvertDataBase has already found 4 in the DATA file.
            Dictionary<int, bool> dbModes = new Dictionary<int, bool>() {
                { 1, true },    //1=DATA
                { 2, false }    //2=BKUP
            };

            foreach (KeyValuePair<int, bool> dbMode in dbModes)
            {
                DBErrorObject errObj = new DBErrorObject();
                bool flag = false;
                bool ret = false;

                try
                {
                    //排他調整
                    try
                    {
                        // A lock timeout returns false even on the backup pass, unlike the backup
                        // failures handled below.
                        ret = _syncobj.WaitOne(DB_LOCK_WAIT_TIMEOUT, false);

                        //タイムアウトの場合は終了
                        if (!ret)
                        {
                            return false;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        //falseだが処理は継続
                        ret = true;
                    }

                    // DATA1_V5 is a single CREATE TABLE T_Temperature, written with Counter and
                    // BIT DEFAULT NO. It runs against the DATA file on the first pass and the
                    // backup on the second.
                    string fillPath = string.Empty;

                    //変換SQLを実行する
                    if (DBWrite(DATA1_V5, SetDataSource(dbMode.Key, ref fillPath)))
                    {
                        flag = true;
                    }
                    else
                    {
                        SLC.Error(72450014);
                        flag = false;
                    }
                }
                catch (Exception ex)
                {
                    SLC.Error(72450024, ex);
                    SetSystemErrObj(ref errObj);
                    flag = false;
                }
                finally
                {
                    if (ret)
                    {
                        _syncobj.ReleaseMutex();
                    }
                }

                // The version is written only after the CREATE succeeded, and a failed version
                // write counts as a failure of this pass.
                if (flag)
                    flag = WriteVersion(dbMode.Key, 5);

                // Only a DATA failure stops the method. A backup failure is ignored and the loop
                // ends normally.
                if (!flag && dbMode.Value)
                {
                    return false;
                }
            }

            // True once the DATA file holds T_Temperature and version 5, whatever happened to the
            // backup.
            return true;
        }

        #endregion
    }
}
