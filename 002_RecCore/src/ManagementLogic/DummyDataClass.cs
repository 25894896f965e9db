/*
 * Builds sample alcohol-measurement records for callers that need data without a real device or
 * mailbox. Each GetAlcMeasureObject call creates a fresh AlcMeasureObject and picks a case from a
 * running counter taken modulo 3. It fills the object with fixed sample values and with time
 * stamps offset from the current clock, then advances the counter. The counter is the only state
 * kept between calls, so successive calls on one instance rotate through the cases.
 */
using RecCore.Object;
using RecCore.Global;
using System;

namespace RecCore.ManagementLogic
{
	/// <summary>
	/// ダミーのデータを作成する
	/// </summary>
	public class DummyDataClass
	{
		/// <summary>Incrementのかわり</summary>
		private int idx = 0;

		/// <summary>
		/// ダミーのデータを作成します。
		/// </summary>
		public DummyDataClass()
		{
		}

		/// <summary>
		/// アルコール測定情報オブジェクトのダミーを作成します
		/// </summary>
		/// <returns>アルコール測定情報オブジェクト</returns>
		public virtual AlcMeasureObject GetAlcMeasureObject()
		{
			// A new object is created on every call, so callers never share an instance. Any field
			// not assigned in the chosen case keeps its AlcMeasureObject default.
			AlcMeasureObject oAlcMsObj = new AlcMeasureObject();

			// idx starts at 0 and rises by one per call, so calls one to four land in cases 0, 1,
			// 2 and then 0 again. If idx wraps past int.MaxValue to a negative number, the
			// remainder is negative and the default branch returns an unfilled object.
			switch (idx % 3)
			{
				case 0:
					oAlcMsObj.member_id          = "1";
					// The measurement time is one minute before now, while receive_date below is
					// now, so each sample is received about a minute after it was measured.
					oAlcMsObj.sokutei_dateTime   = DateTime.Now.AddMinutes(-1.0D);
					oAlcMsObj.sokutei_result     = 0.0f;
					oAlcMsObj.sokutei_picFileName= "17010210542300000001";
					oAlcMsObj.sokutei_movieFileName= "";
					oAlcMsObj.sokutei_way        = 22;
					oAlcMsObj.sokutei_endWay     = 1;
					oAlcMsObj.sokutei_placeName  = "";
					oAlcMsObj.sokutei_placeIdo   = "123.45.67.89012";
					oAlcMsObj.sokutei_placeKeido = "34.56.78.01234";
					oAlcMsObj.sokutei_placeAddress="東京都見本市中央町";
					oAlcMsObj.sokutei_count      = 1234;
					oAlcMsObj.sokutei_licLimitDays= -1;
					oAlcMsObj.receive_date       = DateTime.Now;
					// Both system dates are derived from values set just above, so receive_date
					// and sokutei_dateTime must be assigned before these two lines.
					oAlcMsObj.system_date        = AlcRecUtilityClass.GetSystemDate(oAlcMsObj.receive_date);
					oAlcMsObj.sokutei_system_date= AlcRecUtilityClass.GetSystemDate(oAlcMsObj.sokutei_dateTime);
					oAlcMsObj.fw_count           = 1;
					oAlcMsObj.recv_popAccount    = "calnozo.co.jp";
					oAlcMsObj.recv_popUID        = "476d61696c496431353832326265366163326661383465";
					// The mailbox receive time is 30 seconds before now, which places it between
					// the measurement time and receive_date.
					oAlcMsObj.recv_popRecvDatetime= DateTime.Now.AddSeconds(-30.0D);
					break;

				case 1:
					oAlcMsObj.member_id          = "1";
					oAlcMsObj.sokutei_dateTime   = DateTime.Now.AddMinutes(-1.0D);
					oAlcMsObj.sokutei_result     = 0.0f;
					oAlcMsObj.sokutei_picFileName= "17010210542300000001";
					oAlcMsObj.sokutei_movieFileName = "";
					oAlcMsObj.sokutei_way        = 22;
					oAlcMsObj.sokutei_endWay     = 1;
					oAlcMsObj.sokutei_placeName  = "";
					oAlcMsObj.sokutei_placeIdo   = "123.45.67.89012";
					oAlcMsObj.sokutei_placeKeido = "34.56.78.01234";
					oAlcMsObj.sokutei_placeAddress = "東京都見本市中央町";
					oAlcMsObj.sokutei_count      = 1234;
					oAlcMsObj.sokutei_licLimitDays= -1;
					oAlcMsObj.receive_date       = DateTime.Now;
					oAlcMsObj.system_date        = AlcRecUtilityClass.GetSystemDate(oAlcMsObj.receive_date);
					oAlcMsObj.sokutei_system_date= AlcRecUtilityClass.GetSystemDate(oAlcMsObj.sokutei_dateTime);
					oAlcMsObj.fw_count           = 1;
					oAlcMsObj.recv_popAccount    = "calnozo.co.jp";
					oAlcMsObj.recv_popUID        = "476d61696c496431353832326265366163326661383465";
					oAlcMsObj.recv_popRecvDatetime= DateTime.Now.AddSeconds(-30.0D);
					break;

				case 2:
					oAlcMsObj.member_id          = "1";
					oAlcMsObj.sokutei_dateTime = DateTime.Now.AddMinutes(-1.0D);
					oAlcMsObj.sokutei_result     = 0.0f;
					oAlcMsObj.sokutei_picFileName= "17010210542300000001";
					oAlcMsObj.sokutei_movieFileName = "";
					oAlcMsObj.sokutei_way        = 22;
					oAlcMsObj.sokutei_endWay     = 1;
					oAlcMsObj.sokutei_placeName  = "";
					oAlcMsObj.sokutei_placeIdo   = "123.45.67.89012";
					oAlcMsObj.sokutei_placeKeido = "34.56.78.01234";
					oAlcMsObj.sokutei_placeAddress = "東京都見本市中央町";
					oAlcMsObj.sokutei_count      = 1234;
					oAlcMsObj.sokutei_licLimitDays= -1;
					oAlcMsObj.receive_date       = DateTime.Now;
					oAlcMsObj.system_date        = AlcRecUtilityClass.GetSystemDate(oAlcMsObj.receive_date);
					oAlcMsObj.sokutei_system_date= AlcRecUtilityClass.GetSystemDate(oAlcMsObj.sokutei_dateTime);
					oAlcMsObj.fw_count           = 1;
					oAlcMsObj.recv_popAccount    = "calnozo.co.jp";
					oAlcMsObj.recv_popUID        = "476d61696c496431353832326265366163326661383465";
					oAlcMsObj.recv_popRecvDatetime= DateTime.Now.AddSeconds(-30.0D);
					break;

				default:
					break;
			}
			// Incrementing after the switch means the first call on a new instance always uses
			// case 0.
			idx++;

			return oAlcMsObj;
		}
	}
}
