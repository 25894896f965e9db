/*
 * Holds one confirmation run for display: the run date plus four short result codes
 * (poisoned-sensor check, suspected-drinking check, no-alcohol check and alcohol check). Each code
 * is exposed both as its raw value and as a display string. Every *_str property passes its code
 * through setResultStr, so the symbol mapping lives in one place. The date getters format
 * _conf_datetime again on each read. Clone produces a separate EffectiveConfDispObject carrying
 * the same values.
 */
#region Includes
using System;
using System.Net.Sockets;
using System.Globalization;

using VeltaRel;


using RecCore;
using RecCore.Common;

#endregion

namespace RecCore.Object
{
    /// <summary>
    /// 実行状態確認 表示用データクラス
    /// </summary>
    public partial class EffectiveConfDispObject_Base
    {
        /// <summary>
        /// 日付(カルチャ依存)
        /// </summary>
        private System.Globalization.CultureInfo _culture = new System.Globalization.CultureInfo("ja-JP");
        
        /// <summary>
        /// 実行日時
        /// </summary>
        protected DateTime _conf_datetime = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection.MIN_DATE;
        /// <summary>
        /// 被毒状態確認結果
        /// </summary>
        protected short _broken_result=0;
        /// <summary>
        /// 飲酒疑い確認結果
        /// </summary>
        protected short _power_result = 0;
        /// <summary>
        /// アルコール非検知確認結果
        /// </summary>
        protected short _noAlc_result = 0;
        /// <summary>
        /// アルコール検知確認結果
        /// </summary>
        protected short _inclAlc_result=0;

        #region Public数プロパティ
        /// <summary>
        /// 実行日時
        /// </summary>
        public virtual System.DateTime conf_datetime
        {
            get { return this._conf_datetime; }
            set { this._conf_datetime = value; }
        }
        /// <summary>
        /// 実行日時文字列
        /// </summary>
        public virtual string conf_datetime_str
        {
            // The format is given without a culture, so the "/" placeholders are replaced by the
            // current thread culture's date separator. The weekday below is different because it
            // uses a fixed culture.
            get { return this._conf_datetime.ToString("yyyy/MM/dd"); }

        }
        /// <summary>
        /// 曜日
        /// </summary>
        public virtual string conf_dayofweek_str
        {
            // Uses the fixed ja-JP culture held in _culture, so "ddd" yields the abbreviated
            // Japanese weekday name (a Monday gives "月") whatever the thread culture is.
            get { return this._conf_datetime.ToString("ddd", _culture); }
        }
        /// <summary>
        /// 被毒状態確認結果
        /// </summary>
        public virtual short broken_result
        {
            get { return this._broken_result; }
            set { this._broken_result = value; }
        }
        /// <summary>
        /// 被毒状態確認結果文字列
        /// </summary>
        public virtual string broken_result_str
        {
            get 
            {
                return this.setResultStr(this._broken_result);
            }
        }
        /// <summary>
        /// 飲酒疑い確認結果
        /// </summary>
        public virtual short power_result
        {
            get { return this._power_result; }
            set { this._power_result = value; }
        }
        /// <summary>
        /// 飲酒疑い確認結果
        /// </summary>
        public virtual string power_result_str
        {
            get
            {
                return this.setResultStr(this._power_result);
            }
        }
        /// <summary>
        /// アルコール非検知確認結果
        /// </summary>
        public virtual short noAlc_result
        {
            get { return this._noAlc_result; }
            set { this._noAlc_result = value; }
        }
        /// <summary>
        /// アルコール非検知確認結果
        /// </summary>
        public virtual string noAlc_result_str
        {
            get
            {
                return this.setResultStr(this._noAlc_result);
            }
        }
        /// <summary>
        /// アルコール検知確認結果
        /// </summary>
        public virtual short inclAlc_result
        {
            get { return this._inclAlc_result; }
            set { this._inclAlc_result = value; }
        }
        /// <summary>
        /// アルコール検知確認結果
        /// </summary>
        public virtual string inclAlc_result_str
        {
            get
            {
                return this.setResultStr(this._inclAlc_result);
            }
        }
        #endregion

        #region ユーザーコード
        /// <summary>
        /// 確認結果文字列化
        /// </summary>
        /// <param name="result">確認結果</param>
        /// <returns>文字列</returns>
        protected virtual string setResultStr(short result)
        {
            string _str = string.Empty;
            // Only codes 1 and 2 map to a symbol. Code 0, which is the initial value of every
            // result field, and any other code fall through and return the empty string, so an
            // unset result shows as blank.
            switch (result)
            {
                case 1: //True
                    _str = "○";
                    break;
                case 2: //False
                    _str = "×";
                    break;
            }
            return _str;
        }
        #endregion

        #region Clone
        /// <summary>
        /// Clone
        /// </summary>
        /// <returns>本クラスの実態と参照先が異なる"同じ値のクラス"</returns>
        public virtual object Clone()
        {
            // Builds the derived EffectiveConfDispObject even when called on the base type, and
            // assigns through the public virtual setters, so any override of those setters runs
            // during cloning. _culture is not copied; the new instance creates its own ja-JP
            // culture in its field initializer.
            EffectiveConfDispObject _item = new EffectiveConfDispObject()
            {
                conf_datetime = this._conf_datetime,
                broken_result = this._broken_result,
                power_result = this._power_result,
                noAlc_result = this._noAlc_result,
                inclAlc_result = this._inclAlc_result
            };
            // Returned as object, so callers must cast back to EffectiveConfDispObject.
            return _item;
        }
        #endregion
    }
    /// <summary>
    /// 実行状態確認 表示用データクラス
    /// </summary>
    public class EffectiveConfDispObject : EffectiveConfDispObject_Base
    {

    }
}
