namespace RecFileIO.FileIO
{
    /// <summary>
    /// メンテナンス処理実行管理クラス
    /// </summary>
    public class AlcMaintenanceClass : AlcMaintenanceClass_Base
    {
    }
}
