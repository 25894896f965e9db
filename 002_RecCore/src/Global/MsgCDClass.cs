/*
 * MsgCDClass overrides the per-product hook so each message passed to it is queued in
 * MonitorMsgManageClass under the shared code 0. VersionConstClass exposes public mutable statics:
 * version strings that start empty and database version numbers that start at 1.
 */
using System;
using System.Windows.Forms;

namespace RecCore.Global
{
	/// <summary>
	/// メッセージＣＤクラス
	/// </summary>
	public class MsgCDClass : VeltaRel.Global.MsgCDClass_VeltaRel
	{
		/// <summary>
		/// 固有プロダクト向けのメッセージをモニタに格納
		/// </summary>
		/// <param name="msgObj"></param>
		public override void AddMoniorMsgEachProduct(VeltaRel.Global.MsgObject msgObj)
		{
			MonitorMsgManageClass.AddMonitorMsg(msgObj);
		}
	}

	/// <summary>
	/// バージョン定義クラス
	/// </summary>
	public static class VersionConstClass
	{
		public static String ALC_REC_VERSION = "";
		public static string DESTINATATION_NAME = "";
		public static string SHIPPING_VER = "";
		public static int ALC_REC_DB_VERSION_MES_TABLE = 1;
		public static int ALC_REC_DB_VERSION_MAIL_MASTER = 1;
		public static int ALC_REC_DB_VERSION_MEMBER_MASTER = 1;
	}
}
