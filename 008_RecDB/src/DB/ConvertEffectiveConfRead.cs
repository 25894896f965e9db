#region 利用ライブラリ

using System.Windows.Forms;

#endregion

namespace RecDB.DB
{
    /// <summary>
    ///  有効測定・県比較結果情報読込み変換クラスです。
    /// </summary>
    /// <memo>
    /// </memo>
    public class ConvertEffectiveConfRead : ConvertEffectiveConfRead_Base
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertEffectiveConfRead() : base()
        {
        }

        #endregion
    }
}
