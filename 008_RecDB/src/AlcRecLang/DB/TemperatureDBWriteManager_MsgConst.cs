using System;
using VeltaRel.Global;

namespace AlcRecLang.DB
{
    /// <summary>
	/// 体温計測値収集確認機能DB書込ストリーム用メッセージを管理するクラス
	
    ///   説明： Check_Temperature_Coll(体温計測値収集確認機能)で使用するメッセージを管理するクラス
	/// </summary>
	[Serializable]
	public class TemperatureDBWriteManager_MsgConst_Base : MsgConstBasicClass
	{
        /// <summary>体温測定結果データの更新に成功</summary>
        public const int TEMPERATURE_DATA_WMGR_INFO_SET_SUCCESS   = 88603031;// 体温測定結果データの更新に成功しました
        /// <summary>データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})</summary>
        public const int TEMPERATURE_DATA_WMGR_INFO_SET_FAILURE_USER = 88603045;


		/// <summary>
		/// メッセージオブジェクト辞書
		/// </summary>
		public TemperatureDBWriteManager_MsgConst_Base()
			: base()
		{
            // 体温測定結果データの更新に成功
            this._msgDic.Add(TEMPERATURE_DATA_WMGR_INFO_SET_SUCCESS, new MsgRecordObject());  // 体温測定結果データの更新に成功しました
            // Add must precede these indexer writes, because the indexer throws for a key that is
            // not yet in the dictionary.
            this._msgDic[TEMPERATURE_DATA_WMGR_INFO_SET_SUCCESS].msg = "体温測定結果データの更新に成功しました。";
            this._msgDic[TEMPERATURE_DATA_WMGR_INFO_SET_SUCCESS].lv = 1;
            //データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})
            this._msgDic.Add(TEMPERATURE_DATA_WMGR_INFO_SET_FAILURE_USER, new MsgRecordObject());
            // This text spells the placeholder as "{0}", as the read manager's text does for
            // the same wording.
            this._msgDic[TEMPERATURE_DATA_WMGR_INFO_SET_FAILURE_USER].msg = "データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})";
            // Level 5 marks the failure message, against level 1 for the success message.
            this._msgDic[TEMPERATURE_DATA_WMGR_INFO_SET_FAILURE_USER].lv = 5;
		}
	}
    //========================================================================================
    /// <summary>
    /// 体温計測値収集確認機能DB書込ストリーム用メッセージを管理するクラスをインスタンス化し、
    	/// 生成後はこのクラスを使用する。
    	
    /// 　説明： Check_Temperature_Coll(体温計測値収集確認機能)で使用するメッセージを管理するクラスをインスタンス化し、
    /// 　生成後はこのクラスを使用する。
    /// </summary>
    [Serializable]
    public class TemperatureDBWriteManager_MsgConst : TemperatureDBWriteManager_MsgConst_Base
    {

    }
}
