/*
 * Writes the day's measurement records to a Shift_JIS file named after the system date, inside a
 * Data subfolder of the configured application folder, and creates that folder when an instance is
 * built. OutPutDayOfAlcMeasurement first turns the record list into rows with MakeDataRec. It then
 * unhides the target file and writes it, retrying until a write succeeds or five seconds pass.
 * Finally it hides the file again through SwichFileHidden. MsgObj is replaced on each call and
 * keeps the last result code set during the write, and each outcome is also logged through _SLC.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using VeltaRel.FileIO;
using VeltaRel.Global;
using TDUtil.FileIO;
using RecCore.Global;
using RecCore.Object;
using TDUtil.Common;

namespace RecFileIO.FileIO
{
    public class OutPutDayOfAlcMeasurementClass_Base
    {
        /// <summary>
        /// Read from the global settings at construction; the constructor body runs after this
        /// initializer, so it already sees this value when it creates the Data folder.
        /// </summary>
        protected string _PathApplicationDataFolder = GlobalData.Setting.CommonSection.alcsysFolder;
        protected SystemLogClass _SLC = new SystemLogClass();
        protected MsgObject _MsgObj = new MsgObject();

        public OutPutDayOfAlcMeasurementClass_Base()
        {

            // PathConvDayMeasureResult is virtual, so a derived override is called here before
            // that class's own constructor body has run. The folder is created only here, so
            // changing PathApplicationDataFolder later does not create a new Data folder.
            if (!Directory.Exists(PathConvDayMeasureResult))
            {
                var DI_tmp = Directory.CreateDirectory(PathConvDayMeasureResult);
            }
        }
        public virtual string PathApplicationDataFolder
        {
            get
            {
                return (_PathApplicationDataFolder);
            }
            set
            {
                // Setting this moves every later path, because the Data folder and the full path
                // are recomputed from this field on each read.
                _PathApplicationDataFolder = value;
            }
        }
        /// <summary>
        /// 取込み日測定結果CSVファイルパス
        /// </summary>
        public virtual string PathConvDayMeasureResult
        {
            get
            {
                return (Path.Combine(_PathApplicationDataFolder, "Data"));
            }
        }
        /// <summary>
        /// 取込み日測定結果CSVファイル名
        /// </summary>
        public virtual string FileNameConvDayMeasureResult
        {
            get
            {
                // Recomputed on every read from the system date in yyyyMMdd form plus .dat, so
                // each day writes its own file, and two reads on either side of midnight give
                // different names.
                return (AlcRecUtilityClass.GetSystemDate().ToString("yyyyMMdd") + ".dat");
            }
        }
        /// <summary>
        /// 取込み日測定結果CSVフルパス
        /// </summary>
        public virtual string FullPathConvDayMeasureResult
        {
            get
            {
                return (Path.Combine(PathConvDayMeasureResult, FileNameConvDayMeasureResult));
            }
        }
        public virtual MsgObject MsgObj
        {
            get
            {
                return (_MsgObj);
            }
            set
            {
                // OutPutDayOfAlcMeasurement replaces this object on every call, so an instance set
                // beforehand is discarded; read the code after the call returns.
                _MsgObj = value;
            }
        }
        /// <summary>
        /// 取込み日測定結果格納用CSV
        /// </summary>
        /// <param name="objs">測定結果情報リスト</param>
        /// <returns></returns>
        public virtual bool OutPutDayOfAlcMeasurement(List<AlcMeasureObject> objs)
        {
            bool ret = false;
            // Captured once, so every write attempt and the final re-hide use the same file even
            // if the date changes while retrying.
            var fullPath = FullPathConvDayMeasureResult;
            this.MsgObj = new MsgObject();
            var rec_all = new List<List<string>>();
            var FA = new FileAccessClass();
            // Rows are built once, outside the try block, so an exception here, such as from a
            // null list, goes straight to the caller and is not retried. An empty list gives no
            // rows, but the write is still attempted.
            rec_all = MakeDataRec(objs);
            // The retry limit is measured from strStart, so attempts stop once five seconds have
            // passed since just before the first one.
            int lngTimeOutMilliSecond = 5000;
            DateTime strStart = DateTime.Now;
            // ファイルの書込み処理（他のアプリ、サービス等がアクセスしている場合はトライ）
            while (ret == false)
            {
                try
                {
                    // Checked first in each pass, so an attempt that started before the limit
                    // still runs to its end; after the break, ret stays false.
                    if ((DateTime.Now - strStart).TotalMilliseconds >= lngTimeOutMilliSecond)
                    {
                        break;
                    }
                    // 出力先ファイルのシステム属性の隠し解除を試みる。
                    if (!SwichFileHidden(fullPath, false))
                    {
                        ret = false;
                        // continue goes back to the while test, so a failed unhide leads to
                        // another timeout check and a new try instead of a write.
                        continue;
                    }
                    // Any exception from the encoding lookup or from the write lands in the catch
                    // below, and the loop then tries again.
                    FA.OutPutCsv(fullPath, true, Encoding.GetEncoding("Shift_JIS"), rec_all, 0);
                    // The success code 65201011 is stored and logged at debug level, and setting
                    // ret to true ends the loop.
                    this.MsgObj.cd = 65201011;
                    _SLC.Debug(this.MsgObj.cd);
                    ret = true;
                }
                catch (Exception ex)
                {
                    // Each failed attempt overwrites MsgObj.cd with 65204014 and logs the
                    // exception, so a file that stays locked can log several errors before one
                    // attempt succeeds or time runs out.
                    this.MsgObj.cd = 65204014;
                    _SLC.Error(this.MsgObj.cd, ex);
                    ret = false;
                }
            }

            // 書込んだファイルを隠しファイルにまた戻す
            SwichFileHidden(fullPath, true);

            // True only if an attempt wrote the file. The file was hidden again just before this
            // line whether or not the write succeeded, and a failure to hide it shows only in the
            // warning log.
            return ret;
        }
        /// <summary>
        ///  ファイルのシステム属性の隠し設定/解除を行う。
        /// </summary>
        public virtual bool SwichFileHidden(string fileName, bool isHidden)
        {
            // Returns true when nothing needed doing or the change succeeded, and false only when
            // changing the attribute threw.
            var result = true;
            if (!File.Exists(fileName))
            {
                // A missing file counts as success, so the first write of a day, made before the
                // file exists, is not blocked.
                return result;
            }
            // FileInfo is created outside the try, so an exception from its constructor reaches
            // the caller; in OutPutDayOfAlcMeasurement that call sits inside the retry try.
            var fi = new FileInfo(fileName);
            try
            {
                // The attribute is written only when it differs from the requested state, and only
                // the Hidden bit is masked in or out, so other attribute bits are kept.
                if ((fi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                {
                    if (!isHidden)
                    {
                        fi.Attributes &= ~FileAttributes.Hidden;
                    }
                }
                else
                {
                    if (isHidden)
                    {
                        fi.Attributes |= FileAttributes.Hidden;
                    }
                }
            }
            catch (Exception ex)
            {
                // The warning uses code 65204023 with 隠し when hiding and 通常 when unhiding, naming
                // the state that was being set.
                result = false;
                if (isHidden)
                {
                    _SLC.WarnExceptionFormat(65204023, ex, "隠し");
                }
                else
                {
                    _SLC.WarnExceptionFormat(65204023, ex, "通常");
                }
            }
            return (result);
        }

        /// <summary>
        /// 取込み日測定結果格納用CSV作成処理
        /// </summary>
        /// <param name="objs">測定結果情報リスト</param>
        /// <returns></returns>
        protected virtual List<List<string>> MakeDataRec(List<AlcMeasureObject> objs)
        {
            var FA = new FileAccessClass();
            var rec_all = new List<List<string>>();
            // A record that fails the filter below is skipped without any log. Besides the ways
            // listed in the comment, the filter also drops ways 41 and 42. It keeps only end types
            // of 1 or less, so any end type above 1 is dropped, not only 2. A null objs throws
            // here.
            foreach (var alcMeaObj in objs)
            {
                // "21"測定拠点apiを抽出時、除外する条件を追加
                //     I-1 タブレットを置き忘れ - 測定方法3, 4, 51を除外
                //     I-2 測定を中断して電源OFF- 測定終了区分2を除外
                //     I-3 本体の部品交換        - 測定結果9を除外
                //     I-4 外気温が低い          - 測定結果11を除外
                if (alcMeaObj.sokutei_way != 3 && 
                    alcMeaObj.sokutei_way != 4 && 
                    alcMeaObj.sokutei_way != 41 && 
                    alcMeaObj.sokutei_way != 42 && 
                    alcMeaObj.sokutei_way != 51 && 
                    alcMeaObj.sokutei_endWay <= 1 &&
                    alcMeaObj.sokutei_result != 9 && 
                    alcMeaObj.sokutei_result != 11)
                {
                    // Columns are written in the order of the Add calls below, so adding, removing
                    // or reordering one shifts every later column of the file.
                    var rec = new List<string>();
                    rec.Add(alcMeaObj.member_id);
                    // Values of zero or less are written as they are, so -1 gives -1. Values
                    // between 0 and 1 are rounded to three places with no leading zero, so 0.1234
                    // gives .123. Values of 1 or more keep the leading digit, so 1.5 gives 1.500.
                    if (alcMeaObj.sokutei_result <= 0)
                    {
                        rec.Add(alcMeaObj.sokutei_result.ToString());
                    }
                    else if (alcMeaObj.sokutei_result > 0 && alcMeaObj.sokutei_result < 1)
                    {
                        rec.Add(Math.Round(alcMeaObj.sokutei_result, 3).ToString(".000"));
                    }
                    else if (alcMeaObj.sokutei_result >= 1)
                    {
                        rec.Add(Math.Round(alcMeaObj.sokutei_result, 3).ToString("0.000"));
                    }
                    // Date and time are split like a spreadsheet serial; this column is the
                    // whole-day OLE Automation date number with no fraction.
                    rec.Add(alcMeaObj.sokutei_dateTime.Date.ToOADate().ToString());
                    // Time of day as a fraction of a day, to seven places and with no leading
                    // zero: 12:00 gives .5000000 and 06:00 gives .2500000.
                    rec.Add(Math.Round(alcMeaObj.sokutei_dateTime.TimeOfDay.TotalDays, 7).ToString(".0000000"));
                    rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.sokutei_picFileName));
                    // Ways 22 to 26 force the value 9. Otherwise kinmu_kubun 0 or 1 gives 0, 2
                    // gives 1, and any other value leaves the field empty.
                    var optional_field = (alcMeaObj.sokutei_way == 22 || alcMeaObj.sokutei_way == 24 || alcMeaObj.sokutei_way == 26 || alcMeaObj.sokutei_way == 23 || alcMeaObj.sokutei_way == 25) ? "9" : string.Empty;
                    if (string.IsNullOrEmpty(optional_field))
                    {
                        switch (alcMeaObj.kinmu_kubun)
                        {
                            case 0:
                            case 1:
                                optional_field = "0";
                                break;
                            case 2:
                                optional_field = "1";
                                break;
                        }
                    }
                    rec.Add(FA.EncloseDoubleQuotes(optional_field));
                    rec.Add(alcMeaObj.car_no.ToString());
                    // Only the ways in the first group carry sokutei_licLimitDays; every other
                    // way, the QR ways included, writes 0.
                    switch (alcMeaObj.sokutei_way)
                    {
                        case (int)EnumDefine.Way.c1秘匿:
                        case (int)EnumDefine.Way.c2直接:
                        case (int)EnumDefine.Way.c3マスタ:
                        case (int)EnumDefine.Way.c4秘匿マスタ:
                        case (int)EnumDefine.Way.c11ＬＥＤ補正:
                        case (int)EnumDefine.Way.c12ＬＥＤ補正秘匿:
                        case (int)EnumDefine.Way.c16予防測定:
                        case (int)EnumDefine.Way.c17予防測定秘匿:
                        case (int)EnumDefine.Way.c21測定拠点api:
                            rec.Add(alcMeaObj.sokutei_licLimitDays.ToString());
                            break;
                        case (int)EnumDefine.Way.c22測定拠点ＱＲ画像:
                        case (int)EnumDefine.Way.c23測定拠点ＱＲ地図:
                        case (int)EnumDefine.Way.c24測定拠点ＱＲ画像秘匿:
                        case (int)EnumDefine.Way.c25測定拠点ＱＲ地図秘匿:
                        case (int)EnumDefine.Way.c26測定拠点ＱＲ画像取込み:
                            rec.Add("0");
                            break;
                        default:
                            rec.Add("0");
                            break;
                    }
                    // Two license date fields. With the setting on, the ways c2直接, c12ＬＥＤ補正秘匿 and
                    // c17予防測定秘匿 look up the member in the current master list and write
                    // lic_limDate and then lic_getDate as yyyyMMdd, while other ways write two
                    // empty fields. With the setting off, both fields are 0.
                    if (GlobalData.Setting.OldSystem.isDatLicenseInfoSet)
                    {
                        try
                        {
                            switch (alcMeaObj.sokutei_way)
                            {
                                case (int)EnumDefine.Way.c2直接:
                                case (int)EnumDefine.Way.c12ＬＥＤ補正秘匿:
                                case (int)EnumDefine.Way.c17予防測定秘匿:
                                    // If no member matches, m is null and reading lic_limDate
                                    // throws before any Add, so the catch still adds exactly two
                                    // empty fields and the column count holds.
                                    var m = GlobalData.Master.CurrentMemberMasterDataList.Find(x => x.member_id == alcMeaObj.member_id);
                                    rec.Add(m.lic_limDate.ToString("yyyyMMdd"));
                                    rec.Add(m.lic_getDate.ToString("yyyyMMdd"));
                                    break;
                                default:
                                    rec.Add("");
                                    rec.Add("");
                                    break;
                            }
                        }
                        catch
                        {
                            rec.Add("");
                            rec.Add("");
                        }
                    }
                    else
                    {
                        rec.Add("0");
                        rec.Add("0");
                    }

                    // Count field. The QR image and map ways pad to four digits, and their hidden
                    // and import variants pad to five, with 0 written as 1. For example, 7 gives
                    // "0007" or "00007", and a count wider than the pattern, such as 12345, keeps
                    // all its digits.
                    switch (alcMeaObj.sokutei_way)
                    {
                        case (int)EnumDefine.Way.c22測定拠点ＱＲ画像:
                        case (int)EnumDefine.Way.c23測定拠点ＱＲ地図:
                            if (alcMeaObj.sokutei_count == 0)
                            {
                                rec.Add(FA.EncloseDoubleQuotes("0001"));
                            }
                            else
                            {
                                rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.sokutei_count.ToString("0000")));
                            }
                            break;
                        case (int)EnumDefine.Way.c24測定拠点ＱＲ画像秘匿:
                        case (int)EnumDefine.Way.c25測定拠点ＱＲ地図秘匿:
                        case (int)EnumDefine.Way.c26測定拠点ＱＲ画像取込み:
                            if (alcMeaObj.sokutei_count == 0)
                            {
                                rec.Add(FA.EncloseDoubleQuotes("00001"));
                            }
                            else
                            {
                                rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.sokutei_count.ToString("00000")));
                            }
                            break;
                        case (int)EnumDefine.Way.c1秘匿:
                        case (int)EnumDefine.Way.c2直接:
                        case (int)EnumDefine.Way.c3マスタ:
                        case (int)EnumDefine.Way.c4秘匿マスタ:
                        case (int)EnumDefine.Way.c11ＬＥＤ補正:
                        case (int)EnumDefine.Way.c12ＬＥＤ補正秘匿:
                        case (int)EnumDefine.Way.c16予防測定:
                        case (int)EnumDefine.Way.c17予防測定秘匿:
                        case (int)EnumDefine.Way.c21測定拠点api:
                            rec.Add(FA.EncloseDoubleQuotes("0"));
                            break;
                        default:
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty));
                            break;
                    }
                    // Two fixed 0 columns, written for every kept record.
                    rec.Add("0");
                    rec.Add("0");
                    // Two location fields. The c21測定拠点api way writes sokutei_placeName and the
                    // fixed text 測定. The QR image ways write sokutei_placeIdo and
                    // sokutei_placeKeido after ConvertOrientationIdo and ConvertOrientationKeido.
                    // All other ways write two quoted empty fields.
                    switch (alcMeaObj.sokutei_way)
                    {
                        case (int)EnumDefine.Way.c1秘匿:
                        case (int)EnumDefine.Way.c2直接:
                        case (int)EnumDefine.Way.c3マスタ:
                        case (int)EnumDefine.Way.c4秘匿マスタ:
                        case (int)EnumDefine.Way.c11ＬＥＤ補正:
                        case (int)EnumDefine.Way.c12ＬＥＤ補正秘匿:
                        case (int)EnumDefine.Way.c16予防測定:
                        case (int)EnumDefine.Way.c17予防測定秘匿:
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty));
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty));
                            break;
                        case (int)EnumDefine.Way.c21測定拠点api:
                            rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.sokutei_placeName));
                            rec.Add(FA.EncloseDoubleQuotes("測定"));
                            break;
                        case (int)EnumDefine.Way.c22測定拠点ＱＲ画像:
                        case (int)EnumDefine.Way.c24測定拠点ＱＲ画像秘匿:
                        case (int)EnumDefine.Way.c26測定拠点ＱＲ画像取込み:
                            rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.sokutei_placeIdo.ConvertOrientationIdo()));
                            rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.sokutei_placeKeido.ConvertOrientationKeido()));
                            break;
                        case (int)EnumDefine.Way.c23測定拠点ＱＲ地図:
                        case (int)EnumDefine.Way.c25測定拠点ＱＲ地図秘匿:
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty));
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty));
                            break;
                        default:
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty)); //場所 暫定的に設定
                            rec.Add(FA.EncloseDoubleQuotes(string.Empty)); //場所 暫定的に設定
                            break;
                    }
                    rec.Add(FA.EncloseDoubleQuotes(alcMeaObj.group1_cd_Name)); //グループ１名
                    rec_all.Add(rec);
                }
            }
            // Holds only the records that passed the filter, in input order; it may be empty.
            return rec_all;
        }
    }
}
