/*
 * Gives display code null-tolerant access to one cloned AlcMeasureObject covering measurement, BLD
 * and body-temperature values. SetAlcMeasureObject replaces the held copy, and a null argument
 * just clears it. Every getter checks for a missing record and falls back to a default: an empty
 * string, 0, DateTime.MaxValue, Color.White or Color.Black. A bound form can therefore read the
 * properties before any data arrives. monitor_order is cached in its own field so it still has a
 * value when no record is held.
 */
using System;
using System.Drawing;

namespace RecCore.Object
{
    /// <summary>
    /// 常時測定データ表示コンポーネント用データオブジェクト基底クラス
    /// </summary>
    public class MeasurePartObject
    {

        /// <summary>
        /// 測定データオブジェクト
        /// </summary>
        protected AlcMeasureObject _alcMeasureObject = null;

        /// <summary>
        /// AlcMeasureObjectを保存し表示データをセット
        /// </summary>
        /// <param name="obj">測定データオブジェクト</param>
        public virtual void SetAlcMeasureObject(AlcMeasureObject obj)
        {
            // Clearing first means a null argument leaves no record from the previous call.
            // _monitor_order is not reset here, so after a null it keeps the order of the last
            // non-null record, or -1 if there never was one.
            _alcMeasureObject = null;
            if (obj != null)
            {
                // Later getters read the Clone result, so edits the caller makes to obj afterwards
                // do not show here.
                _alcMeasureObject = (AlcMeasureObject)obj.Clone();
                // Caches the order so the monitor_order getter still answers after the record is
                // cleared.
                _monitor_order = _alcMeasureObject.monitor_order;
            }
        
        }

        /// <summary>
        /// 画面表示順
        /// </summary>
        protected int _monitor_order = -1;

        /// <summary>
        /// 画面表示
        /// </summary>
        public virtual int monitor_order
        {
            // The getter returns the value cached at SetAlcMeasureObject or by the setter. The setter
            // writes into the held record and the cache, and is ignored when none is held.
            get { return _monitor_order; }
            set 
            {
             // With no record held, the assignment is dropped and _monitor_order stays as it was.
             if( _alcMeasureObject != null){
                 _alcMeasureObject.monitor_order = value;
                 _monitor_order = value;
             }
            } 
        }

        #region "測定members"

        /// <summary>
        /// 測定データオブジェクト
        /// </summary>
        public virtual AlcMeasureObject MeasureObject
        {
            // Returns the held clone itself, or null when none is held, so changes made through it
            // alter what the other getters return.
            get { return _alcMeasureObject; }
        }

        /// <summary>
        /// 測定日時
        /// </summary>
        public virtual DateTime sokutei_dateTime
        {
            get{

                // DateTime.MaxValue stands for "not measured" both in the record and in the
                // result. A missing record and a MaxValue date give the same answer.
                if (_alcMeasureObject == null || _alcMeasureObject.sokutei_dateTime == DateTime.MaxValue)
                {
                    return DateTime.MaxValue;
                }
                return _alcMeasureObject.sokutei_dateTime;
            }
        }

        /// <summary>
        /// 測定日時
        /// </summary>
        public virtual string sokutei_dateTime_str
        {
            get
            {
                // The text form uses the same not-measured test as sokutei_dateTime, so the
                // record's own string is never shown for a MaxValue date.
                if (_alcMeasureObject == null || _alcMeasureObject.sokutei_dateTime == DateTime.MaxValue)
                {
                    return string.Empty;
                }
                return _alcMeasureObject.sokutei_dateTime_str;
            }
        }

        /// <summary>
        /// 測定値
        /// </summary>
        public virtual string sokutei_result_str
        {
            get
            {
                // Starts as the empty string, so a missing record shows as a blank cell.
                string retStr = string.Empty;

                if (_alcMeasureObject != null)
                {
                    retStr = _alcMeasureObject.sokutei_result_str;
                }
                return retStr;
            }

        }

