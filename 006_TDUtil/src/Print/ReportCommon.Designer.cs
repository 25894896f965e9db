namespace TDUtil.Print
{
    /// <summary>
    /// 帳票の基底クラス
    /// </summary>
    public abstract class ReportCommon: ReportCommon_Base
    {
        // <summary>
        // コンストラクタ
        // </summary>
        protected ReportCommon()
        {        
        }
    }
}
