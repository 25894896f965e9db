/*
 * Turns one alcohol measurement record (AlcMeasureObject) or one BldMeasureObject into single
 * export field values, with one public virtual method per field. Every method takes a
 * ReferenceObject describing the field plus the record. Most methods branch on the record's
 * sokutei_way code, treating the mobile ways (Mop, TSP, TPM), the tele ways (TTS, TTP) and the
 * fixed-device ways differently. Several of them read the record property named by
 * refObj.Ref_RefProperty through FileAccessClass.GetPropertyValue or reflection, and all
 * coordinate output goes through the protected EditIdoKeido, which reformats a "deg.min.sec"
 * string. Callers set ExportFolder and ExportDate before formatting; the folder is shared state
 * read by the picture copy, the same-timestamp counter and the per-day folder builder, while other
 * methods read GlobalData settings and the member master at call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RecCore.Object;
using TDUtil.Object;
using RecCore.Global;
using System.IO;
using RecCore.Common;
using VeltaRel.Global;
using TDUtil.Common;
using TDUtil.Global;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// Every formatter is virtual and has the same (ReferenceObject, record) shape, so a subclass
    /// can override the formatting of a single field; methods that need only the record ignore
    /// refObj.
    /// </summary>
    public class CustamaizeItemEditClass_Base
    {
        /// <summary>
        /// 出力フォルダパス
        /// </summary>
        private string _ExportFolder = string.Empty;

        /// <summary>
        /// Write-only: the value can be set from outside but is read only inside this class.
        /// </summary>
        public virtual string ExportFolder
        {
            set { _ExportFolder = value; }
        }

        /// <summary>
        /// Write-only counterpart of _ExportDate; GetExportDate hands back whatever was assigned
        /// here.
        /// </summary>
        public virtual DateTime ExportDate
        {
            set { _ExportDate = value; }
        }

        /// <summary>
        /// Remains DateTime.MinValue when no export date was assigned, and GetExportDate then
        /// returns that value unchanged.
        /// </summary>
        private DateTime _ExportDate = DateTime.MinValue;

        #region メソッド
        /// <summary>
        /// Formats the coordinate named by Ref_RefProperty with a two-digit degree field, or
        /// returns empty. Mobile ways always format; tele ways format only when no address was
        /// captured, so a tele record that has an address yields an empty field.
        /// </summary>
        public virtual string EditIdoValue(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.Mop || 
                inputObj.sokutei_way == (short)Const.SokuteiWayType.TSP || 
                inputObj.sokutei_way == (short)Const.SokuteiWayType.TPM)
            {
                // GetPropertyValue returns an object, and the direct cast means the referenced
                // property must hold a string in "deg.min.sec" form.
                dumy = EditIdoKeido((string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty), 
                                    "00",		// iidoDegreeFormat
                                    "00",			// iidoMinFormat
                                    "00.000",		// iidoSecFormat
                                    3				// DecimalDigit
                                    );
            }
            else if ((inputObj.sokutei_way == (short)Const.SokuteiWayType.TTS || inputObj.sokutei_way == (short)Const.SokuteiWayType.TTP) && inputObj.sokutei_placeAddress == string.Empty)
            {
                // Reached only for TTS or TTP with an empty address; the formatting is the same as
                // in the mobile branch.
                dumy = EditIdoKeido((string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty),
                                    "00",		// iidoDegreeFormat
                                    "00",			// iidoMinFormat
                                    "00.000",		// iidoSecFormat
                                    3				// DecimalDigit
                                    );
            }
            else
            {
                // Every other way, and any tele record that has an address, produces an empty
                // field.
                dumy = string.Empty;
            }

            return dumy;
        }
        /// <summary>
        /// Fixed output codes for the kinmu formatters; the code a record gets depends on the
        /// method, and mobile ways map to "9", "2" or "0" depending on which variant is called.
        /// </summary>
        protected const string CSV_KINMU_NUMBER_ZERO = "0";
        protected const string CSV_KINMU_NUMBER_ONE = "1";
        protected const string CSV_KINMU_NUMBER_TWO = "2";
        protected const string CSV_KINMU_NUMBER_NINE = "9";
        /// <summary>
        /// Sentinel that EditSokuteiResult returns in place of a measured value whenever there is
        /// nothing valid to report.
        /// </summary>
        protected const float CSV_NO_SOKUTEI_RESULT = 9.999f;

        /// <summary>
        /// Same branch rules as EditIdoValue, but the degree field uses "000", so 139 prints as
        /// "139" and 5 prints as "005".
        /// </summary>
        public virtual string EditKeidoValue(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.Mop || 
                inputObj.sokutei_way == (short)Const.SokuteiWayType.TSP || 
                inputObj.sokutei_way == (short)Const.SokuteiWayType.TPM)
            {
                dumy = EditIdoKeido((string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty), 
                                    "000",		// iidoDegreeFormat
                                    "00",			// iidoMinFormat
                                    "00.000",		// iidoSecFormat
                                    3				// DecimalDigit
                                    );
            }
            else if ((inputObj.sokutei_way == (short)Const.SokuteiWayType.TTS || inputObj.sokutei_way == (short)Const.SokuteiWayType.TTP) && inputObj.sokutei_placeAddress == string.Empty)
            {
                dumy = EditIdoKeido((string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty),
                                    "000",		// iidoDegreeFormat
                                    "00",			// iidoMinFormat
                                    "00.000",		// iidoSecFormat
                                    3				// DecimalDigit
                                    );
            }
            else
            {
                dumy = string.Empty;
            }

            return dumy;
        }

        /// <summary>
        /// 経緯度を0埋めなしで編集する
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditIdoKeidoValue_NotPadLeft(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Unlike the padded variants, all five mobile and tele ways are formatted here,
            // whether or not an address exists.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.Mop || inputObj.sokutei_way == (short)Const.SokuteiWayType.TSP || inputObj.sokutei_way == (short)Const.SokuteiWayType.TPM || inputObj.sokutei_way == (short)Const.SokuteiWayType.TTS || inputObj.sokutei_way == (short)Const.SokuteiWayType.TTP)
            {
                // An all-zero coordinate is written as the single character "0" rather than as a
                // formatted zero.
                if (fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).Equals("0.0.0.00000"))
                {
                    dumy = "0";
                }
                else
                {
                    dumy = EditIdoKeido((string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty),
                                        "0",		// iidoDegreeFormat
                                        "0",			// iidoMinFormat
                                        "N3",		// iidoSecFormat
                                        3				// DecimalDigit
                                        );
                }
            }
            else
            {
                dumy = string.Empty;
            }

            return dumy;
        }

        /// <summary>
        /// モバイル測定方法 変換
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditMobileSokuteiWay(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The outer test covers the same five ways as EditIdoKeidoValue_NotPadLeft, and a
            // captured address takes priority over any coordinate.
            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.Mop || inputObj.sokutei_way == (short)Const.SokuteiWayType.TSP || inputObj.sokutei_way == (short)Const.SokuteiWayType.TPM || inputObj.sokutei_way == (short)Const.SokuteiWayType.TTS || inputObj.sokutei_way == (short)Const.SokuteiWayType.TTP)
            {
                if (inputObj.sokutei_placeAddress.Equals(string.Empty))
                {
                    // A coordinate counts as missing when it is the all-zero string, a bare "0" or
                    // empty; any other text, even text that cannot be parsed, yields "3".
                    if (inputObj.sokutei_placeIdo.Equals("0.0.0.00000") || inputObj.sokutei_placeIdo.Equals("0") || inputObj.sokutei_placeIdo.Equals(string.Empty))
                    {
                        // 4:モバイル・住所無し、アルコール測定位置情報無し
                        return "4";
                    }

                    // 3:モバイル・住所無し、アルコール測定位置情報あり
                    return "3";
                }
                else
                {
                    // 2: モバイル・住所あり
                    return "2";
                }
            }
            else
            {
                // 1:通常(モバイル以外の測定の場合)
                return "1";
            }
        }

        /// <summary>
        /// When the monitor setting displayMode_MeasurePointCd is 3, the field carries the raw
        /// address, which may be empty; any other setting falls back to the unpadded coordinate
        /// named by Ref_RefProperty.
        /// </summary>
        public virtual string EditMobile_AddressOrIdo(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            if (GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd == 3)
            {
                return inputObj.sokutei_placeAddress;
            }
            else
            {
                return EditIdoKeidoValue_NotPadLeft(refObj, inputObj);
            }
        }

        /// <summary>
        /// Paired with EditMobile_AddressOrIdo: in mode 3 this column holds the 1–4 classification
        /// code from EditMobileSokuteiWay instead of a coordinate, so the two columns hold either
        /// an address plus that code or two coordinates.
        /// </summary>
        public virtual string EditMobile_AddressOrKeido(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            if(GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd == 3)
            {
                return EditMobileSokuteiWay(refObj, inputObj);
            }
            else
            {
                return EditIdoKeidoValue_NotPadLeft(refObj, inputObj);
            }
        }

        /// <summary>
        /// 測定場所の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokuteiPlace(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Chooses the place text by way: device and MPS/RIS/RIP-type ways use
            // sokutei_place_csv_str, MES/MPP/TES use the raw place name, and mobile and tele ways
            // get fixed text.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    // Mobile records get a fixed label in place of any captured place name.
                    dumy = "モバイル測定";
                    break;
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TTP:
                    // Tele records get a fixed prefix followed by the address, so an empty address
                    // leaves only the prefix and its trailing space.
                    dumy = "テレ点呼 測定 " + inputObj.sokutei_placeAddress;
                    break;
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.MDS:
                case (short)Const.SokuteiWayType.MDP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.VIP:
                case (short)Const.SokuteiWayType.RET:
                case (short)Const.SokuteiWayType.RDD:
                case (short)Const.SokuteiWayType.VET:
                case (short)Const.SokuteiWayType.MPS:
                case (short)Const.SokuteiWayType.RIS:
                case (short)Const.SokuteiWayType.RIP:
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
                case (short)Const.SokuteiWayType.MES:
                case (short)Const.SokuteiWayType.MPP:
                case (short)Const.SokuteiWayType.TES:
                    dumy = inputObj.sokutei_placeName;
                    break;
                default:
                    // Unlisted ways fall back to the property named by Ref_RefProperty, converted
                    // with ToString.
                    dumy = (string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString();
                    break;
            }

            return dumy;
        }

        /// <summary>
        /// 測定場所の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokuteiPlace_ForTSP(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Identical to EditSokuteiPlace except for the mobile ways, which output
            // sokutei_placeName (empty when the name is empty) instead of the fixed mobile label.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    if (inputObj.sokutei_placeName.Equals(String.Empty))
                    {
                        dumy = string.Empty;
                    }
                    else
                    {
                        dumy = inputObj.sokutei_placeName;
                    }
                    break;
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TTP:
                    dumy = "テレ点呼 測定 " + inputObj.sokutei_placeAddress;
                    break;
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.MDS:
                case (short)Const.SokuteiWayType.MDP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.VIP:
                case (short)Const.SokuteiWayType.RET:
                case (short)Const.SokuteiWayType.RDD:
                case (short)Const.SokuteiWayType.VET:
                case (short)Const.SokuteiWayType.MPS:
                case (short)Const.SokuteiWayType.RIS:
                case (short)Const.SokuteiWayType.RIP:
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
                case (short)Const.SokuteiWayType.MES:
                case (short)Const.SokuteiWayType.MPP:
                case (short)Const.SokuteiWayType.TES:
                    dumy = inputObj.sokutei_placeName;
                    break;
                default:
                    dumy = (string)fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString();
                    break;
            }

            return dumy;
        }

        public virtual string EditBldSokuteiPlace(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            // BES/BEP use the CSV place string, BDS/BAS use the place name, and any other way uses
            // the property named by Ref_RefProperty.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType_Bld.BES:
                case (short)Const.SokuteiWayType_Bld.BEP:
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
                case (short)Const.SokuteiWayType_Bld.BDS:
                case (short)Const.SokuteiWayType_Bld.BAS:
                    dumy = inputObj.sokutei_placeName;
                    break;
                default:
                    dumy = fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString();
                    break;
            }

            return dumy;
        }

        public virtual string EditSokuteiPlaceForStandard(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Unlike EditSokuteiPlace, the six device ways yield empty here, MES and the tele ways
            // use the CSV place string, and every unlisted way (including MDS, MDP, MPS, MPP and
            // RET) yields empty instead of a reflected property value.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.VIP:
                    dumy = string.Empty;
                    break;
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    dumy = "モバイル測定";
                    break;
                case (short)Const.SokuteiWayType.MES:
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TTP:
                case (short)Const.SokuteiWayType.TES:
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
                default:
                    dumy = string.Empty;
                    break;
            }

            return dumy;
        }

        public virtual string EditSokuteiPlace_Address(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Produces address-like text only: the device ways and MES reuse
            // sokutei_place_csv_str, the mobile and tele ways use the captured address, and all
            // other ways are empty.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.VIP:
                case (short)Const.SokuteiWayType.MES:
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TTP:
                case (short)Const.SokuteiWayType.TPM:
                    dumy = inputObj.sokutei_placeAddress;
                    // An empty address on a mobile or tele record is replaced by a fixed failure
                    // label, so for those ways the column is not left blank.
                    if(dumy.Equals(string.Empty))
                    {
                        dumy = "位置取得失敗";
                    }
                    break;
                default:
                    dumy = string.Empty;
                    break;
            }

            return dumy;
        }

        /// <summary>
        /// 判定レベルの編集(5バイト幅で右パディング)
        /// </summary>
        /// <param name="refObj">フォーマッティング情報参照ポインタ</param>
        /// <param name="inputObj">フォーマッティング対象データ</param>
        /// <returns></returns>
        public virtual string EditHanteiLv(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The Shift_JIS byte count minus the character count is the number of extra bytes
            // taken by double-byte characters, so 5 minus that value is the character width that
            // fills 5 bytes. Two ASCII characters give 5 - 0 = 5 and are padded to 5 characters;
            // two double-byte characters take 4 bytes, give 5 - 2 = 3 and are padded to 3
            // characters, which is 4 + 1 = 5 bytes.
            var padWidth = 5 - (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(inputObj.sokutei_hanteiLv_if_str) - inputObj.sokutei_hanteiLv_if_str.Length);

            // PadRight throws on a negative width, so text with more than 5 extra bytes is
            // returned unpadded; text already at or beyond the width is also left alone, because
            // PadRight does not truncate.
            if (padWidth >= 0)
            {
                return inputObj.sokutei_hanteiLv_if_str.PadRight(padWidth);
            }

            return inputObj.sokutei_hanteiLv_if_str;
        }

        /// <summary>
        /// 判定レベルの編集(4バイト幅で右パディング)
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditHanteiLvPadFour(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Same calculation with a 4-byte target: two double-byte characters give 4 - 2 = 2,
            // which leaves them unpadded at exactly 4 bytes.
            var padFour = 4 - (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(inputObj.sokutei_hanteiLv_if_str) - inputObj.sokutei_hanteiLv_if_str.Length);

            if (padFour >= 0)
            {
                return inputObj.sokutei_hanteiLv_if_str.PadRight(padFour);
            }

            return inputObj.sokutei_hanteiLv_if_str;
        }

        /// <summary>
        /// 測定写真ファイルのフルパスを設定する。
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokuteiPicFullPath(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Resolves the stored picture file name to a full path through ConvertUtil;
            // GetSokuteiPictureFilePath returns the same value.
            return ConvertUtil.ConvertSerch_Sokutei_PicFile_FullPath(inputObj.sokutei_picFileName);
        }

        public virtual string EditKinmuKubun(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Maps the raw kinmu_kubun number: 0 and 1 both become "0", 2 becomes "1", and any
            // other value becomes empty. These are numeric cases, unlike
            // EditKinmuKubunWithFormat145, which switches on the named SokuteiKinmuKubunType
            // values.
            var dumy = string.Empty;

            switch (inputObj.kinmu_kubun)
            {
                case 0:
                case 1:
                    dumy = CSV_KINMU_NUMBER_ZERO;
                    break;
                case 2:
                    dumy = CSV_KINMU_NUMBER_ONE;
                    break;
                default:
                    dumy = string.Empty;
                    break;
            }

            return dumy;
        }

        /// <summary>
        ///  据置の測定なら1、モバイル・テレ点呼なら2
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokuteiWayFor166(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Returns "1" for the six listed device ways and "2" for the five mobile and tele
            // ways; MDS, MDP, MES, MPS, MPP, TES and all others yield empty.
            string dumy = string.Empty;

            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.VIP:
                    dumy = "1";
                    break;
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TTP:
                case (short)Const.SokuteiWayType.TPM:
                    dumy = "2";
                    break;
                default:
                    dumy = string.Empty;
                    break;
            }

            return dumy;
        }

        /// <summary>
        /// 　モバイル測定の時 9、それ以外は勤務区分
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditKinmuKubunWithMobile(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Only the three mobile ways short-circuit to "9"; the tele ways fall through to
            // EditKinmuKubun like any other way.
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    return CSV_KINMU_NUMBER_NINE;
                default:
                    break;
            }

            return EditKinmuKubun(refObj, inputObj);
        }

        /// <summary>
        /// 　モバイル測定の時 2、それ以外は勤務区分
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditKinmuKubunFor156(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Same shape as EditKinmuKubunWithMobile, but mobile ways return "2", a code that
            // EditKinmuKubun itself does not produce.
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    return CSV_KINMU_NUMBER_TWO;
                default:
                    break;
            }

            return EditKinmuKubun(refObj, inputObj);
        }

        /// <summary>
        /// モバイル測定の時 0、それ以外は勤務区分(1,2)
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditKinmuKubunWithFormat145(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Mobile ways give "0". Other records are mapped through named constants: NoSelet and
            // Attend give "1", Leave gives "2", and anything else is empty.
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    return CSV_KINMU_NUMBER_ZERO;
                default:
                    break;
            }

            switch (inputObj.kinmu_kubun)
            {
                case (short)Const.SokuteiKinmuKubunType.NoSelet:
                case (short)Const.SokuteiKinmuKubunType.Attend:
                    return CSV_KINMU_NUMBER_ONE;
                case (short)Const.SokuteiKinmuKubunType.Leave:
                    return CSV_KINMU_NUMBER_TWO;
                default:
                    return string.Empty;
            }
        }

        public virtual string GetLicenseNo(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // 免許資格番号はマスタ・テーブルから引く仕様
            // 測定データの乗務員IDから乗務員マスタを確認して、一致する一つめのデータを使用する
            var list = GlobalData.Master.CurrentMemberMasterDataList.Where(x => x.member_id.Equals(inputObj.member_id));

            // Only the first master row with a matching member_id is used. The list is the master
            // currently held in GlobalData, so the output reflects the master at export time
            // rather than data stored with the measurement.
            var member = list.FirstOrDefault();

            if(member == null)
            {
                return string.Empty;
            }

            // Null, empty or whitespace-only licence numbers all become empty.
            if(string.IsNullOrWhiteSpace(member.lic_no_str))
            {
                return string.Empty;
            }

            return member.lic_no_str;
        }

        /// <summary>
        /// 免許証更新期限は測定データから取らず乗務員マスタから取得する。
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetLimitDate(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Looks up the member by member_id in the current master, the same way GetLicenseNo
            // does, then formats lic_limDate as yyyyMMdd.
            var list = GlobalData.Master.CurrentMemberMasterDataList.Where(x => x.member_id.Equals(inputObj.member_id));

            var member = list.FirstOrDefault();

            if (member == null)
            {
                return string.Empty;
            }

            // MIN_DATE serves as the "no date" value in the master, so it is written as an empty
            // field rather than as a formatted date.
            if (member.lic_limDate == TDUtilGlobalConstClass.CommonSection.MIN_DATE)
            {
                return string.Empty;
            }

            return member.lic_limDate.ToString("yyyyMMdd");
        }

        /// <summary>
        /// 未測定・異常終了なら9.999
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual float EditSokuteiResult(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The sentinel is returned for the MPS and MPP ways and for the five failing end ways,
            // whatever sokutei_result_str contains.
            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.MPS || inputObj.sokutei_way == (short)Const.SokuteiWayType.MPP ||
                inputObj.sokutei_endWay == (short)Const.SokuteiEndWayType.Error ||
                inputObj.sokutei_endWay == (short)Const.SokuteiEndWayType.InputDataDeform ||
                inputObj.sokutei_endWay == (short)Const.SokuteiEndWayType.OutDataCreateError ||
                inputObj.sokutei_endWay == (short)Const.SokuteiEndWayType.Mishiyou ||
                inputObj.sokutei_endWay == (short)Const.SokuteiEndWayType.ParameterError)
            {
                return CSV_NO_SOKUTEI_RESULT;
            }

            float retValue;

            // The value is parsed from its string form with the current culture; an empty,
            // whitespace-only or unparsable string also yields the sentinel, so each path returns
            // either a parsed value or 9.999.
            if (!string.IsNullOrWhiteSpace(inputObj.sokutei_result_str))
            {
                if (float.TryParse(inputObj.sokutei_result_str, out retValue))
                {
                    return retValue;
                }
            }

            return CSV_NO_SOKUTEI_RESULT;
        }

        public virtual string EditSokuteEndWay(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // NoData, Normal, Error and Mishiyou are written as their own numeric codes.
            // ParameterError and every other code, including InputDataDeform and
            // OutDataCreateError, are written as the InputDataDeform code.
            switch (inputObj.sokutei_endWay)
            {
                case (short)Const.SokuteiEndWayType.NoData:
                case (short)Const.SokuteiEndWayType.Normal:
                case (short)Const.SokuteiEndWayType.Error:
                case (short)Const.SokuteiEndWayType.Mishiyou:
                    return inputObj.sokutei_endWay.ToString();
                case (short)Const.SokuteiEndWayType.ParameterError:
                default:
                    break;
            }

            return ((short)Const.SokuteiEndWayType.InputDataDeform).ToString();
        }

        public virtual string GetSokuteiPictureFilePath(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            return ConvertUtil.ConvertSerch_Sokutei_PicFile_FullPath(inputObj.sokutei_picFileName);
        }

        /// <summary>
        /// Copies the measurement picture into the export tree and returns the path of the copy, or
        /// empty when there is nothing to copy.
        /// </summary>
        public virtual string GetSokuteiPictureCopyPath(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            string sourceFilePath = ConvertUtil.ConvertSerch_Sokutei_PicFile_FullPath(inputObj.sokutei_picFileName);
            // The destination is ExportFolder, then the reference's Ref_CustomizePath, then the
            // source file name; it is built before the checks below, and an empty source path
            // always ends in an empty return.
            string destFilePath = Path.Combine(_ExportFolder, refObj.Ref_CustomizePath, Path.GetFileName(sourceFilePath));

            try
            {

                // An empty resolved path means the record has no picture.
                if (sourceFilePath.Length == 0)
                {
                    //写真なしの場合
                    return string.Empty;
                }

                // A resolved path whose file is missing also returns empty, so no copy is
                // attempted.
                if (File.Exists(sourceFilePath) == false)
                {
                    //写真ファイルがない場合
                    return string.Empty;
                }

                // A file already at the destination is kept and its path is still returned, so
                // repeated exports of the same record copy the picture only once.
                if (File.Exists(destFilePath) == false)
                {	// コピー先に存在しなかったら、
                
                
                    //ディレクトリが存在しないときは作る
                    DirectoryUtils.DirCreate(Path.GetDirectoryName(destFilePath));

                    // 検知写真ファイルを、出力場所にコピーする。
                    File.Copy(sourceFilePath, destFilePath, true);
                }
            }
            catch (Exception)
            {
                // Exceptions from the existence checks, the directory creation or the copy are
                // rethrown unchanged to the caller.
                throw;
            }

            return destFilePath;
        }

        public virtual string GetSokuteiMovieFilePath(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // A missing or whitespace-only movie file name gives an empty field.
            if (string.IsNullOrWhiteSpace(inputObj.sokutei_movieFileName))
            {
                return string.Empty;
            }

            // The first four characters of the name choose the sub-folder, so a name shorter than
            // four characters cannot be placed and yields empty.
            if(inputObj.sokutei_movieFileName.Length < 4)
            {
                return string.Empty;
            }

            // Example: "ABCD_01.mp4" gives the folder "movABCD" under the configured
            // alcMovieSaveFolder; the file's existence is not checked.
            var moveFolder = "mov" + inputObj.sokutei_movieFileName.Substring(0, 4);

            return Path.Combine(GlobalData.Setting.CameraSection.alcMovieSaveFolder, moveFolder, inputObj.sokutei_movieFileName);
        }

        public virtual string EditSokuteiDate(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // MPS records take their date from misokutei_create_datetime; all other ways use
            // sokutei_dateTime.
            string dateStr = string.Empty;

            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.MPS)
            {
                dateStr = inputObj.misokutei_create_datetime.ToString("yyyyMMdd");
            }
            else
            {
                dateStr = inputObj.sokutei_dateTime.ToString("yyyyMMdd");
            }

            return dateStr;
        }

        public virtual string CultureEditSokuteiDate(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Produces the same yyyyMMdd text as EditSokuteiDate; both format with the current
            // culture's calendar.
            string dateStr = string.Empty;

            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.MPS)
            {
                dateStr = inputObj.misokutei_create_datetime.ToString("yyyyMMdd");
            }
            else
            {
                dateStr = inputObj.sokutei_dateTime.ToString("yyyyMMdd");
            }

            return dateStr;
        }

        public virtual string EditSokuteiTime(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Time counterpart of EditSokuteiDate in 24-hour HHmmss, with the same MPS source
            // switch.
            string timeStr = string.Empty;

            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.MPS)
            {
                timeStr = inputObj.misokutei_create_datetime.ToString("HHmmss");
            }
            else
            {
                timeStr = inputObj.sokutei_dateTime.ToString("HHmmss");
            }

            return timeStr;
        }

        public virtual string EditBldSokuteiDate(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            // Bld records have no MPS switch; the measurement time is always the source.
            string dateStr = string.Empty;

            dateStr = inputObj.sokutei_dateTime.ToString("yyyyMMdd");

            return dateStr;
        }

        public virtual string EditBldSokuteiTime(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            string timeStr = string.Empty;

            timeStr = inputObj.sokutei_dateTime.ToString("HHmmss");

            return timeStr;
        }

        public virtual string EditSokuteWayForCloud(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Thirteen ways pass through as their own numeric code. The rest are folded onto an
            // existing code: RET and RDD become MDS, MPP becomes MPS, VIS becomes TIS, VIP becomes
            // TIP, and Homon, VET, RIS, RIP and any unlisted code become "0".
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.MDS:
                case (short)Const.SokuteiWayType.MDP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.MES:
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TTP:
                case (short)Const.SokuteiWayType.TPM:
                case (short)Const.SokuteiWayType.TES:
                    return inputObj.sokutei_way.ToString();
                case (short)Const.SokuteiWayType.RET:
                case (short)Const.SokuteiWayType.RDD:
                    return ((short)Const.SokuteiWayType.MDS).ToString();
                case (short)Const.SokuteiWayType.MPS:
                case (short)Const.SokuteiWayType.MPP:
                    return ((short)Const.SokuteiWayType.MPS).ToString();
                case (short)Const.SokuteiWayType.VIS:
                    return ((short)Const.SokuteiWayType.TIS).ToString();
                case (short)Const.SokuteiWayType.VIP:
                    return ((short)Const.SokuteiWayType.TIP).ToString();
                case (short)Const.SokuteiWayType.Homon:
                case (short)Const.SokuteiWayType.VET:
                case (short)Const.SokuteiWayType.RIS:
                case (short)Const.SokuteiWayType.RIP:
                    return "0";
                default:
                    break;
            }

            return "0";
        }

        public virtual string EditBldSokuteWayForCloud(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            // Only the four listed Bld ways pass through as their numeric code; any other way is
            // "0".
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType_Bld.BES:
                case (short)Const.SokuteiWayType_Bld.BEP:
                case (short)Const.SokuteiWayType_Bld.BDS:
                case (short)Const.SokuteiWayType_Bld.BAS:
                    return inputObj.sokutei_way.ToString();
                default:
                    break;
            }
            return "0";
        }

        /// <summary>
        /// 未測定テキストの編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditMisokuteiText(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Text is written only when the record is flagged as unmeasured and that text is also
            // marked available; every other combination yields empty.
            string returnStr = string.Empty;

            if(inputObj.isMisokutei)
            {
                returnStr = inputObj.isMisokutei_Available ? inputObj.misokutei_txt : string.Empty;
            }
            else
            {
                return string.Empty;
            }

            return returnStr;
        }
        #endregion

        #region ALC
        /// <summary>
        /// 社員名の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingALC_member_name(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The member name goes to ConvertText.AddCharCombo together with the double-quote
            // character; the other Cotting methods below apply the same helper to different
            // fields.
            return ConvertText.AddCharCombo(inputObj.member_name, '"');
        }

        /// <summary>
        /// 社員名の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingBld_member_name(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.member_name, '"');
        }

        /// <summary>
        /// 測定場所の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingALC_sokutei_place(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.sokutei_placeName, '"');
        }

        public virtual string EditCottingALC_sokutei_placeForStandard(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Runs EditSokuteiPlaceForStandard first, so its per-way rules decide the text before
            // it reaches the quoting helper.
            return ConvertText.AddCharCombo(EditSokuteiPlaceForStandard(refObj, inputObj), '"');
        }

        /// <summary>
        /// 測定場所の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditCottingALC_sokutei_place(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Same composition over EditSokuteiPlace.
            return ConvertText.AddCharCombo(EditSokuteiPlace(refObj, inputObj), '"');
        }

        public virtual string EditCottingALC_sokutei_placeFor151(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Same composition over EditSokuteiPlaceFor151, which blanks the mobile ways.
            return ConvertText.AddCharCombo(EditSokuteiPlaceFor151(refObj, inputObj), '"');
        }

        /// <summary>
        /// ｸﾞﾙｰﾌﾟ１の名称（点呼区分名称）の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingALC_group1_Name(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.group1_cd_Name, '"');
        }

        /// <summary>
        /// 勤務区分テキスト
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingALC_kinmu_kubun(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.kinmu_kubun_str, '"');
        }




        /// <summary>
        /// 測定住所の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingALC_sokutei_placeAddress(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.sokutei_placeAddress, '"');
        }
        #endregion

        #region BLD
        /// <summary>
        /// 社員名の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingBLD_member_name(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.member_name, '"');
        }

        /// <summary>
        /// 測定場所の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingBLD_sokutei_place(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            return ConvertText.AddCharCombo(inputObj.sokutei_placeName, '"');
        }

        /// <summary>
        /// ｸﾞﾙｰﾌﾟ１の名称（点呼区分名称）の編集
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string CottingBLD_group1_Name(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            // Bld records use group1_Name where Alc records use group1_cd_Name.
            return ConvertText.AddCharCombo(inputObj.group1_Name, '"');
        }
        #endregion

        #region 取得処理
        /// <summary>
        /// 出力日時
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual DateTime GetExportDate(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Returns the value given to the ExportDate setter, or DateTime.MinValue when none was
            // set; the record is not consulted.
            return _ExportDate;
        }
        #endregion

        #region 文字コードを使わず0x20に変換する

        // ALC
        public virtual string EditALC_NotUseAsciiToSpace(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            // Reads the property named by Ref_RefProperty, converts it with ToString and passes
            // the text to ConvertText.NotUseAsciiToSpace.
            return ConvertText.NotUseAsciiToSpace(fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString());
        }

        // BLD
        public virtual string EditBLD_NotUseAsciiToSpace(ReferenceObject refObj, BldMeasureObject inputObj)
        {
            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            // Bld counterpart with the same property lookup.
            return ConvertText.NotUseAsciiToSpace(fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString());
        }
        #endregion

        #region ローカル
        /// <summary>
        /// 出力フォルダ内で測定時刻が同じファイルを数え、00-99をstringで返す
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetStringNumberWhenSameSokuteiTime(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Counts files in the export folder whose names start with this record's timestamp,
            // producing a sequence text for same-second records.
            int backData = 0;

            // With no export folder set there is nothing to count, so the sequence is "00".
            if (_ExportFolder == string.Empty)
            {
                return backData.ToString("00");
            }

            // The key is the 14-character measurement timestamp down to the second, so two records
            // taken in the same second share a key.
            string kijyun = inputObj.sokutei_dateTime.ToString("yyyyMMddHHmmss");

            string chicute = _ExportFolder;
            // The listing runs before the try block, so an error while listing the folder reaches
            // the caller instead of being written to the console.
            string[] pulls = Directory.GetFiles(chicute);

            try
            {
                // ディレクトリ内のファイル一つ一つに対する処理
                foreach (string fileName in pulls)
                {
                    // ファイルパスからフォルダパスを削除
                    string subcnm = fileName.Replace(chicute, "");

                    // Removing the folder prefix leaves the separator at index 0, so Substring(1,
                    // 14) reads the first 14 characters of the bare file name. Example: in folder
                    // "D:\out", the file "D:\out\" followed by a 14-digit stamp and "_1.csv"
                    // leaves "\", the stamp and "_1.csv", and characters 1–14 are the stamp.
                    if (subcnm.Length > 14)
                    {
                        string gaccauto = subcnm.Replace(chicute, "").Substring(1, 14);
                        if (kijyun == gaccauto)
                        {
                            backData++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An error inside the loop is written to the console, and the count reached so far
                // is used.
                Console.Write(e.ToString());

            }

            var banbanban = "00";

            // Counts up to 99 are zero-padded to two digits, e.g. 3 becomes "03"; 100 and above
            // are written in full, which widens the field to three digits.
            if (backData <= 99)
            {
                banbanban = backData.ToString("00");
            }
            else
            {
                banbanban = backData.ToString();
            }

            return banbanban;

        }

        public virtual string GetLocalIP(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Returns the first host address that has a dot after its first character and is not
            // in the 127. range, with its dots removed so the four octets form one run of digits;
            // IPv6 addresses contain no dot and are skipped.
            try
            {
                // ローカルIPアドレスを取得
                System.Net.IPAddress[] localhosts = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                var dumy = "";

                foreach (System.Net.IPAddress address in localhosts)
                {
                    // IPv4の場合は、ドットが付いているし、自分自身(127.0.○.○)を除外したいです
                    string splitData = address.ToString();

                    if (splitData.IndexOf(".") > 0 && !splitData.StartsWith("127."))
                    {
                        dumy = splitData.Replace(".", "");
                        break;
                    }
                }

                // Empty when no address passes the test.
                return dumy;
            }
            catch (Exception)
            {
                // Any failure in the host lookup also yields empty instead of stopping the export.
                return string.Empty;
            }
        }

        /// <summary>
        ///  member_idが5桁未満であったら5桁ゼロパッド
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditMemberIdWhenLessThanFive(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Count() is the LINQ character count, equal to the string length; ids of five or more
            // characters pass through unchanged.
            if (inputObj.member_id.Count() >= 5)
            {
                return inputObj.member_id;
            }

            // Example: "42" becomes "00042".
            return inputObj.member_id.PadLeft(5, '0');
        }

        /// <summary>
        /// 測定機番を変換する。
        /// モバイルやマスタ指定ではない測定　ならTCPデータマージ設定に依存
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual short GetSelectMachine(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Starts at 0, which stays the result only when TCP data merge is on and its selection
            // setting is outside 1–3.
            var dumy = (short)0;

            // モバイル、マスタ指定は機番2
            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.Mop || inputObj.sokutei_way == (short)Const.SokuteiWayType.TSP || inputObj.sokutei_way == (short)Const.SokuteiWayType.TPM || inputObj.sokutei_way == (short)Const.SokuteiWayType.MES)
            {
                // MES is grouped with the mobile ways here, so it reports machine 2 regardless of
                // the merge settings.
                dumy = 2;
                return dumy;
            }

            if (GlobalData.Setting.TCPDataMargeSection.isUseTCPDataMarge)
            {
                switch (GlobalData.Setting.TCPDataMargeSection.selectBaseMachineOrExtensionMachine)
                {
                    case 1:// 同時使用
                    case 3://拡張機のLinkFlgで判断する
                        // タブレット測定は拡張機(2)
                        if (inputObj.sokutei_way == (short)Const.SokuteiWayType.TES)
                        {
                            // Under modes 1 and 3 only tablet (TES) records go to machine 2; every
                            // other record is machine 1.
                            dumy = 2;
                            break;
                        }

                        dumy = 1;
                        break;
                    case 2://拡張機のみ
                        dumy = 2;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Without merging, every record that is not mobile or MES is machine 1.
                dumy = 1;
            }

            return dumy;
        }

        public virtual string GetOfficeCode(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Returns the trimmed office code from the print settings; a whitespace-only setting
            // becomes empty.
            var officeCode = GlobalData.Setting.PrintSerction.officeCode.Trim();

            if (officeCode.Length > 0)
            {
                return officeCode;
            }

            return string.Empty;
        }

        public virtual string GetOfficeName(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Same handling for the office name.
            var officeName = GlobalData.Setting.PrintSerction.officeName.Trim();

            if (officeName.Length > 0)
            {
                return officeName;
            }

            return string.Empty;
        }

        public virtual string EditSokuteiWayToRemoteFlg(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The remote flag is "1" for MES, the three mobile ways and the two tele ways, and "0"
            // for all others.
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MES:
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TTS:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                case (short)Const.SokuteiWayType.TTP:
                    return "1";
                default:
                    break;
            }

            return "0";
        }

        public virtual string GetFilePathFor151(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The date folder comes from the current clock, not the measurement time, so records
            // exported on the same day land together whatever their measurement date.
            var addPath = DateTime.Now.ToString("yyyyMMdd");
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    // Mobile records go under "mobile\" regardless of kinmu_kubun; other records
                    // are split into "Attend\" or "Leave\", and any other kinmu_kubun leaves only
                    // the date folder.
                    addPath = "mobile\\" + addPath;
                    break;
                default:
                    switch (inputObj.kinmu_kubun)
                    {
                        case (short)Const.SokuteiKinmuKubunType.Attend:
                            addPath = "Attend\\" + addPath;
                            break;
                        case (short)Const.SokuteiKinmuKubunType.Leave:
                            addPath = "Leave\\" + addPath;
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // The folder is created under the export folder when missing, and a failure to create
            // it returns empty instead of a path.
            string output_folder = Path.Combine(this._ExportFolder, addPath);

            if (!Directory.Exists(output_folder))
            {
                try
                {
                    //ディレクトリを作成
                    Directory.CreateDirectory(output_folder);
                }
                catch
                {
                    return string.Empty;
                }
            }


            // The returned path is relative to the export folder and ends with a backslash, e.g.
            // "mobile\yyyyMMdd\", so a file name can be appended directly.
            return addPath + "\\";
        }
        #endregion

        #region 個別仕様
        /// <summary>
        /// ｱﾙｺｰﾙ濃度(※1000倍で扱う)
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual Single GetSokuteiResultNotDecimal(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            //変換用文字列作成
            //例) 0.001(mg/l) → 1
            //例）1.456(mg/l) → 1456
            var dumy = inputObj.sokutei_result * 1000;

            // The scaled product is returned as a Single with no rounding applied.
            return dumy;
        }

        /// <summary>
        /// モバイル測定以外で出勤の場合のみ参照プロパティの値を出力する（0は出力しない）
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetRefPropertyExcOutOrMobile(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // A value is emitted only for Attend records that are not mobile; Leave, other kinmu
            // values and the mobile ways all yield empty.
            string result = string.Empty;

            // モバイル測定以外
            if (inputObj.sokutei_way != (short)Const.SokuteiWayType.Mop && inputObj.sokutei_way != (short)Const.SokuteiWayType.TSP && inputObj.sokutei_way != (short)Const.SokuteiWayType.TPM)
            {
                switch (inputObj.kinmu_kubun)
                {
                    case (short)Const.SokuteiKinmuKubunType.Attend:
                        {
                            Type myType = inputObj.GetType();
                            System.Reflection.PropertyInfo myPropInfo = null;
                                                                             //リフレクション
                            myPropInfo = myType.GetProperty(refObj.Ref_RefProperty);//

                            // Only short and Single properties are handled; a referenced property
                            // of any other type leaves the result empty.
                            if (myPropInfo.PropertyType == typeof(short))
                            {
                                //リフレクション
                                short bldresult = (short)myPropInfo.GetValue(inputObj, null);

                                //数値が0ならCSVに出力しない為
                                if (bldresult != 0)
                                {
                                    result = bldresult.ToString();
                                }
                            }
                            else if (myPropInfo.PropertyType == typeof(Single))
                            {
                                //リフレクション
                                Single bldresult = (Single)myPropInfo.GetValue(inputObj, null);

                                //数値が0ならCSVに出力しない為
                                if (bldresult != 0)
                                {
                                    // Single values are scaled by 100 before ToString, e.g. 1.25
                                    // becomes "125"; a zero value is suppressed in both branches.
                                    result = (bldresult * 100).ToString();
                                }
                            }
                        }
                        break;
                    case (short)Const.SokuteiKinmuKubunType.Leave:
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// 脈拍（0なら出力しない）
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetPulseExcZero(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // A bld_pulse of 0 counts as absent and is written as an empty field.
            var dumy = string.Empty;

            //数値が0なら出力しないようにするCSVだけ
            if (inputObj.bld_pulse != 0)
            {
                dumy = inputObj.bld_pulse.ToString();
            }


            return dumy;
        }

        /// <summary>
        /// モバイル測定の場合は測定場所を出力しない
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokuteiPlaceFor151(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Mobile ways leave the field empty; every other way uses sokutei_place_csv_str.
            var dumy = string.Empty;
            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    //モバイルなら測定位置を出力しない
                    break;
                default:
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
            }

            return dumy;
        }

        /// <summary>
        /// モバイル測定の場合、測定場所を経緯度出力に変更する
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokuteiPlaceFor132(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // For mobile ways the place is replaced by coordinates with N and E prefixes; the
            // validity check through LocationUtilClass looks only at sokutei_placeIdo.
            var dumy = string.Empty;

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    if (TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(inputObj.sokutei_placeIdo)) == false)
                    {
                        // When no usable coordinate is found, the fixed text "N 0 E 0" is written.
                        dumy = "N 0 E 0";
                    }
                    else
                    {
                        // Both parts use a "00" degree format, which pads but does not truncate,
                        // so a three-digit degree such as 139 still prints in full.
                        dumy = "N " + EditIdoKeido(inputObj.sokutei_placeIdo, "00", "00", "00.000", 3) + " E " + EditIdoKeido(inputObj.sokutei_placeKeido, "00", "00", "00.000", 3);
                    }
                    break;
                default://それ以外は測定場所
                    dumy = inputObj.sokutei_place_csv_str;
                    break;
            }
            return dumy;
        }

        /// <summary>
        /// ALC
        /// FTP連携を使用し接続モードが「非通信」であれば、小数点以下の末尾ゼロを出力しない
        /// それ以外は0.000形式
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string SokuteiResultForDataLink(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Format "0.###" drops trailing zeros (0.150 gives "0.15", 0 gives "0") and applies
            // only when FTP linking is on with the NoConnect mode; otherwise "0.000" keeps three
            // decimals (0.15 gives "0.150").
            string formatCondec = string.Empty;

            if (GlobalData.Setting.LinkedRDBMSystemOrFTPServerSection.isUseLinkedFTP && GlobalData.Setting.LinkedRDBMSystemOrFTPServerSection.FTPConnectMode == (int)Const.FTPConnectMode.NoConnect)
            {
                formatCondec = "0.###";
            }
            else
            {
                formatCondec = "0.000";
            }


            return inputObj.sokutei_result.ToString(formatCondec);
        }

        /// <summary>
        /// 免許期限日数取得
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetLicenceLimit_For132(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The four listed ways report remaining licence days checked against the member
            // master; other groups get a fixed label for manual, mobile or unmeasured records, and
            // unlisted ways get the property named by Ref_RefProperty.
            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();


            var dumy = string.Empty;

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIP:
                case (short)Const.SokuteiWayType.RIP:
                    {
                        //乗務員マスタの免許満了日数と測定時の免許満了日数を比較する
                        List<MemberObject> data = GlobalData.Master.CurrentMemberMasterDataList.Where(x => x.member_id == inputObj.member_id && x.member_name == inputObj.member_name).ToList<MemberObject>();

                        // A master match requires both member_id and member_name to be equal. A
                        // day count that differs from the master is flagged before the expiry
                        // test, so a mismatched record shows the check label even when its days
                        // are zero or negative.
                        if (data.Count() > 0)
                        {
                            if (data[0].lic_LimitDays != inputObj.sokutei_licLimitDays)
                            {
                                dumy = "要確認";
                            }
                            else if (inputObj.sokutei_licLimitDays <= 0)
                            {
                                //0日以下だったら
                                dumy = "期限切れ";
                            }
                            else
                            {
                                //同じ
                                dumy = inputObj.sokutei_licLimitDays.ToString() + "日";
                            }
                        }
                        else
                        {
                            // With no master match, the stored day count is printed with the
                            // suffix as is, even when it is zero or negative.
                            dumy = inputObj.sokutei_licLimitDays.ToString() + "日";
                        }
                    }
                    break;
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MDS:
                case (short)Const.SokuteiWayType.MDP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.RET:
                case (short)Const.SokuteiWayType.RDD:
                case (short)Const.SokuteiWayType.VET:
                case (short)Const.SokuteiWayType.RIS:
                    dumy = "手動測定";
                    break;
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    dumy = "携帯測定";
                    break;
                case (short)Const.SokuteiWayType.MPS:
                case (short)Const.SokuteiWayType.MPP:
                    dumy = "未測定";
                    break;
                default:
                    dumy = fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString();
                    break;
            }

            return dumy;
        }

        /// <summary>
        /// KINMU_KUBUN
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetKinmu_Kubun_For132(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Attend and Leave records print their own text; otherwise the listed device ways and
            // MES are reported as Attend, and every remaining way keeps its own text.
            if (inputObj.kinmu_kubun == (short)Const.SokuteiKinmuKubunType.Attend || inputObj.kinmu_kubun == (short)Const.SokuteiKinmuKubunType.Leave)
            {
                return inputObj.kinmu_kubun_str;
            }

            switch (inputObj.sokutei_way)//勤務区分未選択で以下の測定方法なら出勤で置換える
            {
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.VIP:
                case (short)Const.SokuteiWayType.MES:
                    // KinmuKubunName supplies the text for Attend, so these records read as Attend
                    // even though nothing was selected.
                    return AlcMeasureObject.KinmuKubunName((int)Const.SokuteiKinmuKubunType.Attend);
            }

            return inputObj.kinmu_kubun_str;
        }

        /// <summary>
        /// 測定場所
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string EditSokutei_place_str_For146(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Builds the place text by way and, for the mobile and tele ways, also by the monitor
            // setting displayMode_MeasurePointCd.
            string dummy = string.Empty;

            // 点呼区分で文字が違う
            switch (inputObj.sokutei_way)
            {
                #region 携帯出庫 携帯帰庫
                case (int)Const.SokuteiWayType.MES:
                    // MES appends a fixed suffix to the place name, or writes a fixed placeholder
                    // when the name is empty.
                    if (inputObj.sokutei_placeName.Equals(""))
                    {
                        dummy = "なし 測定";
                    }
                    else
                    {
                        dummy = inputObj.sokutei_placeName + " 測定";
                    }
                    break;
                case (int)Const.SokuteiWayType.Mop:
                case (int)Const.SokuteiWayType.TSP:
                case (int)Const.SokuteiWayType.TPM:
                    // Modes 1 and 2 print N/E coordinates and mode 3 prints the address; any other
                    // mode leaves the field empty because the inner switch has no default.
                    switch (GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd)
                    {
                        case 1:
                        case 2:
                            //画面に経緯度指定
                            if (TDUtil.Common.LocationUtilClass.CheckWithOrWithOut_IdoKeido(
                                TDUtil.Common.LocationUtilClass.ConvertDecimal_IdoKeido(inputObj.sokutei_placeIdo)) == false)
                            {
                                // 緯度経度を入力していない場合はブランクを返す
                                dummy = "";
                            }
                            else
                            {
                                dummy = "N " +
                                    EditIdoKeido(inputObj.sokutei_placeIdo, "00", "00", "00.000", 3) +
                                    " E " +
                                    EditIdoKeido(inputObj.sokutei_placeKeido, "00", "00", "00.000", 3);
                            }
                            break;
                        case 3:
                            //住所指定
                            dummy = inputObj.sokutei_placeAddress;
                            break;
                    }
                    break;
                #endregion

                #region テレ点後 テレ点前
                case (int)Const.SokuteiWayType.TTS:
                case (int)Const.SokuteiWayType.TTP:
                    // In modes 1 and 2 the tele ways print the place name with the suffix, or
                    // empty when the name is empty; mode 3 prints the address, and other modes
                    // leave the field empty.
                    switch (GlobalData.Setting.MonitorSection.displayMode_MeasurePointCd)
                    {
                        case 1:
                        case 2:
                            //位置全て取得失敗
                            if (inputObj.sokutei_placeName.Equals(string.Empty))
                            {
                                dummy = "";
                            }
                            else
                            {
                                dummy = inputObj.sokutei_placeName + " 測定";
                            }
                            break;
                        case 3:
                            //住所指定
                            dummy = inputObj.sokutei_placeAddress;
                            break;
                    }
                    break;
                #endregion

                #region 未測定
                case (int)Const.SokuteiWayType.MPP:
                    // MPP uses a different suffix from MES but follows the same empty-name
                    // placeholder pattern.
                    if (inputObj.sokutei_placeName.Equals(""))
                    {
                        dummy = "なし 登録";
                    }
                    else
                    {
                        dummy = inputObj.sokutei_placeName + " 登録";
                    }
                    break;
                #endregion

                #region タブレット
                case (int)Const.SokuteiWayType.TES:
                    dummy = inputObj.sokutei_placeName;
                    break;
                #endregion

                // Every unlisted way, including the device ways and MPS, gets the office name from
                // the print settings, or a placeholder when it is empty; unlike GetOfficeName, the
                // value is not trimmed.
                default:
                    // 上記以外は事業所名
                    if (GlobalData.Setting.PrintSerction.officeName.Equals(""))
                    {
                        dummy = "なし";
                    }
                    else
                    {
                        dummy = GlobalData.Setting.PrintSerction.officeName;
                    }
                    break;
            }

            return dummy;
        }

        public virtual string EditSokutei_result(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // 正常終了かつ0～2の範囲のみ出力
            if (inputObj.sokutei_endWay == (int)Const.SokuteiEndWayType.Normal && inputObj.sokutei_result >= 0 && inputObj.sokutei_result <= 2)
            {
                // Only a Normal end with a result from 0 to 2 inclusive is written, with three
                // decimals (0.25 gives "0.250"); negative values, values above 2 and any other end
                // way give empty.
                return inputObj.sokutei_result.ToString("0.000");
            }
            return string.Empty;
        }

        public virtual string GetLicenceLimit_For146(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // Same way grouping as GetLicenceLimit_For132 but without the master comparison, so
            // the four listed ways always print the stored day count with the suffix, including
            // zero or negative counts.
            TDUtil.FileIO.FileAccessClass fac = new TDUtil.FileIO.FileAccessClass();

            var dumy = string.Empty;

            switch (inputObj.sokutei_way)
            {
                case (short)Const.SokuteiWayType.MIP:
                case (short)Const.SokuteiWayType.TIP:
                case (short)Const.SokuteiWayType.VIP:
                case (short)Const.SokuteiWayType.RIP:
                    //免許有
                    dumy = inputObj.sokutei_licLimitDays + "日";
                    break;
                case (short)Const.SokuteiWayType.MIS:
                case (short)Const.SokuteiWayType.MDS:
                case (short)Const.SokuteiWayType.MDP:
                case (short)Const.SokuteiWayType.TIS:
                case (short)Const.SokuteiWayType.VIS:
                case (short)Const.SokuteiWayType.RET:
                case (short)Const.SokuteiWayType.RDD:
                case (short)Const.SokuteiWayType.VET:
                case (short)Const.SokuteiWayType.RIS:
                    //手動測定
                    dumy = "手動測定";
                    break;
                case (short)Const.SokuteiWayType.Mop:
                case (short)Const.SokuteiWayType.TSP:
                case (short)Const.SokuteiWayType.TPM:
                    //携帯測定
                    dumy = "携帯測定";
                    break;
                case (short)Const.SokuteiWayType.MPS:
                case (short)Const.SokuteiWayType.MPP:
                    //未測定
                    dumy = "未測定";
                    break;
                default:
                    dumy = fac.GetPropertyValue(inputObj, refObj.Ref_RefProperty).ToString();
                    break;
            }

            return dumy;
        }

        /// <summary>
        /// シリアル日付にする
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual Double GetSerialDate(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // ToOADate gives days from the OLE Automation base with the time of day as the
            // fraction; truncation keeps the whole days, so 36526.5 becomes 36526.
            return Math.Truncate(inputObj.sokutei_dateTime.ToOADate());
        }

        public virtual string GetSerialTime(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The fractional part of the OLE date is the time of day: 12:00 gives 0.5, whose text
            // "0.5" loses its first character and becomes ".5". At midnight the fraction is 0, the
            // text is "0" and the result is empty. The text uses the current culture's decimal
            // separator.
            return Convert.ToString(inputObj.sokutei_dateTime.ToOADate() % 1).Remove(0, 1);
        }

        /// <summary>
        /// 測定結果の先頭1文字を除いて返す
        /// </summary>
        /// <param name="refObj"></param>
        /// <param name="inputObj"></param>
        /// <returns></returns>
        public virtual string GetMachidaSokuteiResult(ReferenceObject refObj, AlcMeasureObject inputObj)
        {
            // The RIS and RIP ways, and a zero result, always give "0".
            if (inputObj.sokutei_way == (short)Const.SokuteiWayType.RIS || inputObj.sokutei_way == (short)Const.SokuteiWayType.RIP)
            {
                return "0";
            }

            if (inputObj.sokutei_result == 0)
            {
                return "0";
            }

            // The float's default text loses its first character, so 0.125 becomes ".125"; for
            // results of 1 or more the leading digit is dropped as well, so 1.25 becomes ".25".
            string sts = inputObj.sokutei_result.ToString();

            if(sts.Length > 1)
            {
                return sts.Substring(1);
            }

            return sts;
        }
        #endregion

        #region 共通

        /// <summary>
        /// 経緯度を表示する文字列に編集する
        /// 引数の経緯度文字列は"xx.xx.xx.xxxxx"形式であることが前提となる。
        /// 引数の経緯度文字列にドットが2つ無い場合は空文字列を返す。
        /// 
        /// 
        /// 【引数】
        /// inIdokeido	：編集前経緯度
        /// ikeidoFmt	：経緯度Fmt度
        /// minFmt		：経緯度Fmt分
        /// secFmt		：経緯度Fmt秒
        /// decDigit	：経緯度秒の小数点以下丸め桁
        /// 
        /// 【戻り値】
        /// 編集された経緯度文字列。（"度.分.秒"の形式）
        /// </summary>
        /// <returns></returns>
        protected virtual string EditIdoKeido(
            string inIdokeido,
            string ikeidoFmt,
            string minFmt,
            string secFmt,
            int decDigit)
        {
            int iFuriIchi = 0;
            int Minute = 0;
            decimal Second = 0;

            int iSPos = 0;
            int iEPos = 0;
            int iLen = 0;

            // "." 検索
            iEPos = inIdokeido.IndexOf('.', iSPos);
            // Input with no dot returns empty before anything is parsed.
            if (iEPos < 0) return string.Empty;
            iLen = iEPos - iSPos;
            // A part that does not parse as an integer leaves 0, so "ab.41.22" prints a degree of
            // 0.
            int.TryParse(inIdokeido.Substring(iSPos, iLen), out iFuriIchi);
            iSPos = iEPos + 1;

            // "." 再検索
            iEPos = inIdokeido.IndexOf('.', iSPos);
            // Input with only one dot also returns empty; any extra dots end up in the seconds
            // text, which then fails to parse and becomes 0.
            if (iEPos < 0) return string.Empty;
            iLen = iEPos - iSPos;
            int.TryParse(inIdokeido.Substring(iSPos, iLen), out Minute);
            iSPos = iEPos + 1;

            // 残り → 秒
            decimal.TryParse(inIdokeido.Substring(iSPos), out Second);
            // Math.Round on a decimal rounds halfway values to even, so 22.1225 becomes 22.122 and
            // 22.1235 becomes 22.124; the parse above uses the current culture's decimal
            // separator.
            Second = Math.Round(Second, decDigit);

            // The format strings only pad: "00" turns 5 into "05" and leaves 139 as "139", so the
            // caller's "00" or "000" sets only the minimum width.
            return iFuriIchi.ToString(ikeidoFmt) 
                    + "." + Minute.ToString(minFmt)
                    + "." + Second.ToString(secFmt);
        }
        #endregion
    }
}
