/*
 * Keeps process-wide queues of pending messages, one first-in first-out list per monitor code.
 * AddMonitorMsg appends to a queue, and GetMonitorMsg takes out the oldest message and turns it
 * into display data with ConvertMonitorMsg. ConvertMonitorMsg looks the message code up in the
 * table installed by InitializeDataSet and formats its text. Code 0 acts as a shared queue: its
 * messages go to whichever area asks first, and CheckMonitorMsg(int) counts them for every area.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace RecCore.Global
{
	/// <summary>
	/// メッセージモニター管理簡易クラス
	/// </summary>
	public static class MonitorMsgManageClass
	{
		// OnLineAlcoholTouroku メッセージ ###############
		// エリア１
		// sub_panel1_SetMsg_01 フォームロード,－１５（終了待機） MSG　26208
		public const int MONI_CD_ALCPRO_ARIA = 1;

		// エリア２
		// MainResult_SetMsg_01 測定結果エリアに設定　MSG　25152
		public const int MONI_CD_MAIN_RESULT_ARIA = 2;

		// エリア３
		// sub_panel01_SetMsg_01 結果エリア－　Ａｌｃ無し　MSG　34434
		public const int MONI_CD_ICLICENCE_ARIA = 3;

		// エリア４
		// UketukeManage_SearchResult_01 測定結果ステータスを非表示の時　MSG　49080
		public const int MONI_CD_SERCH_RESULT_ARIA = 4;

		// エリア５
		// MembersTouroku_SetMsg_01 完了--４　メッセージだけ消される、ステータスは表示されるようだが ") SMsg = CdToMsg(46872)
		public const int MONI_CD_MEMBERREG_ARIA = 5;

		// エリア６
		// SettingEvent_WriteSetei_01 GlobalAlcFileAccess.WriteSetei( eOPERATOR_LOGIN_TESTER); No 58696
		public const int MONI_CD_SETTING_ARIA = 6;

		// エリア７
		// FormMain_LoadSetting_01 () ")   MSG 61032
		public const int MONI_CD_ETC_ARIA = 7;

		// エリア８
		// FormMain_SendRecvTail_01 ポップサーバとの正常通信終了です。No 2121
		public const int MONI_CD_SENDRECVMAIL_ARIA = 8;
		/// <summary>
		/// These are public static fields shared across the process, starting at 0, empty strings
		/// and a blank Exception rather than null.
		/// </summary>
		public static int m_popCD = 0;
		public static Exception m_ext = new Exception();
		public static string m_smtpLogErr = string.Empty;
		public static int m_smtpCD = 0;
		public static Exception m_smtpext = new Exception();
		public static string m_popLogErr = string.Empty;

		// 以下、内部にて保持ができるメッセージ領域。
		// ALC_PROメッセージキープ
		public const int MONI_CD_ALCPRO_MSGKEEP = 9;
		// 測定結果メッセージキープ
		public const int MONI_CD_MAIN_RESULT_MSGKEEP = 10;
		// TCP通信表示エリア(内部処理メッセージ)
		public const int MONI_CD_MAIN_TCP_AREA = 11;
		// TCP通信表示エリアタイトル(Connected状態の表示)
		public const int MONI_CD_MAIN_TCP_TITLE = 12;

		//メッセージDB
		private static MsgCDClass _msgCDData = new MsgCDClass();
		//モニターメッセージ保持リスト<MonitorCode,msgObj>
		private static Dictionary<int, List<VeltaRel.Global.MsgObject>> moniorMsgDic = new Dictionary<int, List<VeltaRel.Global.MsgObject>>();

		/// <summary>
		/// メッセージ管理用に登録されているメッセージ情報Dicをセットする
		/// </summary>
		/// <param name="msgCDData"></param>
		public static void InitializeDataSet(MsgCDClass msgCDData)
		{
			// Replaces the table that every lookup in this class uses; until this is called,
			// lookups go to the MsgCDClass created with the class.
			_msgCDData = msgCDData;
		}

		/// <summary>
		/// msgObjで指定したメッセージデータをモニターメッセージとして保持する
		/// </summary>
		/// <param name="msgObj"></param>
		public static Boolean AddMonitorMsg(VeltaRel.Global.MsgObject msgObj)
		{
			// Queues the message under the shared code 0. It is queued even when its code is
			// unknown; false only reports that.
			AddMonitorMsg(msgObj, 0, 0);

			//msgcdに対応するオブジェクト無しは失敗
			if (_msgCDData.GetMsgRecordObject(msgObj.cd) == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// msgObjで指定したメッセージデータをモニターメッセージとして保持する
		/// </summary>
		/// <param name="msgObj"></param>
		public static Boolean AddMonitorMsg(VeltaRel.Global.MsgObject msgObj, int monitorCd, int PopCd = 0)
		{
			if (!moniorMsgDic.ContainsKey(monitorCd))
			{
				List<VeltaRel.Global.MsgObject> lst = new List<VeltaRel.Global.MsgObject>();
				lst.Add(msgObj);
				moniorMsgDic.Add(monitorCd, lst);
			}
			else
			{
				List<VeltaRel.Global.MsgObject> lst = moniorMsgDic[monitorCd];
				lst.Add(msgObj);
				moniorMsgDic[monitorCd] = lst;
			}

			//msgcdに対応するオブジェクト無しは失敗
			if (_msgCDData.GetMsgRecordObject(msgObj.cd) == null)
			{
				// The message stays queued despite the false result, and ConvertMonitorMsg later
				// turns it into a placeholder text.
				return false;
			}
			return true;
		}

		/// <summary>
		/// 保持しているモニターメッセージを取得する
		/// </summary>
		/// <returns></returns>
		public static VeltaRel.Global.MsgMonitorObject GetMonitorMsg(int monitorCd)
		{
			VeltaRel.Global.MsgMonitorObject obj = new VeltaRel.Global.MsgMonitorObject();

			// The shared code-0 queue is checked first, so a message added with the one-argument
			// overload is shown in whichever area calls first. Each call removes at most one
			// message.
			VeltaRel.Global.MsgObject msgObj = GetMonitorMsgObj(0);
			if (msgObj == null)
			{
				msgObj = GetMonitorMsgObj(monitorCd);
			}
			if (msgObj == null)
			{
				// When nothing is queued, lv -1 and empty text mark the empty result, and cd
				// carries the monitor code rather than a message code.
				obj.cd = monitorCd;
				obj.lv = -1;
				obj.msg = "";
				return obj;
			}

			obj = ConvertMonitorMsg(msgObj);

			return obj;
		}

		private static VeltaRel.Global.MsgObject GetMonitorMsgObj(int monitorCd)
		{
			VeltaRel.Global.MsgObject obj = null;

			//モニターに登録されているメッセージを返す
			if (moniorMsgDic.ContainsKey(monitorCd) && moniorMsgDic[monitorCd].Count > 0)
			{
				obj = moniorMsgDic[monitorCd][0];
				// Removing the message after reading it means each message is shown once, oldest
				// first.
				moniorMsgDic[monitorCd].RemoveAt(0);
			}

			return obj;
		}


		/// <summary>
		/// MonitorMsgを取得する
		/// </summary>
		/// <returns></returns>
		public static VeltaRel.Global.MsgMonitorObject ConvertMonitorMsg(VeltaRel.Global.MsgObject msgObj)
		{
			VeltaRel.Global.MsgMonitorObject obj = new VeltaRel.Global.MsgMonitorObject();

			VeltaRel.Global.MsgRecordObject msgRecObj = _msgCDData.GetMsgRecordObject(msgObj.cd);        //msgcdに対応するオブジェクトを取得

			//クラスが存在しない場合
			if (msgRecObj == null)
			{
				// For an unknown code, the result gets level 1 and a text containing the code,
				// with option_cd and option_str left unset.
				obj.cd = msgObj.cd;
				obj.lv = 1;
				obj.msg = "登録されていないためメッセージが表示できません(" + msgObj.cd.ToString() + ")";
				return obj;
			}

			obj.cd = msgObj.cd;
			obj.lv = (int)msgRecObj.lv;
			obj.option_cd = msgObj.option_cd;
			obj.option_str = msgObj.option_str;
			// The table text is a composite format string filled from msgObj.word; a placeholder
			// index with no matching argument makes string.Format throw FormatException.
			obj.msg = string.Format(msgRecObj.msg, msgObj.word);
			return obj;
		}

		/// <summary>
		/// 保持しているモニターメッセージをクリアする
		/// </summary>
		/// <returns></returns>
		public static void ClearMonitorMsg()
		{
			// A new dictionary drops every queue, code 0 included.
			moniorMsgDic = new Dictionary<int, List<VeltaRel.Global.MsgObject>>();

		}

		/// <summary>
		/// 保持しているモニターメッセージをクリアする
		/// </summary>
		/// <returns></returns>
		public static void ClearMonitorMsg(int monitorCd)
		{
			if (moniorMsgDic.ContainsKey(monitorCd))
			{
				// Only this code's queue is removed; the shared code-0 queue remains.
				moniorMsgDic.Remove(monitorCd);
			}
		}

		/// <summary>
		/// 保持しているモニターメッセージに値があるか返す
		/// </summary>
		/// <returns></returns>
		public static Boolean CheckMonitorMsg()
		{
			foreach (int key in moniorMsgDic.Keys)
			{
				// Keys remain after GetMonitorMsg empties their lists, so the count is checked
				// rather than the key alone.
				if (moniorMsgDic[key].Count > 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 保持しているモニターメッセージに値があるか返す
		/// </summary>
		/// <returns></returns>
		public static Boolean CheckMonitorMsg(int monitorCd)
		{
			if (moniorMsgDic.ContainsKey(monitorCd) && moniorMsgDic[monitorCd].Count > 0)
			{
				return true;
			}
			// Mirrors GetMonitorMsg: messages in the shared code-0 queue count for any area.
			if (moniorMsgDic.ContainsKey(0) && moniorMsgDic[0].Count > 0)
			{
				return true;
			}

			return false;
		}

	}
}
