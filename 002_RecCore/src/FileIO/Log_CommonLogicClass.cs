/*
 * Adds formatting helpers for case logs. MakeBody joins a list as its first item followed by the
 * rest in parentheses. GetMeasObjStr writes a member ID and a time for either of two measurement
 * object types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RecCore.FileIO
{
	/// <summary>
	/// 基底クラス
	/// </summary>
	public class Log_CommonLogicClass : CaseLogClass
	{
		/// <summary>
		/// 入力リストを()、","で区切られた文字列にする
		/// ※先頭要素は前に()で囲まない
		/// </summary>
		/// <param name="bodyList"></param>
		/// <returns></returns>
		protected virtual string MakeBody(List<string> bodyList)
		{
			// 開始
			string resultStr = bodyList[0];

			// 要素１以下の場合
			if (bodyList.Count <= 1)
			{
				// Example: {"A"} gives "A", and {"A","B","C"} gives "A(B,C)". An empty list throws
				// at bodyList[0] before this check is reached.
				return resultStr;
			}

			// 要素２以上のとき
			resultStr += "(";
			for (int cnt = 1; cnt < bodyList.Count; cnt++)
			{
				if (cnt != 1)
				{
					resultStr += ",";
				}
				resultStr += bodyList[cnt];
			}
			resultStr += ")";

			return resultStr;
		}

		protected virtual string GetMeasObjStr(RecCore.Object.AlcMeasureObject obj)
		{
			string returnStr = string.Empty;

			// IDを取得
			returnStr += "ID：";
			returnStr += obj.member_id.ToString();

			// 時刻
			if (obj.sokutei_way == RecCore.Global.GlobalConstClass.SokuteiResultSection.SokuteiWay.MISOKUTEI
				|| obj.sokutei_way == RecCore.Global.GlobalConstClass.SokuteiResultSection.SokuteiWay.MISOKUTEI_MAIL)
			{
				// The two unmeasured ways show the record's update time instead of a measurement
				// time.
				returnStr += ", 更新日時：";
				returnStr += obj.misokutei_create_datetime;
			}
			else
			{
				returnStr += ", 測定時刻：";
				returnStr += obj.sokutei_dateTime_str;
			}

			return returnStr;
		}

		protected virtual string GetMeasObjStr(RecCore.Object.BldMeasureObject obj)
		{
			string returnStr = string.Empty;

			// IDを取得
			returnStr += "ID：";
			returnStr += obj.member_id.ToString();

			// 時刻
			returnStr += ", 測定時刻：";
			returnStr += obj.sokutei_dateTime_str;

			return returnStr;
		}
	}
}
