namespace TDUtil.Patlite
{
    /// <summary>
    /// パトライトクラスです。
    /// </summary>
    public class Patlite : Patlite_Base
    {
        public Patlite()
        {
        }
    }
}
