// メールアボートの情報
using RecCore.Object;
//GlobalAccess!!!
using RecCore.Global;
using VeltaRel.Global;
using VeltaRel.FileIO;
//	ログファイル出力
using log4net;
using log4net.Config;
using RecDB.Object;

namespace RecDB.DB
{
    ///============================================================================
    /// <summary>
    ///	記憶情報再生成クラス
    /// </summary>
    ///============================================================================
    public class MasterDBBackUp_Base : DBControl
    {
        /// <summary>
        /// 帳票出力情報再生成メソッド
        /// </summary>
        /// <param name="processType">処理タイプ(0：新規１件　1：新規２件目以降を混ぜて一覧登録　2：上書き登録)</param>
        /// <param name="dbErr">DBエラー情報</param>
        /// <returns>true:成功 false：失敗</returns>
        /// <remarks>起動用共通アプリが使用することを前提としています。</remarks>
        public virtual bool DBBackUp_Master1(int processType, ref DBErrorObject dbErr)
        {
            // Variables are reset first so that the journal read below fills clean state for this
            // master.
            bool ret = false;

            //	変数の初期化
            init_Master1();

            //	差分情報の読み込み
            ReadDiffJounal();

            //	処理する
            ret = DBBackUp(processType, ref dbErr);

            return ret;
        }

        /// <summary>
        /// 帳票出力想定情報再生成メソッド
        /// </summary>
        /// <param name="processType">処理タイプ(0：新規１件　1：新規２件目以降を混ぜて一覧登録　2：上書き登録)</param>
        /// <param name="dbErr">DBエラー情報</param>
        /// <returns>true:成功 false：失敗</returns>
        /// <remarks>起動用共通アプリが使用することを前提としています。</remarks>
        public virtual bool DBBackUp_Master2(int processType, ref DBErrorObject dbErr)
        {
            // Same sequence as DBBackUp_Master1, with the second master's initialisation.
            bool ret = false;

            //	変数の初期化
            init_Master2();

            //	差分情報の読み込み
            ReadDiffJounal();

            //	処理する
            ret = DBBackUp(processType, ref dbErr);

            return ret;
        }

    }
}
