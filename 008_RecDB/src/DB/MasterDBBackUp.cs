using RecDB.Object;


namespace RecDB.DB
{
    /// <summary>
    /// 帳票出力マスター再生成クラス
    /// </summary>
    public class MasterDBBackUp : MasterDBBackUp_Base
    {
    }
}
