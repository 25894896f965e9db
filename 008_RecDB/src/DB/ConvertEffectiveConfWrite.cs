#region 利用ライブラリ

using System.Windows.Forms;

#endregion

namespace RecDB.DB
{
    /// <summary>
    ///  有効測定・県比較結果情報書込み変換クラスです。
    /// </summary>
    /// <memo>
    /// </memo>
    public class ConvertEffectiveConfWrite : ConvertEffectiveConfWrite_Base
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <memo></memo>
        public ConvertEffectiveConfWrite() : base()
        {
        }

        #endregion
    }
}
