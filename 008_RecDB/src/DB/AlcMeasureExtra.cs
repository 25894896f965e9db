/*
 * Adjusts loaded measurement records in place. It flags records whose picture file exists in the
 * protected folder and, when the unit setting asks for it, converts results to BAC.
 */
using System.Collections.Generic;

using System.IO;

using AlcUtil.Common;

using RecCore.Object;
using RecCore.Global;


namespace RecDB.DB
{
    public class AlcMeasureExtra_Base
    {
        #region publicメソッド
        /// <summary>
        /// 読み込まれた測定データへの情報追加
        /// </summary>
        /// <param name="alcList">測定データリスト</param>
        public virtual void ReadExtra(ref List<AlcMeasureObject> alcList)
        {
            // A record whose file is missing keeps its existing isSokutei_picProtect value,
            // because this loop only ever sets the flag to true.
            string jpgFolder = GlobalData.Setting.CommonSection.applicationDataFolder + @"\Measuredata\jpgProtect\";
            for (int i = 0; i < alcList.Count; i++)
            {
                if (File.Exists(jpgFolder + alcList[i].sokutei_picFileName))
                {
                    alcList[i].isSokutei_picProtect = true;
                }
            }
        }
        /// <summary>
        /// 互換フラグの設定に合わせて主測定の単位を変更
        /// </summary>
        /// <param name="alcList"></param>
        public virtual void ConvertAlcoholUnitMatchingSetting(ref List<AlcMeasureObject> alcList)
        {
            if (GlobalData.Setting.InternationalSection.alcoholUnitStatus == 1)
            {
                for (int i = 0; i < alcList.Count; i++)
                {
                    // Only unit 0 records are converted and then marked as unit 1, so calling this
                    // again on the same list never converts a value twice.
                    if (alcList[i].sokutei_resultUnit == 0)
                    {
                        alcList[i].sokutei_result =
                            ConvertAlcoholUnits.ConvertToBAC(alcList[i].sokutei_result);
                        alcList[i].sokutei_resultUnit = 1;
                    }
                }
            }
        }
        #endregion
    }

    public class AlcMeasureExtra : AlcMeasureExtra_Base
	{
	}
}
