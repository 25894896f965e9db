using RecCore.Object;
using TDUtil.DB;

namespace RecDB.DB {
	/// <summary>
	/// [クラス　エリア]<br />
	/// クラス概　要 ： 指定値を Table-T_TcpSync から 読込みSQLに変換する制御<br />
	/// クラス詳細説明 ： <br />
	/// </summary>
	public class ConvertTcpSyncRead : ConvertTcpSyncRead_Base {
	}
}
