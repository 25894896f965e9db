/*
 * A demo variant of the alcohol measurement container that behaves like AlcMeasureObject_Base,
 * except that the displayed member name carries a demo prefix in front of the stored name.
 */
using System;
using System.Windows.Forms;
using RecCore.Global;

namespace RecCore.Object
{
    /// <summary>
    /// アルコール計測情報コンテナクラス
    /// </summary>
    [Serializable()]
    public class AlcMeasureObject_C000 : AlcMeasureObject_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlcMeasureObject_C000()
            : base()
        {
        }

        /// <summary>
        /// 計測者名プロパティ
        /// デモ用の表示にオーバーライド
        /// </summary>
        public override string member_name
        {
            get
            {
                return "【デモ用】" + this._member_name;
            }
        }
    }
}
