using RecCore.Object;
using VeltaRel.FileIO;


namespace RecDB.DB {
	/// <summary>
	/// [クラス　エリア]<br />
	/// クラス概　要 ： 指定値を Table-T_TcpSync へ 書込みSQLに変換する制御<br />
	/// クラス詳細説明 ： <br />
	/// </summary>
	public class ConvertTcpSyncWrite : ConvertTcpSyncWrite_Base {
	}
}
