/*
 * Writes a daily maintenance log of alcohol, blood-pressure and temperature measurement records as
 * Shift_JIS CSV under the application data folder, with one subfolder per measurement kind and one
 * file per system date. Each public write method builds its folder and file path from the
 * inherited _baseLogDirectory and _directoryHead and creates the folder when it is missing. It
 * then turns its list of measurement objects into rows with the matching MakeDataRec method and
 * retries FileAccessClass.OutPutCsv until a call returns or five seconds pass. Every row is a list
 * of strings whose column positions come only from the order of the Add calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RecCore.Global;
using RecCore.Object;
using TDUtil.FileIO;
using VeltaRel.Global;
using System.IO;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// Unlike the IF logger, which hands text to the inherited WriteLogData, this class writes its
    /// CSV files itself through FileAccessClass.
    /// </summary>
    public class Log_MaintenanceClass : RecCore.FileIO.Log_CommonLogicClass
    {
        /// <summary>
        /// 日付分の計測結果ファイル名
        /// </summary>
        public virtual string FileNameConvDayMeasureResult
        {
            // Recomputed on every read from AlcRecUtilityClass.GetSystemDate(), so once that date
            // changes, the next write goes to a new file instead of the previous day's.
            get
            {
                // The initial empty string is always replaced; the result is the date as eight
                // digits in yyyyMMdd order followed by .log.
                string filename = "";
                filename = AlcRecUtilityClass.GetSystemDate().ToString("yyyyMMdd") + ".log";
                return filename;
            }
        }

        /// <summary>
        /// ログライタークラスのコンストラクタ
        /// </summary>
        public Log_MaintenanceClass()
        {
            // Only the base directory is set here; _directoryHead keeps whatever value the base
            // class gives it, and every write method still inserts it as its own path segment
            // between backslashes.
            _baseLogDirectory = @"\log\maintenance";
        }

        /// <summary>
        /// アルコール測定のメンテナンスログを書き込む。
        /// </summary>
        /// <param name="alcMesObj">送信ファイル書込み結果クラス</param>
        public virtual bool alcMaintenanceWriteLog(List<AlcMeasureObject> alcMesObj)
        {
            // bResult is also the loop condition: it becomes true only after OutPutCsv returns
            // without throwing, and stays false if the retry time runs out.
            bool bResult = false;
            string sDirectory;
            string sFileName;
            // ログ出力データ作製準備
            sDirectory = TDUtilGlobalData.Setting.applicationDataFolder + _baseLogDirectory + @"\" + _directoryHead + @"\alcohol\";
            // The directory string is applicationDataFolder, _baseLogDirectory, a backslash,
            // _directoryHead and \alcohol\. Because it ends in a separator, appending the
            // date-named file name places the file inside that folder.
            sFileName = sDirectory + FileNameConvDayMeasureResult;

            //フォルダが無かったら作成
            if (!Directory.Exists(sDirectory))
            {
                // Creating the folder first keeps the first record of a new day or kind from
                // failing on a missing directory; CreateDirectory also creates any missing parent
                // folders in the path.
                Directory.CreateDirectory(sDirectory);
            }

            List<List<string>> csvDataList = new List<List<string>>();
            // One FileAccessClass instance serves every retry attempt below.
            FileAccessClass FileClass = new FileAccessClass();

            // ログ出力データ作製
            csvDataList = alcMakeDataRec(alcMesObj);

            //ファイル書き出し
            int waitMilliSecond = 5000;
            // The five-second window starts here, after the rows are built, so time spent
            // converting records does not count against it.
            DateTime timeoutStartTime = System.DateTime.Now;
            while (!bResult)
            {
                try
                {
                    // The elapsed time is checked before each attempt, and the first check runs at
                    // almost zero elapsed, so at least one write is always tried. If every attempt
                    // throws, the loop retries at once with no pause and leaves with bResult false
                    // once 5000 ms have passed.
                    if ((System.DateTime.Now - timeoutStartTime).TotalMilliseconds >= waitMilliSecond)
                    {
                        //リトライ時間超過でログ書込みをあきらめる。
                        break;
                    }
                    // Every attempt passes the same file name, flag, encoding and full row list,
                    // so a retry sends all rows again rather than resuming.
                    FileClass.OutPutCsv(sFileName, true, Encoding.GetEncoding("Shift_JIS"), csvDataList);
                    bResult = true;
                }
                catch (Exception)
                {
                    // Any exception from the write counts as a failed attempt and is swallowed
                    // here. Exceptions raised earlier, while creating the folder or building rows,
                    // are outside this try and reach the caller.
                    bResult = false;
                    continue;
                }
            }
            // true means one OutPutCsv call returned normally; false means the five-second window
            // ran out first.
            return bResult;
        }

        /// <summary>
        /// 血圧測定のメンテナンスログを書き込む。
        /// </summary>
        /// <param name="bldObj">送信ファイル書込み結果クラス</param>
        public virtual bool bldMaintenanceWriteLog(List<BldMeasureObject> bldObj)
        {
            // Follows the same steps as alcMaintenanceWriteLog, except that rows come from
            // bldMakeDataRec.
            bool bResult = false;
            string sDirectory;
            string sFileName;
            // ログ出力データ作製準備
            sDirectory = TDUtilGlobalData.Setting.applicationDataFolder + _baseLogDirectory + @"\" + _directoryHead + @"\blood\";
            // The only path difference from the alcohol method is the \blood\ subfolder; the
            // date-named file name is shared, so each kind gets a same-named file in its own
            // folder.
            sFileName = sDirectory + FileNameConvDayMeasureResult;

            //フォルダが無かったら作成
            if (!Directory.Exists(sDirectory))
            {
                Directory.CreateDirectory(sDirectory);
            }

            List<List<string>> csvDataList = new List<List<string>>();
            FileAccessClass FileClass = new FileAccessClass();


            // ログ出力データ作製
            csvDataList = bldMakeDataRec(bldObj);

            //ファイル書き出し
            int waitMilliSecond = 5000;
            // Same five-second retry window as the alcohol method, measured from after the rows
            // are built.
            DateTime timeoutStartTime = System.DateTime.Now;
            while (!bResult)
            {
                try
                {
                    if ((System.DateTime.Now - timeoutStartTime).TotalMilliseconds >= waitMilliSecond)
                    {
                        //リトライ時間超過でログ書込みをあきらめる。
                        break;
                    }
                    // Same arguments on every attempt; a failure is swallowed below and retried at
                    // once.
                    FileClass.OutPutCsv(sFileName, true, Encoding.GetEncoding("Shift_JIS"), csvDataList);
                    bResult = true;
                }
                catch (Exception)
                {
                    bResult = false;
                    continue;
                }
            }
            return bResult;
        }

        /// <summary>
        /// 体温測定のメンテナンスログを書き込む。
        /// </summary>
        /// <param name="tmpObj">送信ファイル書込み結果クラス</param>
        public virtual bool tmpMaintenanceWriteLog(List<TemperatureMeasureObject> tmpObj)
        {
            // Follows the same steps as alcMaintenanceWriteLog, except that the subfolder is
            // \temperature\ and rows come from tmpMakeDataRec.
            bool bResult = false;
            string sDirectory;
            string sFileName;
            // ログ出力データ作製準備
            sDirectory = TDUtilGlobalData.Setting.applicationDataFolder + _baseLogDirectory + @"\" + _directoryHead + @"\temperature\";
            sFileName = sDirectory + FileNameConvDayMeasureResult;

            //フォルダが無かったら作成
            if (!Directory.Exists(sDirectory))
            {
                Directory.CreateDirectory(sDirectory);
            }

            List<List<string>> csvDataList = new List<List<string>>();
            FileAccessClass FileClass = new FileAccessClass();

            // ログ出力データ作製
            csvDataList = tmpMakeDataRec(tmpObj);

            //ファイル書き出し
            int waitMilliSecond = 5000;
            DateTime timeoutStartTime = System.DateTime.Now;
            // The retry loop ends either when a write returns normally or when 5000 ms have
            // elapsed; in the latter case it returns false.
            while (!bResult)
            {
                try
                {
                    if ((System.DateTime.Now - timeoutStartTime).TotalMilliseconds >= waitMilliSecond)
                    {
                        //リトライ時間超過でログ書込みをあきらめる。
                        break;
                    }
                    FileClass.OutPutCsv(sFileName, true, Encoding.GetEncoding("Shift_JIS"), csvDataList);
                    bResult = true;
                }
                catch (Exception)
                {
                    bResult = false;
                    continue;
                }
            }
            return bResult;
        }

        /// <summary>
        /// アルコール測定ログのデータを作る。
        /// </summary>
        protected virtual List<List<string>> alcMakeDataRec(List<AlcMeasureObject> alcobjs)
        {

            FileAccessClass FileClass = new FileAccessClass();

            // CSV出力データ作製
            List<List<string>> csvDataList = new List<List<string>>();
            // Each input object becomes exactly one row, in input order. An empty list yields an
            // empty row list, which still reaches the write step, and a null list throws from
            // foreach before any row is built.
            foreach (AlcMeasureObject alcobj in alcobjs)
            {
                // Each alcohol row has 57 columns. Inserting or removing an Add shifts every later
                // column, so any change must keep the same order everywhere these files are read.
                List<string> csvRecList = new List<string>();

                csvRecList.Add(alcobj.member_id_spAdd);//member_id_spAdd;メンバーID_枝番
                csvRecList.Add(alcobj.company_cd_spAdd);//company_cd_spAdd;企業コード_枝番
                // Every date column in these rows uses yyyy/MM/dd HH:mm:ss, a 24-hour clock with
                // seconds.
                csvRecList.Add(alcobj.sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_dateTime;計測日時
                csvRecList.Add(alcobj.sokutei_startDateTime.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_startDateTime;送信開始日時
                csvRecList.Add(alcobj.sokutei_result.ToString());//sokutei_result;検査結果
                csvRecList.Add(alcobj.sokutei_picFileName);//sokutei_picFileName;測定画像ファイル名
                // Base64 turns the check-code bytes into text that fits in one CSV field;
                // Convert.ToBase64String throws ArgumentNullException if the array is null.
                csvRecList.Add(Convert.ToBase64String(alcobj.sokutei_picCheckCd).ToString());//sokutei_picCheckCd;測定画像チェックコード
                // Boolean fields are written as 1 for true and 0 for false, here and in every
                // other flag column of these rows.
                if (alcobj.isSokutei_picCheckOK)
                {
                    csvRecList.Add("1");//isSokutei_picCheckOK;測定画像チェックOKフラグ
                }
                else
                {
                    csvRecList.Add("0");
                }
                csvRecList.Add(alcobj.sokutei_movieFileName);//sokutei_movieFileName;測定動画ファイル名
                csvRecList.Add(alcobj.sokutei_way.ToString());//sokutei_way;測定時動作
                csvRecList.Add(alcobj.sokutei_endWay.ToString());//sokutei_endWay;測定終了時動作
                csvRecList.Add(alcobj.sokutei_placeName);//sokutei_placeName;測定場所（現在地）
                csvRecList.Add(alcobj.sokutei_placeIdo);//sokutei_placeIdo;測定場所緯度
                csvRecList.Add(alcobj.sokutei_placeKeido);//sokutei_placeKeido;測定場所経度
                csvRecList.Add(alcobj.sokutei_placeAddress);//sokutei_placeAddress;測定場所住所
                csvRecList.Add(alcobj.sokutei_count.ToString());//sokutei_count;測定回数
                csvRecList.Add(alcobj.sokutei_licLimitDays.ToString());//sokutei_licLimitDays;測定ライセンス有効期限
                csvRecList.Add(alcobj.receive_date.ToString("yyyy/MM/dd HH:mm:ss"));//receive_date;受信日時
                csvRecList.Add(alcobj.system_date.ToString("yyyy/MM/dd HH:mm:ss"));//system_date;システム日時
                csvRecList.Add(alcobj.sokutei_system_date.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_system_date;計測時システム日時
                csvRecList.Add(alcobj.fw_count.ToString());//fw_count;送信回数
                csvRecList.Add(alcobj.recv_popAccount);//recv_popAccount;受信メールアカウント
                csvRecList.Add(alcobj.recv_popUID);//recv_popUID;受信メールUID
                csvRecList.Add(alcobj.recv_popRecvDatetime.ToString("yyyy/MM/dd HH:mm:ss"));//recv_popRecvDatetime;受信メール受信日時
                csvRecList.Add(alcobj.edit_datetime.ToString("yyyy/MM/dd HH:mm:ss"));//edit_datetime;レコード作成日時
                csvRecList.Add(alcobj.sensor_cerial.ToString());//sensor_cerial;アルコールセンサシリアル
                csvRecList.Add(alcobj.car_no.ToString());//car_no;車両コード
                csvRecList.Add(alcobj.kinmu_kubun.ToString());//kinmu_kubun;勤務区分
                csvRecList.Add(alcobj.member_officeCd_spAdd);//member_officeCd_spAdd;運転者営業所_枝番
                csvRecList.Add(alcobj.sokutei_officeCd_spAdd);//sokutei_officeCd_spAdd;測定点呼者営業所_枝番
                csvRecList.Add(alcobj.bld_hi.ToString());//bld_hi;血圧測定値最高
                csvRecList.Add(alcobj.bld_low.ToString());//bld_low;血圧測定値最低
                csvRecList.Add(alcobj.bld_pulse.ToString());//bld_pulse;血圧測定値脈拍
                csvRecList.Add(alcobj.bld_taion.ToString());//bld_taion;血圧測定体温
                csvRecList.Add(alcobj.misokutei_cd.ToString());//misokutei_cd;未測定理由コード
                csvRecList.Add(alcobj.misokutei_txt);//misokutei_txt;未測定理由内容文字列
                if (alcobj.isSokutei_valCheckOK)
                {
                    csvRecList.Add("1");//isSokutei_valCheckOK
                }
                else
                {
                    csvRecList.Add("0");
                }
                csvRecList.Add(alcobj.monitor_order.ToString());//monitor_order;管理者通知_送信順番
                csvRecList.Add(alcobj.recv_maildataFileName);//recv_maildataFileName;受信maildataファイル名
                csvRecList.Add(alcobj.icCardNumber.ToString());//icCardNumber;ICカードID文字列
                // These eight columns are fixed values, three empty strings and then five zeros,
                // written for every row regardless of the object, which keeps power_reason and the
                // later columns at the same positions.
                csvRecList.Add(string.Empty);//各自で設定しないこと;★★ （項目使用予定あり）パンアルコールコード１
                csvRecList.Add(string.Empty);//各自で設定しないこと;★★ （項目使用予定あり）運送会社コード
                csvRecList.Add(string.Empty);//各自で設定しないこと;★★ （項目使用予定あり）営業所コード
                csvRecList.Add("0");//各自で設定しないこと;★★ （項目使用予定あり）応答回数
                csvRecList.Add("0");//各自で設定しないこと;★★ （項目使用予定あり）応答最大回数
                csvRecList.Add("0");//各自で設定しないこと;★★ （項目使用予定あり）応答モード
                csvRecList.Add("0");//各自で設定しないこと;★★ （項目使用予定あり）応答結果取得状態
                csvRecList.Add("0");//各自で設定しないこと;★★ （項目使用予定あり）応答結果
                csvRecList.Add(alcobj.power_reason);//power_reason;電源入力理由文字列
                csvRecList.Add(alcobj.broken_reason);//broken_reason;故障項目文字列
                csvRecList.Add(alcobj.misokutei_generation.ToString());//misokutei_generation;未測定点呼世代
                csvRecList.Add(alcobj.misokutei_create_datetime.ToString("yyyy/MM/dd HH:mm:ss"));//misokutei_create_datetime;未測定点呼発生日時
                csvRecList.Add(alcobj.daily_time.ToString("yyyy/MM/dd HH:mm:ss"));//daily_time
                // isMisokutei_Available is encoded with the same 1/0 rule as the other flags.
                if (alcobj.isMisokutei_Available)
                {
                    csvRecList.Add("1");//isMisokutei_Available;未測定未発生フラグ
                }
                else
                {
                    csvRecList.Add("0");
                }
                csvRecList.Add(alcobj.sender_receive_date.ToString("yyyy/MM/dd HH:mm:ss"));//sender_receive_date;受信日時
                if (alcobj.isUseGroup1)
                {
                    csvRecList.Add("1");//isUseGroup1
                }
                else
                {
                    csvRecList.Add("0");
                }
                if (alcobj.isUseGroup2)
                {
                    csvRecList.Add("1");//isUseGroup2
                }
                else
                {
                    csvRecList.Add("0");
                }
                // The row is added only after all of its columns are appended, so every row in the
                // list has the full column count.
                csvDataList.Add(csvRecList);
            }
            return csvDataList;
        }

        /// <summary>
        /// 血圧測定ログのデータを作る。
        /// </summary>
        protected virtual List<List<string>> bldMakeDataRec(List<BldMeasureObject> bldobjs)
        {

            FileAccessClass FileClass = new FileAccessClass();

            // CSV出力データ作製
            List<List<string>> csvDataList = new List<List<string>>();
            // One row is produced per blood-pressure object, in input order; an empty input gives
            // an empty result.
            foreach (BldMeasureObject bldobj in bldobjs)
            {
                // Each blood-pressure row has 36 columns, ending with the two group flags. It has
                // a different layout from the alcohol row, though some fields such as bld_hi
                // appear in both.
                List<string> csvRecList = new List<string>();

                csvRecList.Add(bldobj.member_id_spAdd);//member_id_spAdd;メンバーID_枝番
                csvRecList.Add(bldobj.company_cd_spAdd);//company_cd_spAdd;企業コード_枝番
                csvRecList.Add(bldobj.sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_dateTime;計測日時
                csvRecList.Add(bldobj.sokutei_way.ToString());//sokutei_way;測定時動作
                csvRecList.Add(bldobj.sokutei_placeName);//sokutei_placeName;測定場所（現在地）
                csvRecList.Add(bldobj.receive_date.ToString("yyyy/MM/dd HH:mm:ss"));//receive_date;受信日時
                csvRecList.Add(bldobj.system_date.ToString("yyyy/MM/dd HH:mm:ss"));//system_date;システム日時
                csvRecList.Add(bldobj.sokutei_system_date.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_system_date;計測時システム日時
                csvRecList.Add(bldobj.fw_count.ToString());//fw_count;送信回数
                csvRecList.Add(bldobj.sokutei_licLimitDays.ToString());//sokutei_licLimitDays;測定ライセンス有効期限
                csvRecList.Add(bldobj.recv_popAccount);//recv_popAccount;受信メールアカウント
                csvRecList.Add(bldobj.recv_popUID);//recv_popUID;受信メールUID
                csvRecList.Add(bldobj.recv_popRecvDatetime.ToString("yyyy/MM/dd HH:mm:ss"));//recv_popRecvDatetime;受信メール受信日時
                csvRecList.Add(bldobj.recv_maildataFileName);//recv_maildataFileName;受信maildataファイル名
                csvRecList.Add(bldobj.edit_datetime.ToString("yyyy/MM/dd HH:mm:ss"));//edit_datetime;レコード編集日時
                // The office codes here go through ToString(), whereas the alcohol row writes the
                // string fields member_officeCd_spAdd and sokutei_officeCd_spAdd instead.
                csvRecList.Add(bldobj.member_officeCd.ToString());//member_officeCd;メンバー営業所コード
                csvRecList.Add(bldobj.sokutei_officeCd.ToString());//sokutei_officeCd;測定点呼者営業所コード
                csvRecList.Add(bldobj.sender_receive_date.ToString("yyyy/MM/dd HH:mm:ss"));//sender_receive_date;受信日時
                csvRecList.Add(bldobj.bld_hi.ToString());//bld_hi;血圧測定値最高
                csvRecList.Add(bldobj.bld_low.ToString());//bld_low;血圧測定値最低
                csvRecList.Add(bldobj.bld_pulse.ToString());//bld_pulse;血圧測定値脈拍
                csvRecList.Add(bldobj.bld_hi_per.ToString());//bld_hi_per;血圧変化率_最高率
                csvRecList.Add(bldobj.bld_low_per.ToString());//bld_low_per;血圧変化率_最低率
                csvRecList.Add(bldobj.bld_pulse_per.ToString());//bld_pulse_per;血圧変化率_脈拍率
                csvRecList.Add(bldobj.txt_1);//txt_1;連携情報1
                csvRecList.Add(bldobj.txt_2);//txt_2;連携情報2
                csvRecList.Add(bldobj.txt_3);//txt_3;連携情報3
                csvRecList.Add(bldobj.txt_4);//txt_4;連携情報4
                csvRecList.Add(bldobj.txt_5);//txt_5;連携情報5
                csvRecList.Add(bldobj.linkInfoCD.ToString());//linkInfoCD;血圧連携CD
                csvRecList.Add(bldobj.val_2.ToString());//val_2;連携情報2
                csvRecList.Add(bldobj.val_3.ToString());//val_3;連携情報3
                csvRecList.Add(bldobj.val_4.ToString());//val_4;連携情報4
                csvRecList.Add(bldobj.val_5.ToString());//val_5;連携情報5
                // The group flags use the same 1/0 encoding as the alcohol row.
                if (bldobj.isUseGroup1)
                {
                    csvRecList.Add("1");//isUseGroup1
                }
                else
                {
                    csvRecList.Add("0");
                }
                if (bldobj.isUseGroup2)
                {
                    csvRecList.Add("1");//isUseGroup2
                }
                else
                {
                    csvRecList.Add("0");
                }

                csvDataList.Add(csvRecList);
            }
            return csvDataList;
        }

        /// <summary>
        /// 体温測定ログのデータを作る。
        /// </summary>
        protected virtual List<List<string>> tmpMakeDataRec(List<TemperatureMeasureObject> tmpobjs)
        {
            FileAccessClass FileClass = new FileAccessClass();

            // CSV出力データ作製
            List<List<string>> csvDataList = new List<List<string>>();
            // One row is produced per temperature object, in input order; an empty input gives an
            // empty result.
            foreach (TemperatureMeasureObject tmpobj in tmpobjs)
            {
                // Each temperature row has 31 columns, including nine fixed placeholders at the
                // end.
                List<string> csvRecList = new List<string>();

                csvRecList.Add(tmpobj.member_id_spAdd);//member_id_spAdd;メンバーID_枝番
                csvRecList.Add(tmpobj.company_cd_spAdd);//company_cd_spAdd;企業コード_枝番
                csvRecList.Add(tmpobj.sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_dateTime;計測日時
                csvRecList.Add(tmpobj.sokutei_placeName);//sokutei_placeName;測定場所（現在地）
                csvRecList.Add(tmpobj.alc_sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"));//alc_sokutei_dateTime;【連携用】ｱﾙｺｰﾙ測定日時
                csvRecList.Add(tmpobj.bld_sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"));//bld_sokutei_dateTime;【連携用】血圧測定日時
                csvRecList.Add(tmpobj.alc_bld_receive_date.ToString("yyyy/MM/dd HH:mm:ss"));//alc_bld_receive_date;【連携用】ｱﾙｺｰﾙ・血圧送信日時
                csvRecList.Add(tmpobj.receive_date.ToString("yyyy/MM/dd HH:mm:ss"));//receive_date;受信日時
                csvRecList.Add(tmpobj.system_date.ToString("yyyy/MM/dd HH:mm:ss"));//system_date;システム日時
                csvRecList.Add(tmpobj.sokutei_system_date.ToString("yyyy/MM/dd HH:mm:ss"));//sokutei_system_date;計測時システム日時
                // The values 0 and -1 are written unscaled through F0, as 0 and -1. Any other
                // reading is multiplied by ten and written as a whole number, so 36.5 becomes 365.
                // Convert.ToInt16 rounds rather than truncates, so 36.57 gives 366, and it throws
                // OverflowException when the scaled value falls outside -32768 to 32767.
                if (tmpobj.taion == 0 || tmpobj.taion == -1)//taion;推奨体温
                {
                    csvRecList.Add(tmpobj.taion.ToString("F0"));
                }
                else
                {
                    csvRecList.Add((Convert.ToInt16(tmpobj.taion * 10)).ToString());
                }
                // buttai_ondo follows the same rule as taion: 0 and -1 unchanged, anything else
                // scaled by ten, so 33.2 becomes 332.
                if (tmpobj.buttai_ondo == 0 || tmpobj.buttai_ondo == -1)//buttai_ondo;体温センサ部体温
                {
                    csvRecList.Add(tmpobj.buttai_ondo.ToString("F0"));
                }
                else
                {
                    csvRecList.Add((Convert.ToInt16(tmpobj.buttai_ondo * 10)).ToString());
                }
                // kion uses the same 0/-1 passthrough and times-ten scaling.
                if (tmpobj.kion == 0 || tmpobj.kion == -1)//kion;検温部体温
                {
                    csvRecList.Add(tmpobj.kion.ToString("F0"));
                }
                else
                {
                    csvRecList.Add((Convert.ToInt16(tmpobj.kion * 10)).ToString());
                }
                csvRecList.Add(tmpobj.kisyu);//kisyu;機種
                csvRecList.Add(tmpobj.seizo_bango);//seizo_bango;製造番号
                csvRecList.Add(tmpobj.unit_sokutei_dateTime.ToString("yyyy/MM/dd HH:mm:ss"));//unit_sokutei_dateTime;計測日時
                // heinetsu_sokuteizi uses the same 0/-1 passthrough and times-ten scaling as the
                // other temperature readings.
                if (tmpobj.heinetsu_sokuteizi == 0 || tmpobj.heinetsu_sokuteizi == -1)//heinetsu_sokuteizi;平熱測定値
                {
                    csvRecList.Add(tmpobj.heinetsu_sokuteizi.ToString("F0"));
                }
                else
                {
                    csvRecList.Add((Convert.ToInt16(tmpobj.heinetsu_sokuteizi * 10)).ToString());
                }
                csvRecList.Add(tmpobj.toriatsukai_type.ToString());//toriatsukai_type;取扱い種別
                if (tmpobj.isUseGroup1)
                {
                    csvRecList.Add("1");//isUseGroup1
                }
                else
                {
                    csvRecList.Add("0");
                }
                if (tmpobj.isUseGroup2)
                {
                    csvRecList.Add("1");//isUseGroup2
                }
                else
                {
                    csvRecList.Add("0");
                }
                csvRecList.Add(tmpobj.edit_datetime.ToString("yyyy/MM/dd HH:mm:ss"));//edit_datetime
                csvRecList.Add(tmpobj.unit_kisyu);//unit_kisyu;機種
                // The last nine columns are fixed values, four empty strings and then five zeros,
                // identical in every row.
                csvRecList.Add(string.Empty);//各自で設定しないこと
                csvRecList.Add(string.Empty);//各自で設定しないこと
                csvRecList.Add(string.Empty);//各自で設定しないこと
                csvRecList.Add(string.Empty);//各自で設定しないこと
                csvRecList.Add("0");//各自で設定しないこと
                csvRecList.Add("0");//各自で設定しないこと
                csvRecList.Add("0");//各自で設定しないこと
                csvRecList.Add("0");//各自で設定しないこと
                csvRecList.Add("0");//各自で設定しないこと

                csvDataList.Add(csvRecList);
            }
            return csvDataList;
        }
    }
}
