/*
 * Registers two message records for reading temperature results, each keyed by its public int
 * code, in the _msgDic inherited from MsgConstBasicClass. The empty derived class below adds
 * nothing and only inherits these entries.
 */
using System;
using VeltaRel.Global;

namespace AlcRecLang.DB
{
    /// <summary>
	/// 体温計測値収集確認機能DB読込ストリーム用メッセージを管理するクラス
	
    ///   説明： Check_Temperature_Coll(体温計測値収集確認機能)で使用するメッセージを管理するクラス
	/// </summary>
	[Serializable]
	public class TemperatureDBReadManager_MsgConst_Base : MsgConstBasicClass
	{
        /// <summary>体温測定結果データの取得に成功</summary>
        public const int TEMPERATURE_DATA_RMGR_INFO_GET_SUCCESS = 88603011;  // 体温測定結果データの取得に成功しました
        /// <summary>データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})</summary>
        public const int TEMPERATURE_DATA_RMGR_INFO_GET_FAILURE = 88603025;  // データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})


		/// <summary>
		/// メッセージオブジェクト辞書
		/// </summary>
		public TemperatureDBReadManager_MsgConst_Base()
			: base()
		{
            // 体温測定結果データの取得に成功
            this._msgDic.Add(TEMPERATURE_DATA_RMGR_INFO_GET_SUCCESS, new MsgRecordObject());
            // Each record is added first and then filled in through the indexer, so the message
            // text and level belong to the object stored under that code.
            this._msgDic[TEMPERATURE_DATA_RMGR_INFO_GET_SUCCESS].msg = "体温測定結果データの取得に成功しました。";
            // The success text gets level 1 and the database-error text below gets level 5.
            this._msgDic[TEMPERATURE_DATA_RMGR_INFO_GET_SUCCESS].lv = 1;
            //データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})
            this._msgDic.Add(TEMPERATURE_DATA_RMGR_INFO_GET_FAILURE, new MsgRecordObject());
            // The {0} placeholder stays in the stored text as is, so whoever formats it must
            // supply one argument.
            this._msgDic[TEMPERATURE_DATA_RMGR_INFO_GET_FAILURE].msg = "データベースに異常が見つかったため、サポートセンターにご連絡ください。({0})";
            this._msgDic[TEMPERATURE_DATA_RMGR_INFO_GET_FAILURE].lv = 5;

		}
	}

    //========================================================================================
    /// <summary>
    /// 体温計測値収集確認機能DB読込ストリーム用メッセージを管理するクラスをインスタンス化し、
    	/// 生成後はこのクラスを使用する。
    	
    /// 　説明： Check_Temperature_Coll(体温計測値収集確認機能)で使用するメッセージを管理するクラスをインスタンス化し、
    /// 　生成後はこのクラスを使用する。
    /// </summary>
    [Serializable]
    public class TemperatureDBReadManager_MsgConst : TemperatureDBReadManager_MsgConst_Base
    {


    }
}
