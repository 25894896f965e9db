namespace RecDB
{
	/// <summary>
	/// パワー隊員データベースマスタメンテナンス管理
	/// </summary>
	public class MasterMaintenanceManager : MasterMaintenanceManager_Base
	{
	}
}
