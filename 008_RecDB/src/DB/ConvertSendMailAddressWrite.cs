using RecCore.Object;

namespace RecDB.DB {
	/// <summary>
	/// [Server]<br />
	/// [クラス　エリア]<br />
	/// クラス概　要 ： 指定値を Table-SendMailAddress へ 書込みSQLに変換する制御<br />
	/// クラス詳細説明 ： <br />
	/// </summary>
	class ConvertSendMailAddressWrite : ConvertSendMailAddressWrite_Base {
	}
}
