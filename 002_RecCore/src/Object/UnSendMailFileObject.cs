/*
 * Holds one mail that could not be sent: the member and company it concerns, measurement details
 * and the blood-pressure value as text, the mail type, sender, recipient, subject, body and two
 * group codes. Every field is a string with no initializer, so all of them read null until set.
 * Every property stores and returns its field unchanged. UnSendMailFileObject is the concrete type
 * over the abstract base.
 */
using System;
using System.Xml.Serialization;

namespace RecCore.Object
{
	/// <summary>
	/// 未送信メールオブジェクト_Base
	/// </summary>
	public abstract class UnSendMailFileObject_Base
	{
		#region メンバ変数
			/// <summary>メンバーID</summary>
			protected string _member_id;
			/// <summary>メンバーID</summary>
			protected string _member_id_spAdd;
			/// <summary>所属会社コード</summary>
			protected string _company_cd;
			/// <summary>測定方法</summary>
			protected string _sokutei_way;
			/// <summary>測定結果</summary>
			protected string _sokutei_result;
			/// <summary>測定画像ファイル名</summary>
			protected string _sokutei_picFileName;
			/// <summary>送信メール種別</summary>
			protected string _sendMailType;
			/// <summary>FROM（送信元）</summary>
			protected string _from;
			/// <summary>TO（送信先）</summary>
			protected string _to;
			/// <summary>件名</summary>
			protected string _subject;
			/// <summary>メール本文</summary>
			protected string _mailText;
			/// <summary>グループ1コード</summary>
			protected string _group1_cd;
			/// <summary>グループ2コード</summary>
			protected string _group2_cd;
			/// <summary>血圧測定値</summary>
			protected string _bld_taion;
			/// <summary>測定終了方法</summary>
			protected string _sokutei_endWay;
		#endregion

		#region プロパティ
			/// <summary>
			/// メンバーID
			/// </summary>		
			public virtual string Member_id
			{
				get { return _member_id; }
				set { _member_id= value; }
			}
			/// <summary>
			/// メンバーID
			/// （識別子スペース埋め）
			/// </summary>		
			public virtual string Member_id_spAdd
			{
				// Unlike the padded-ID properties on the measurement objects, this value is stored
				// rather than computed. A caller that changes Member_id must set this as well to
				// keep the two consistent.
				get { return _member_id_spAdd; }
				set { _member_id_spAdd = value; }
			}
			/// <summary>
			/// 所属会社コード
			/// </summary>		
			public virtual string Company_cd
			{
				get { return _company_cd; }
				set { _company_cd = value; }
			}
			/// <summary>
			/// 測定方法
			/// </summary>		
			public virtual string Sokutei_way
			{
				// Measurement way and end way are strings here, not numbers, so the exact text
				// written is what is read back.
				get { return _sokutei_way; }
				set { _sokutei_way = value; }
			}
			/// <summary>
			/// 測定結果
			/// </summary>		
			public virtual string Sokutei_result
			{
				// The result is held as text, so whoever fills it fixes any number formatting, and
				// nothing here converts it back.
				get { return _sokutei_result; }
				set { _sokutei_result = value; }
			}
			/// <summary>
			/// 測定画像ファイル名
			/// </summary>		
			public virtual string Sokutei_picFileName
			{
				get { return _sokutei_picFileName; }
				set { _sokutei_picFileName = value; }
			}
			/// <summary>
			/// 送信メール種別
			/// </summary>		
			public virtual string SendMailType
			{
				// The mail type is a free string; no set of allowed values is checked here.
				get { return _sendMailType; }
				set { _sendMailType = value; }
			}
			/// <summary>
			/// FROM（送信元）
			/// </summary>		
			public virtual string From
			{
				get { return _from; }
				set { _from = value; }
			}
			/// <summary>
			/// TO（送信先）
			/// </summary>		
			public virtual string To
			{
				get { return _to; }
				set { _to = value; }
			}
			/// <summary>
			/// 件名
			/// </summary>		
			public virtual string Subject
			{
				get { return _subject; }
				set { _subject = value; }
			}
			/// <summary>
			/// メール本文
			/// </summary>		
			public virtual string MailText
			{
				get { return _mailText; }
				set { _mailText = value; }
			}
			/// <summary>
			/// グループ1コード
			/// </summary>		
			public virtual string Group1_cd
			{
				get { return _group1_cd; }
				set { _group1_cd = value; }
			}
			/// <summary>
			/// グループ2コード
			/// </summary>		
			public virtual string Group2_cd
			{
				get { return _group2_cd; }
				set { _group2_cd = value; }
			}
			/// <summary>
			/// 血圧測定値
			/// </summary>		
			public virtual string Bld_Taion
			{
				// The blood-pressure value is likewise a string, stored as given.
				get { return _bld_taion; }
				set { _bld_taion = value; }
			}
			/// <summary>
			/// 測定終了方法
			/// </summary>		
			public virtual string Sokutei_EndWay
			{
				get { return _sokutei_endWay; }
				set { _sokutei_endWay= value; }
			}
		#endregion

	}
	/// <summary>
	/// 未送信メールオブジェクト
	/// </summary>
	public class UnSendMailFileObject : UnSendMailFileObject_Base
	{
	}
}