        /// <summary>
        /// 判定Lv名
        /// </summary>
        public virtual string sokutei_hanteiLv_str
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_hanteiLv_str;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 判定Lv背景色
        /// </summary>
        public virtual Color hanteiLv_amikake_back
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.hanteiLv_amikake_back;
                }
                // Falls back to a white background and, in the next getters, black text, so an
                // empty row shows as plain black on white.
                return Color.White;
            }
        }

        /// <summary>
        /// 判定Lv文字色
        /// </summary>
        public virtual Color hanteiLv_amikake_fore
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.hanteiLv_amikake_fore;
                }
                return Color.Black;
            }
        }

        /// <summary>
        /// 測定値文字色
        /// </summary>
        public virtual Color sokutei_result_amikake_fore
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_result_amikake_fore;
                }
                return Color.Black;
            }
        }

        /// <summary>
        /// 測定場所名称
        /// </summary>
        public virtual string sokutei_place_str
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_place_str;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 測定場所名文字色
        /// </summary>
        public virtual Color sokutei_place_fontColor
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_place_fontColor;
                }
                return Color.Black;
            }
        }

        /// <summary>
        /// 測定写真ファイル名
        /// </summary>
        public virtual string sokutei_picFileName
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_picFileName;
                }
                return string.Empty;
            }
        }


        /// <summary>
        /// 測定方法
        /// </summary>
        public virtual short sokutei_way
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_way;
                }
                // 0 is returned for both a missing record and a record whose value is 0, so the
                // two cases cannot be told apart here.
                return 0;
            }
        }

        /// <summary>
        /// 終了方式
        /// </summary>
        public virtual short sokutei_endWay
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_endWay;
                }
                return 0;
            }
        }

        /// <summary>
        /// 車種ナンバー
        /// </summary>
        public virtual string car_no_str
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.car_no_str;
                }
                // Uses String.Empty, which is the same value as the string.Empty used by the other
                // getters.
                return String.Empty;
            }
        }

        /// <summary>
        /// 免許証有効期限
        /// </summary>
        public virtual string sokutei_licLimitDays_str
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.sokutei_licLimitDays_str;
                }
                return string.Empty;
            }
        }

        #endregion

        #region "BLD members"

        /// <summary>
        /// BLD測定値文字列
        /// </summary>
        public virtual string bld_str
        {
            get
            {
                string retStr = string.Empty;
           
                if (_alcMeasureObject != null)
                {
                    retStr = _alcMeasureObject.bld_str;
                }
                return retStr;
            }

        }

        /// <summary>
        /// Reads the record's bld_pulse_str. The no-record default is the same empty string as
        /// bld_str.
        /// </summary>
        public virtual string pulse_str
        {
            get
            {
                string retStr = string.Empty;

                if (_alcMeasureObject != null)
                {
                    retStr = _alcMeasureObject.bld_pulse_str;
                }
                return retStr;
            }

        }


        /// <summary>
        /// BLD測定値（CSV出力用）
        /// </summary>
        public virtual string bld_csv_str
        {
            get
            {
                string retStr = string.Empty;

                if (_alcMeasureObject != null)
                {
                    retStr = _alcMeasureObject.bld_csv_str;
                }
                return retStr;
            }
        }

        /// <summary>
        /// BLD測定値背景色
        /// </summary>
        public virtual Color bld_amikake_back
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.bld_amikake_back;
                }
                return Color.White;
            }
        }

        /// <summary>
        /// Pulse background uses the same white fallback as bld_amikake_back.
        /// </summary>
        public virtual Color pulse_amikake_back
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.pulse_amikake_back;
                }
                return Color.White;
            }
        }

        /// <summary>
        /// BLD測定日時
        /// </summary>
        public virtual DateTime bld_dateTime
        {
            get
            {

                // Only a missing record maps to MaxValue here. A record's own MaxValue passes
                // through unchanged, which gives the same result.
                if (_alcMeasureObject == null)
                {
                    return DateTime.MaxValue;
                }
                return _alcMeasureObject.bld_dateTime;
            }
        }

        /// <summary>
        /// BLD測定日
        /// </summary>
        public virtual string bld_dateTime_str
        {
            get
            {
                
                // Like sokutei_dateTime_str, a MaxValue BLD date shows as blank instead of the
                // record's formatted text.
                if (_alcMeasureObject == null || _alcMeasureObject.bld_dateTime == DateTime.MaxValue)
                {
                    return string.Empty;
                }
                return _alcMeasureObject.bld_dateTime_str;
            }
        }

        /// <summary>
        /// BLD測定方法
        /// </summary>
        public virtual short bld_way
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.bld_way;
                }
                return 0;
            }
        }

        /// <summary>
        /// BLD測定場所名
        /// </summary>
        public virtual string bld_placeName_str
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    // Reads the record's member spelled bld_placeName_Str, with a capital S.
                    return _alcMeasureObject.bld_placeName_Str;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// BLD測定場所名文字色
        /// </summary>
        public virtual Color bld_place_foreColor
        {
            get
            {
                if (_alcMeasureObject != null)
                {
                    return _alcMeasureObject.bld_place_fontColor;
                }
                // The fallback colour is White, while sokutei_place_fontColor falls back to Black.
                return Color.White;
            }
        }

        #endregion

        #region "taion members"

        /// <summary>
        /// 体温測定値
        /// </summary>
        public virtual string bld_taion_str
        {
            get
            {
                string retStr = string.Empty;

                if (_alcMeasureObject != null)
                {
                    retStr = _alcMeasureObject.bld_taion_str;
                }
                return retStr;
            }
        }

        /// <summary>
        /// 体温測定値
        /// </summary>
        public virtual string bld_taion_Normal
        {
            get
            {
                string retStr = string.Empty;

                if (_alcMeasureObject != null)
                {
                    // Same empty-string fallback as bld_taion_str, but it reads the record's
                    // bld_taion_Normal value.
                    retStr = _alcMeasureObject.bld_taion_Normal;
                }
                return retStr;
            }
        }
        /// <summary>
        /// 体温測定値（CSV出力用）
        /// </summary>
        public virtual string bld_taion_csv_str
        {
            get
            {
                string retStr = string.Empty;

                if (_alcMeasureObject != null)
                {
                    retStr = _alcMeasureObject.bld_taion_csv_str;
                }
                return retStr;
            }
        }

        /// <summary>
        /// 体温測定値背景色
        /// </summary>
        public virtual Color bld_taion_amikake
        {
            get {
                if (_alcMeasureObject != null)
                {
                    // A missing record gives a white background, matching the other background
                    // getters.
                    return _alcMeasureObject.bld_taion_amikake;
                }
                return Color.White; 
            }
        }

#endregion
    }

}
