/*
 * Holds two switches for investigation logs of a secondary detection: one for the test-result log
 * and one for the log written when it ends. Both default to false and are stored and returned as
 * set, with no link to other settings.
 */
namespace RecCore.Global
{
    /// <summary>
    /// 副検知状況ログを利用するかを表すクラスの元クラス。
    /// </summary>
    public class InvestigationLogObject_Base
    {

        #region ■■■■■■■■■■ 調査ログ出力 ■■■■■■■■■■

        /// <summary>
        /// 副検知検査結果ログを利用するか
        /// </summary>
        protected bool _isInvestigationSokuteiTenko = false;
        public virtual bool isInvestigationSokuteiTenko
        {
            get { return _isInvestigationSokuteiTenko; }
            set { _isInvestigationSokuteiTenko = value; }
        }

        /// <summary>
        /// 副検知終了時ログを利用するか
        /// </summary>
        protected bool _isInvestigationSokuteiFinish = false;
        public virtual bool isInvestigationSokuteiFinish
        {
            get { return _isInvestigationSokuteiFinish; }
            set { _isInvestigationSokuteiFinish = value; }
        }

        #endregion ■■■■■■■■■■ 調査ログ出力 ■■■■■■■■■■
    }
}
