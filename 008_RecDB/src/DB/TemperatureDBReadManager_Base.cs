/*
 * Wraps the lower-level temperature result reader so screen code can fetch measurement lists,
 * counts and normal-temperature averages with one call each. Each public method creates a fresh
 * TemperatureDBRead, gives it the engine held in _db_engine and passes its arguments through. All
 * of them except ReadTyingTCPClient then turn the outcome into a message with SetDBResultMessage.
 * That message stays in _lastMsgObj until a caller takes it with GetLastMsgObj, so it must be read
 * after the call it describes and before the next call overwrites it.
 */
using System;
using System.Collections.Generic;

using RecCore.Global;
using RecCore.Object;
using RecDB.Common;
using RecDB.Object;

using VeltaRel.Global;
using static TDUtil.DB.DBCommon;

namespace RecDB.DB
{
	/// <summary>体温検出結果データ 検索クラス</summary>
	public class TemperatureDBReadManager_Base
	{
		/// <summary>DB種別</summary>
		protected DBEngineType _db_engine;

		/// <summary>直前のメッセージ情報</summary>
		protected MsgObject _lastMsgObj = null;

		/// <summary>read関連コンストラクタ</summary>
		public TemperatureDBReadManager_Base()
		{
			// The engine defaults to an Access MDB database. _db_engine is protected, so a
			// subclass can choose another engine, and every reader created afterwards copies
			// whatever value the field holds at that moment.
			this._db_engine = DBEngineType.DB_ENGINE_ACCESS_MDB;
		}

		/// <summary>
		/// 体温測定結果DBから当日の体温情報を読み込む(当日基準時刻(表示シフト時間内は遡る) ～ 翌日基準時刻)
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="temperaList">List&lt;TemperatureMeasureObject&gt;：結果リスト</param>
		/// <returns>結果</returns>
		public virtual bool ReadTyingToday(
			int monitor,
			DBConst.TemperatureDBTyingFilter tyingFilter,
			ref List<TemperatureMeasureObject> temperaList)
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			// Only the alcohol and blood link filters are accepted. Any other value returns false
			// at once, but a failure message is still recorded so the caller can see why nothing
			// was read.
			if (tyingFilter != DBConst.TemperatureDBTyingFilter.TYING_ALC && tyingFilter != DBConst.TemperatureDBTyingFilter.TYING_BLD)
			{
				this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");
				return ret;
			}

			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;

			DateTime dt_from = DateTime.MinValue;
			DateTime dt_to = DateTime.MinValue;

			DateTime now = DateTime.Now;
			// GetSystemDate maps the current clock time to the business date, and dailyLimitOclock
			// hours are added to it to get the day's switch-over time.
			DateTime temp = AlcRecUtilityClass.GetSystemDate(now); // 現在の営業基準時刻
			DateTime today = temp.AddHours(GlobalData.Setting.ManagerSection.dailyLimitOclock);

			dt_from = today;
			// Worked example: the business date is midnight of day D, dailyLimitOclock is 5 and
			// the shift setting is 30, so today is D 05:00. A call at 05:10 falls inside
			// 05:00–05:30, so the window starts at 04:30 and results from just before the switch
			// stay visible. A call at 06:00 starts the window at 05:00.
			if (now >= today && now < today.AddMinutes(GlobalData.Setting.MonitorSection.displayResultShiftTime_findOut))
			{
				dt_from = dt_from.AddMinutes(-GlobalData.Setting.MonitorSection.displayResultShiftTime_findOut);
			}

			dt_to = today;
			// The upper bound is one full day after the switch-over time (D+1 05:00 in the example
			// above), whatever time the call is made.
			dt_to = dt_to.AddDays(1);

			// Rows are selected by receive time, not by measurement time.
			ret = temperatureDBRead.ReadTyingReceiveRange(tyingFilter, dt_from, dt_to, ref temperaList, ref DBErr, "");

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");

			return ret;
		}

		/// <summary>
		/// 体温測定結果DBの受信日を対象として既存連結データを読み込む基底
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="receive_dateTime_from">受信日時開始</param>
		/// <param name="receive_dateTime_to">受信日時終了</param>
		/// <param name="temperaList">検索結果</param>
		/// <returns>結果</returns>
		public virtual bool ReadTyingReceiveRange(
			int monitor,
			DBConst.TemperatureDBTyingFilter tyingFilter,
			DateTime receive_dateTime_from,
			DateTime receive_dateTime_to,
			ref List<TemperatureMeasureObject> temperaList)
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			// Applies the same filter guard as ReadTyingToday; the caller's range is forwarded
			// unchanged.
			if (tyingFilter != DBConst.TemperatureDBTyingFilter.TYING_ALC && tyingFilter != DBConst.TemperatureDBTyingFilter.TYING_BLD)
			{
				this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");
				return ret;
			}

			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;
			ret = temperatureDBRead.ReadTyingReceiveRange(tyingFilter, receive_dateTime_from, receive_dateTime_to, ref temperaList, ref DBErr, "");

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");

