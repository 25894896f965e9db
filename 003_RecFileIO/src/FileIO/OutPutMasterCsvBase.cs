/*
 * Turns a list of member records or group records into a master CSV file, writes it in Shift_JIS
 * and logs the outcome through Log_IFClass. OutPutMasterCsv<T> branches on T and fills csvList.
 * First comes an optional heading row, then one row per object. The columns in both depend on the
 * same GlobalData settings, so the headings line up with the values. Any T other than MemberObject
 * or GroupObject returns false before anything is written or logged. The class holds an instance
 * MsgObject, which each call replaces, and a Log_IFClass used only for logging.
 * OutPutMasterCsvBase derives from it without adding members.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using AlcRecLang.Common;

using VeltaRel.Global;
using TDUtil.FileIO;

using RecCore.Object;
using RecCore.Global;


using System.Globalization;
namespace RecFileIO.FileIO
{
    /// <summary>
    /// マスタCSV出力クラス(スーパークラス)
    /// </summary>
    public abstract class OutPutMasterCsvBase_Base
    {
	        //-------------
	        //変数
	        //-------------
	        //内部変数

	        //オブジェクト参照
	        protected VeltaRel.Global.MsgObject _msgObject;



	        //-------------
	        //プロパティ
	        //-------------

        protected virtual VeltaRel.Global.MsgObject MsgObj
        {
            get
            {
                return this._msgObject;
            }
            set
            {
                this._msgObject = value;
            }
        }


        //-------------
        //メソッド
        //-------------


        /// <summary>
        /// マスタCSV出力
        /// </summary>
        /// <param name="objs"></param>
        /// <param name="fullPath"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        protected virtual bool OutPutMasterCsv<T>(IEnumerable<T> objs, string fullPath, int type = 0)
        {   
            // Each call assigns a new MsgObject through the virtual property, so a subclass that
            // overrides MsgObj sees this assignment too.
            MsgObj = new MsgObject();
            // rtn is set only after the file write, because the unsupported-type branch returns
            // directly and never reaches the logging step.
            bool rtn; 
            // Each inner list is one CSV line of field values, in output order. When a heading row
            // is enabled it is added before any data row.
            List<List<string>> csvList = new List<List<string>>();

            //メンバーマスターCSV
            if(typeof(T) == typeof(MemberObject))
            { 
	            #region メンバーマスタCSV
            
	            // Each heading added here must stay in the same order and under the same setting
	            // as the matching value in the per-member loop below. Otherwise the values shift
	            // under the wrong headings.
	            if (GlobalData.Setting.CSVSection.isAddHeadingToMemberMasterCSV)
	            {
	                List<string> list = new List<string>() { 
                        " ID", 
                        Common_Lang.SOKUTEI_MEMBER.SHIMEI
                    };
	                // These five headings pair with lic_no_str, lic_limDate_str, lic_getDate_str,
	                // licKubunConditions_str and lic_pin1_str, which are added in that order in
	                // the loop.
	                if (GlobalData.Setting.CommonSection.isUseingRegistLisence)
	                {
	                    list.Add("免許証番号");
	                    list.Add("免許期限");
	                    list.Add("交付日");
	                    list.Add("免許種類");
	                    list.Add("PIN登録");
	                }
	                if (GlobalData.Activation.Phase01Section.isPhase01function)
	                {
	                    list.Add("証明写真");
	                }
                    
	                if (GlobalData.Setting.GroupSection.isUseGroup1)
	                {
	                    list.Add("所属1コード");
	                    // The second group column heading is the group name taken from settings,
	                    // not a fixed label.
	                    list.Add(GlobalData.Setting.GroupSection.Group1Name);
	                }
	                if (GlobalData.Setting.GroupSection.isUseGroup2)
	                {
	                    list.Add("所属2コード");
	                    list.Add(GlobalData.Setting.GroupSection.Group2Name);
	                }
	                list.Add("フリガナ");

	                if (GlobalData.Setting.AttendanceLeavingSection.isUseRegistAlowNoMeasureMember)
	                {
	                    list.Add("測定");
	                }
	                if (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure)
	                {
	                    list.Add("管理");
	                }
	                // The blood pressure column needs both conditions: the feature is on and the
	                // required condition equals eBld_require.undesired. The loop repeats the same
	                // compound test.
	                if (GlobalData.Setting.BldMeasureSection.isUseBld && GlobalData.Setting.BldMeasureSection.bldRequiredCondition == (int)MemberPKObject.eBld_require.undesired)
	                {
	                    list.Add("血圧");
	                }
	                if (GlobalData.Setting.RelatedBranoViaSection.isUseICcardOnlyElnoria)
	                {
	                    list.Add("ICカード番号");
	                }
	                if (GlobalData.Setting.TemperatureSection.isUseTemperature)
	                {
	                    list.Add("体温のみ");
	                }
	                // This block adds 25 headings: two PINs, birthday, honseki, address, four
	                // licence conditions and sixteen acquisition dates. The loop fills them only
	                // when exactly one matching licence exists.
	                if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyValdalioDentetsuBus && GlobalData.Setting.CSVSection.isAddPINInformationToCSV)
	                {
	                    list.Add("PIN1");
	                    list.Add("PIN2");
	                    list.Add("生年月日");
	                    list.Add("本籍");
	                    list.Add("住所");
	                    list.Add("免許証条件1");
	                    list.Add("免許証条件2");
	                    list.Add("免許証条件3");
	                    list.Add("免許証条件4");
	                    list.Add("大型取得日");
	                    list.Add("中型取得日");
	                    list.Add("準中型取得日");
	                    list.Add("普通取得日");
	                    list.Add("大型特殊取得日");
	                    list.Add("小型特殊取得日");
	                    list.Add("大型二輪取得日");
	                    list.Add("普通二輪取得日");
	                    list.Add("原付取得日");
	                    list.Add("けん引取得日");
	                    list.Add("大型二種取得日");
	                    list.Add("中型二種取得日");
	                    list.Add("普通二種取得日");
	                    list.Add("大型特殊二種取得日");
	                    list.Add("けん引二種取得日");
	                    list.Add("他取得日");

	                }
	                // The heading row goes in as the first element of csvList, ahead of every
	                // member row.
	                csvList.Add(list);
	            }

	            // These two static MemberObjectSetting values are set on every member export,
	            // before any member property is read in the loop. They stay set after the method
	            // returns, for all later MemberObject use in the process.
	            RecCore.Object.MemberObjectSetting.licKubun_strMaxNum = 20;        //strの配列数                   
	            RecCore.Object.MemberObjectSetting.licKubunConditionsStrLen = 500; //strの配列数(CSV出力時のみ)

	            // The explicit cast needs objs to be a List<MemberObject> at run time. Any other
	            // IEnumerable, such as an array, throws InvalidCastException. A null objs passes
	            // the cast, and then foreach throws NullReferenceException.
	            foreach (MemberObject memberObj in (List<MemberObject>)objs)
	            {
	                List<string> list = new List<string>();
	                list.Add(memberObj.member_id);
	                list.Add(memberObj.member_name);
	                // The values are added in the same order as the five licence headings above.
	                if (GlobalData.Setting.CommonSection.isUseingRegistLisence)
	                {
	                    list.Add(memberObj.lic_no_str);
	                    list.Add(memberObj.lic_limDate_str);
	                    list.Add(memberObj.lic_getDate_str);
	                    list.Add(memberObj.licKubunConditions_str);
	                    list.Add(memberObj.lic_pin1_str);
	                }
	                if (GlobalData.Activation.Phase01Section.isPhase01function)
	                {
	                    list.Add(memberObj.member_picFileName_str);
	                }  
	                if (GlobalData.Setting.GroupSection.isUseGroup1)
	                {
	                    list.Add(memberObj.group1_cd);
	                    list.Add(memberObj.group1_Name);
	                }
	                if (GlobalData.Setting.GroupSection.isUseGroup2)
	                {
	                    list.Add(memberObj.group2_cd);
	                    list.Add(memberObj.group2_Name);
	                }
	                list.Add(memberObj.member_kana);

	                if (GlobalData.Setting.AttendanceLeavingSection.isUseRegistAlowNoMeasureMember)
	                {
	                    // str starts empty, so a measure_type outside the four listed cases still
	                    // adds a blank cell. That keeps later columns aligned.
	                    string str = string.Empty;
	                    // The normal and okyakusama "Hissu" types both map to "必須", and the two
	                    // "NynTi" types both map to "任意".
	                    switch (memberObj.measure_type)
	                    {
	                        case (int)RecCore.Object.MemberObject.MeasureType.normalHissu:  //通常
	                        case (int)RecCore.Object.MemberObject.MeasureType.okyakusamaHissu: //お客さま測定
	                            str = "必須";
	                            break;
	                        case (int)RecCore.Object.MemberObject.MeasureType.normalNynTi:
	                        case (int)RecCore.Object.MemberObject.MeasureType.okyakusamaNynTi:
	                            str = "任意";
	                            break;
	                    }
	                    list.Add(str);
	                }
	                if (GlobalData.Setting.UnmeasredManageSection.isUseUnmeasure)
	                {
	                    list.Add(memberObj.manage_Type_Str);
	                }
	                if (GlobalData.Setting.BldMeasureSection.isUseBld && GlobalData.Setting.BldMeasureSection.bldRequiredCondition == (int)MemberPKObject.eBld_require.undesired)
	                {
	                    // The boolean isBld_hissusya is written as "必須" when true and "任意"
	                    // otherwise.
	                    list.Add(memberObj.isBld_hissusya ? "必須" : "任意");
	                }
	                if (GlobalData.Setting.RelatedBranoViaSection.isUseICcardOnlyElnoria)
	                {
	                    list.Add(memberObj.icCardNumber);
	                }
	                if (GlobalData.Setting.TemperatureSection.isUseTemperature)
	                {
	                    list.Add(memberObj.isTaion_alcBld_hissusya_str);
	                }
                    

	                if (GlobalData.Setting.CustomizeFunctionOnlySelectedUser.isUseFunctionOnlyValdalioDentetsuBus
	                    && GlobalData.Setting.CSVSection.isAddPINInformationToCSV)
	                {
	                    List<LicenceObject> LicObj = new List<LicenceObject>();
	                    // The list created just above is replaced at once by this query. It keeps
	                    // the licences whose member_id equals the member's and whose isMenber_life
	                    // is true.
	                    LicObj = GlobalData.Master.LicenceMasterDataList
	                        .Where( x => x.member_id == memberObj.member_id)
	                        .Where( x => x.isMenber_life == true)
	                        .ToList();
	                    // The 25 PIN and licence cells are added only when exactly one licence
	                    // matches. With zero or several matches the row ends before these columns,
	                    // while the heading row still lists them.
	                    if(LicObj.Count == 1)
	                    {
	                        // The cells are read from a Clone of the matched licence rather than
	                        // from the entry in GlobalData.Master.LicenceMasterDataList.
	                        LicenceObject tmpLic = (LicenceObject)LicObj[0].Clone(); //一時瀬弊

	                        
                            // A ja-JP culture is built with useUserOverride false, so user
                            // settings on the machine do not change the format. Setting
                            // JapaneseCalendar makes "g" print the era name and "y" the year
                            // within that era. For example, 1990-04-01 formatted as "gy年MM月dd日"
                            // gives 平成2年04月01日.
                            CultureInfo culAR = new CultureInfo("ja-JP", false);
                            culAR.DateTimeFormat.Calendar = new JapaneseCalendar();
                            
	                        list.Add(tmpLic.lic_pin1);
	                        // A null or empty second PIN is written as an empty cell.
	                        if (string.IsNullOrEmpty(tmpLic.lic_pin2))
	                        {
	                            list.Add(String.Empty);
	                        }
	                        else
	                        {
	                            list.Add(tmpLic.lic_pin2);
	                        }
	                        // A birthday equal to TDUtilGlobalConstClass.CommonSection.MIN_DATE is
	                        // written as an empty cell. Any other value is formatted with the
	                        // Japanese era calendar built above.
	                        if (!string.IsNullOrEmpty(tmpLic.lic_birthday.ToString()) && tmpLic.lic_birthday != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.lic_birthday.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
                                list.Add(String.Empty);
	                        }

	                        // A null or empty honseki becomes an empty string.
	                        if (string.IsNullOrEmpty(tmpLic.lic_honseki))
	                        {
	                            list.Add(String.Empty);
	                        }
	                        else
	                        {
	                            list.Add(tmpLic.lic_honseki);
	                        }
	                        // The address and the four licence conditions are added as they are,
	                        // with no empty-value handling.
	                        list.Add(tmpLic.lic_address);

	                        list.Add(tmpLic.lic_conditions1);
	                        list.Add(tmpLic.lic_conditions2);
	                        list.Add(tmpLic.lic_conditions3);
	                        list.Add(tmpLic.lic_conditions4);

	                        //日付
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_dai.ToString()) && tmpLic.getDateLicKubun_dai != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_dai.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_tyu.ToString()) && tmpLic.getDateLicKubun_tyu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_tyu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_zyuntyu.ToString()) && tmpLic.getDateLicKubun_zyuntyu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_zyuntyu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_futsu.ToString()) && tmpLic.getDateLicKubun_futsu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_futsu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_daitoku.ToString()) && tmpLic.getDateLicKubun_daitoku != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_daitoku.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_syotoku.ToString()) && tmpLic.getDateLicKubun_syotoku != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_syotoku.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_dainirin.ToString()) && tmpLic.getDateLicKubun_dainirin != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_dainirin.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_futsunirin.ToString()) && tmpLic.getDateLicKubun_futsunirin != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_futsunirin.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_gentsuki.ToString()) && tmpLic.getDateLicKubun_gentsuki != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_gentsuki.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_kenin.ToString()) && tmpLic.getDateLicKubun_kenin != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_kenin.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_dai2syu.ToString()) && tmpLic.getDateLicKubun_dai2syu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_dai2syu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_tyu2syu.ToString()) && tmpLic.getDateLicKubun_tyu2syu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_tyu2syu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_futsu2syu.ToString()) && tmpLic.getDateLicKubun_futsu2syu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_futsu2syu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_daitoku2syu.ToString()) && tmpLic.getDateLicKubun_daitoku2syu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_daitoku2syu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_kenin2syu.ToString()) && tmpLic.getDateLicKubun_kenin2syu != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_kenin2syu.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        if (!string.IsNullOrEmpty(tmpLic.getDateLicKubun_hoka.ToString()) && tmpLic.getDateLicKubun_hoka != TDUtilGlobalConstClass.CommonSection.MIN_DATE)
	                        {
	                            list.Add(tmpLic.getDateLicKubun_hoka.ToString("gy年MM月dd日", culAR));
	                        }
	                        else
	                        {
	                            list.Add(String.Empty);
	                        }
	                        
                        }
	                }
	                // The row is appended whatever its length. A member without a single matching
	                // licence gives a shorter line.
	                csvList.Add(list);
	            }

	            #endregion
	        }
            //グループマスターCSV
            else if (typeof(T) == typeof(GroupObject))
            {
                #region グループマスタCSV
	            #region ヘッダー行

	            // The heading row for group CSVs depends on a separate setting from the member
	            // heading.
	            if (GlobalData.Setting.CSVSection.isAddHeadingToGroupMasterCSV)
	            {
	                List<string> list = new List<string>() { "コード", "名称" };
                    // isUseGroupMail is called with the same type argument for the heading and for
                    // every row, so the mail column is either in all lines or in none. type
                    // defaults to 0 when the caller omits it.
                    if (AlcRecUtilityClass.isUseGroupMail(type))
                    {
                        list.Add("E-Mailアドレス");
                    }

	                csvList.Add(list);
	            }
	            #endregion

	            //明細行
	            foreach (GroupObject groupObj in (List<GroupObject>)objs)
	            {
	                List<string> list = new List<string>();
	                list.Add(groupObj.group_cd);
	                list.Add(groupObj.group_name);
                    if (AlcRecUtilityClass.isUseGroupMail(type))
                    {
                        list.Add(groupObj.mail_address);
                    }
	                csvList.Add(list);
	            }
                #endregion

            }
            else
            {
                // No file is written and nothing is logged for this case, but MsgObj has already
                // been replaced at the top of the method.
                return false; //オブジェクトの型が違ったら
            }

            // Every line in csvList, heading included, is passed in one call to OutPutCsv. The
            // encoding is always Shift_JIS, whatever the platform default is.
            bool result = new FileAccessClass().OutPutCsv(fullPath, false, Encoding.GetEncoding("Shift_JIS"), csvList);
            

            //ログを記録する
            if (result == true)
            {
                rtn = true;
                // A successful write logs KIND_OUT_FILE with the target path.
                this._LIC.WriteIFLog(Log_IFClass.KIND_OUT_FILE, fullPath);
            }
            else
            {
                rtn = false;
                // A failed write logs KIND_OUT_FILE_NG with the same path, and the method returns
                // false.
                this._LIC.WriteIFLog(Log_IFClass.KIND_OUT_FILE_NG, fullPath);
            }

            return rtn;
        }

        //-------------
        // foreignObject
        //-------------
        protected Log_IFClass _LIC = new Log_IFClass();
    
    }

    /// <summary>
    /// マスタCSV出力クラス(Unmanage)
    /// </summary>
    public abstract class OutPutMasterCsvBase : OutPutMasterCsvBase_Base
    {
	}
}