			return ret;
		}

		/// <summary>
		/// 体温測定結果DBを対象として結果データを読み込む親ロジック部品
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="sokutei_dateTime_from">測定日時開始</param>
		/// <param name="sokutei_dateTime_to">測定日時終了</param>
		/// <param name="temperaList">検索結果</param>
		/// <param name="member_id">社員ID</param>
		/// <returns>結果</returns>
		public virtual bool ReadMesureTimeRange(
			int monitor,
			DBConst.TemperatureDBTyingFilter tyingFilter,
			DateTime sokutei_dateTime_from,
			DateTime sokutei_dateTime_to,
			ref List<TemperatureMeasureObject> temperaList,
			string member_id = "")
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			// This method does not check the filter, unlike the receive-time readers, so any
			// filter value reaches the SQL builder.
			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;
			ret = temperatureDBRead.ReadMesureTimeRange(tyingFilter, sokutei_dateTime_from, sokutei_dateTime_to, ref temperaList, ref DBErr, member_id);

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");

			return ret;
		}

		/// <summary>
		/// 体温測定結果DBを対象として存在判定を行う親ロジック部品
		/// </summary>
		/// <param name="monitor">表示領域</param>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="sokutei_dateTime_from">測定日時開始</param>
		/// <param name="sokutei_dateTime_to">測定日時終了</param>
		/// <param name="member_id">社員ID</param>
		/// <param name="count">Integer：結果件数</param>
		/// <returns>結果</returns>
		public virtual bool CountMesureTimeRange(
			int monitor,
			DBConst.TemperatureDBTyingFilter tyingFilter,
			DateTime sokutei_dateTime_from,
			DateTime sokutei_dateTime_to,
			ref int count,
			string member_id = "")
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;
			// dbMode is fixed at 1 here, and the reader fills the caller's count.
			ret = temperatureDBRead.CountMesureTimeRange(1, tyingFilter, sokutei_dateTime_from, sokutei_dateTime_to, ref count, ref DBErr, member_id);

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");

			return ret;
		}

		/// <summary>
		/// 体温測定結果DBから受信日時以降の連結データを読み込む
		/// </summary>
		/// <param name="tyingFilter">TemperatureDBTyingFilter：体温検出結果DB連結フィルター</param>
		/// <param name="recieve_dateTime_from">受信日時開始</param>
		/// <param name="temperaList">List&lt;TemperatureMeasureObject&gt;：結果リスト</param>
		/// <returns>結果</returns>
		public virtual bool ReadTyingTCPClient(
			DBConst.TemperatureDBTyingFilter tyingFilter,
			DateTime recieve_dateTime_from,
			ref List<TemperatureMeasureObject> temperaList)
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			// This guard returns false without recording a message. The method never calls
			// SetDBResultMessage, so _lastMsgObj keeps its previous value.
			if (tyingFilter != DBConst.TemperatureDBTyingFilter.TYING_ALC && tyingFilter != DBConst.TemperatureDBTyingFilter.TYING_BLD)
			{
				return ret;
			}

			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;

			DateTime now = DateTime.Now;

			// The range ends at the moment of the call, so each call reads everything from the
			// given start up to now.
			ret = temperatureDBRead.ReadTyingReceiveRange(tyingFilter, recieve_dateTime_from, now, ref temperaList, ref DBErr, "");

			return ret;
		}

		/// <summary>
		/// 体温測定結果DBを対象として過去データを抽出する
		/// </summary>
		/// <param name="monitor">モニタID</param>
		/// <param name="ASO">アルコール検索オブジェクト</param>
		/// <param name="temperaList">List&lt;TemperatureMeasureObject&gt;：結果リスト</param>
		/// <returns>結果</returns>
		public virtual bool ReadTyingPast(int monitor, AlcMeasureSelectObject ASO, ref List<TemperatureMeasureObject> temperaList)
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;

			string memberID = ASO.member_id;
			DateTime sofar = ASO.sokutei_dateTime_from;
			DateTime store = ASO.sokutei_dateTime_to;

			// When this display-mode setting is 3, the measurement window is widened on both sides
			// by attendanceLeavingLinkingSpan days. For example, with a span of 1, a search from D
			// to D+1 becomes D-1 to D+2.
			if (GlobalData.Setting.MonitorSection.displayMode_ALCResultListCd == 3)
			{
				// 最大で出退勤の紐付け期間分遡って取得する
				sofar = sofar.AddDays(-GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan);
				store = store.AddDays(GlobalData.Setting.AttendanceLeavingSection.attendanceLeavingLinkingSpan);
			}

			// Always reads with the alcohol filter and the member id from the search object.
			// ReadMesureTimeRange has already recorded a message; the call below replaces it,
			// built from ret and this method's own error object.
			ret = this.ReadMesureTimeRange(monitor, DBConst.TemperatureDBTyingFilter.TYING_ALC, sofar, store, ref temperaList, memberID);

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");

			return ret;
		}

		/// <summary>
		/// 体温測定結果DBを対象として過去データを抽出する
		/// </summary>
		/// <param name="monitor">モニタID</param>
		/// <param name="BSO">検索オブジェクト</param>
		/// <param name="temperaList">List&lt;TemperatureMeasureObject&gt;：結果リスト</param>
		/// <returns>結果</returns>
		public virtual bool ReadTyingPast(int monitor, BldMeasureSelectObject BSO, ref List<TemperatureMeasureObject> temperaList)
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			TemperatureDBRead temperatureDBRead = new TemperatureDBRead();
			temperatureDBRead.DBEngine = this._db_engine;

			string memberID = BSO.member_id;
			DateTime sofar = BSO.sokutei_dateTime_from;
			DateTime store = BSO.sokutei_dateTime_to;

			// Works like the alcohol overload but uses the blood filter and does not widen the
			// range.
			ret = this.ReadMesureTimeRange(monitor, DBConst.TemperatureDBTyingFilter.TYING_BLD, sofar, store, ref temperaList, memberID);

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "体温測定結果読込");

			return ret;
		}

		/// <summary>
		/// 平熱値取得の取得
		/// </summary>
		/// <param name="monitor">モニターMAIN or SUB</param>
		/// <param name="member_id">社員ID</param>
		/// <param name="member_name">社員名</param>
		/// <param name="deviceName">機器名</param>
		/// <param name="systemDate">基準日</param>
		/// <param name="sokuteiDateTimeFrom">測定日時FROM</param>
		/// <param name="sokuteiDateTimeTo">測定日時TO</param>
		/// <param name="nfObj">平熱情報</param>
		/// <returns></returns>
		public virtual bool ReadEachAvarage(int monitor, string member_id, string member_name, string deviceName, DateTime systemDate, DateTime sokuteiDateTimeFrom, DateTime sokuteiDateTimeTo, out NormalFeverWorkObject nfObj)
		{
			bool ret = false;
			DBErrorObject DBErr = new DBErrorObject();

			TemperatureDBRead tdbRead = new TemperatureDBRead();
			tdbRead.DBEngine = this._db_engine;

			// 90 is passed as the reader's dayCount argument. nfObj comes back null whenever the
			// reader fails.
			ret = tdbRead.ReadEachAvarage(90, member_id, deviceName, systemDate, sokuteiDateTimeFrom, sokuteiDateTimeTo, out nfObj, ref DBErr);

			// DB読み込みメッセージ
			this.SetDBResultMessage(ret, DBErr, monitor, "平熱読込");

			return ret;
		}

		/// <summary>
		/// 直前のメッセージを取得する(内部で強制的にNULLクリアされます)
		/// </summary>
		/// <returns>直前のメッセージ情報</returns>
		public virtual MsgObject GetLastMsgObj()
		{
			if (_lastMsgObj == null)
				return null;

			// A clone is returned and the field is cleared, so a second call with no database
			// operation in between returns null.
			MsgObject retObj = (MsgObject)_lastMsgObj.Clone();
			_lastMsgObj = null;
			return retObj;
		}

		#region ================ private ================

		/// <summary>
		/// DBの実行結果を標準メッセージで登録する。
		/// </summary>
		/// <param name="isResult">true:成功 false:失敗</param>
		/// <param name="DBErr">処理実行時のエラー内容</param>
		/// <param name="monitor">表示領域</param>
		/// <param name="logicName">処理名</param>
		protected virtual void SetDBResultMessage(bool isResult, DBErrorObject DBErr, int monitor, string logicName)
		{
			MsgObject msgObj = new MsgObject();
			if (isResult)
			{
				// A success only stores the code. It is not pushed to any monitor and carries no
				// words.
				msgObj.cd = 88603011;   // ログ登録用
			}
			else
			{
				// When the failure carries no DB error number, a generic failure code is used,
				// with the operation name as its word.
				if (DBErr.err_No == 0)
				{
					msgObj.cd = 88603025;
					msgObj.word = new string[] { logicName };
				}
				else
				{
					// Otherwise the DB layer's own error number becomes the message code, with the
					// same operation name.
					msgObj.cd = DBErr.err_No;
					msgObj.word = new string[] { logicName };
				}
				// A monitor of 0 keeps failures off the screen, but the message is still stored
				// for GetLastMsgObj.
				if (monitor != 0)
				{
					MonitorMsgManageClass.AddMonitorMsg(msgObj, monitor);
				}
			}
			// Overwrites any message that has not yet been collected through GetLastMsgObj.
			_lastMsgObj = msgObj;
		}

		#endregion
	}

	/// <summary>体温検出結果データ 検索クラス</summary>
	public class TemperatureDBReadManager : TemperatureDBReadManager_Base
	{

	}
}
