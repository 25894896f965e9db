/*
 * Writes one-line "other" log entries for operator actions such as measurement start, cancel and
 * the clock-out button. Each entry combines a label chosen by kind code with a comma-joined text
 * built from an OtherLogObject. OtherLogObject only carries the four values to print.
 * Log_OtherClass sets the inherited folder fields in its constructor, and WriteOtherLog passes the
 * label and object text to the inherited MakeBody and WriteLogData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VeltaRel.Global;
using RecCore.FileIO;
using RecCore.Global;


namespace RecFileIO.FileIO
{
    /// <summary>
    /// ログファイルに出力するただの文字列格納クラス
    /// </summary>
    public class OtherLogObject
    {
        /// <summary>
        /// 開始／終了ボタン押下時 ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 開始／終了ボタン押下時 状態
        /// </summary>
        public string Sokutei_Status { get; set; }

        /// <summary>
        /// 開始／終了ボタン押下時 時刻
        /// </summary>
        public DateTime RegistDateTime { get; set; }

        /// <summary>
        /// 開始／終了ボタン押下時 利用者情報 勤務区分
        /// </summary>
        public string Kinmu_Info { get; set; }
    }

    /// <summary>
    /// 個別のログファイル出力
    /// </summary>
    public class Log_OtherClass : Log_CommonLogicClass
    {
        #region 種別コード

        /// <summary>
        /// アルコール測定開始
        /// </summary>
        public const int ALCMEASURE_START = 100;

        /// <summary>
        /// IC認証アルコール測定開始
        /// </summary>
        public const int ALCMEASURE_IC_START = 110;

        /// <summary>
        /// アルコール測定キャンセル
        /// </summary>
        public const int ALCMEAUSURE_CANCEL = 120;

        /// <summary>
        /// 点呼開始
        /// </summary>
        public const int TENKO_START = 200;

        /// <summary>
        /// 血圧測定開始
        /// </summary>
        public const int BLDMEASURE_START = 300;

        /// <summary>
        /// IC認証血圧測定開始
        /// </summary>
        public const int BLDMEASURE_IC_START = 310;

        /// <summary>
        /// 血圧測定使用中測定
        /// </summary>
        public const int BLDMEASURE_IN_USE_OTHER_START = 320;

        /// <summary>
        /// 血圧測定キャンセル
        /// </summary>
        public const int BLDMEASURE_CANCEL = 330;

        /// <summary>
        /// 血圧測定器キャンセル
        /// </summary>
        public const int BLDMEASURE_MANOMETER_CANCEL = 340;

        /// <summary>
        /// 外部スタート読取血圧測定開始
        /// </summary>
        public const int BLDMEASURE_OUTER_START = 350;

        /// <summary>
        /// 退勤ボタン押下時
        /// </summary>
        public const int ALCMEAUSRE_TAIKIN = 400;

        #endregion


        /// <summary>
        /// ログライタークラスのコンストラクタ
        /// </summary>
        public Log_OtherClass()
        {
            // These codes are resolved only by this class's GetKindCdStrList, so 400 here maps to
            // the clock-out label even though Log_IFClass uses 400 for a different kind.
            _baseLogDirectory = @"\log\other";
            _directoryHead = "other_";
        }

       

        /// <summary>
        /// その他ログ文字列
        /// </summary>
        public virtual void WriteOtherLog(int kindCd, OtherLogObject _otherLogObj)
        {
            // Bodyのリスト
            List<string> alcBodyList = GetKindCdStrList(kindCd); 

            // The object text goes after the label, so the body list holds two entries for a known
            // code but only the object text for an unknown one.
            alcBodyList.Add(ObjectToString(_otherLogObj));
            this.WriteLogData(MakeBody(alcBodyList)); 
        }

        /// <summary>
        /// その他ログ用文字列生成
        /// </summary>
        protected virtual string ObjectToString(OtherLogObject _otherLogObj)
        {

            // A null _otherLogObj throws NullReferenceException at the first property access,
            // before anything is written.
            StringBuilder sb = new StringBuilder();
            sb.Append(_otherLogObj.ID);
            sb.Append(",");
            sb.Append(_otherLogObj.Sokutei_Status);
            sb.Append(",");
            // DateTime has no dedicated StringBuilder overload, so it goes through Append(object)
            // and is formatted by ToString() in the current culture rather than in a fixed
            // pattern.
            sb.Append(_otherLogObj.RegistDateTime);

            // Kinmu_Info and its comma are added only when it is non-empty, so the text has either
            // three fields (ID,status,time) or four (ID,status,time,Kinmu_Info).
            if(!string.IsNullOrEmpty(_otherLogObj.Kinmu_Info))
            {
                sb.Append(",");
                sb.Append(_otherLogObj.Kinmu_Info);
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// 種別コードをリスト文字列配列に変換
        /// </summary>
        /// <param name="kindCd"></param>
        /// <returns></returns>
        protected virtual List<string> GetKindCdStrList(int kindCd)
        {
            List<string> str = new List<string>();
            switch (kindCd)
            {
                case ALCMEASURE_START:
                    str.Add("アルコール測定開始");
                    break;

                case ALCMEASURE_IC_START:
                    str.Add("IC認証アルコール測定開始");
                    break;

                case ALCMEAUSURE_CANCEL:
                    str.Add("アルコール測定キャンセル");
                    break;

                case TENKO_START:
                    str.Add("点呼開始");
                    break;

                case BLDMEASURE_START:
                    str.Add("血圧測定開始");
                    break;

                case BLDMEASURE_IC_START:
                    str.Add("IC認証血圧測定開始");
                    break;

                case BLDMEASURE_IN_USE_OTHER_START:
                    // For BLDMEASURE_IN_USE_OTHER_START, the label written is 血圧連携なし測定開始.
                    str.Add("血圧連携なし測定開始");
                    break;

                case BLDMEASURE_CANCEL:
                    str.Add("血圧測定キャンセル");
                    break;

                case BLDMEASURE_MANOMETER_CANCEL:
                    str.Add("血圧測定器キャンセル");
                    break;

                case ALCMEAUSRE_TAIKIN:
                    str.Add("退勤ボタン押下時");
                    break;
                case BLDMEASURE_OUTER_START:
                    str.Add("外部スタート読取血圧測定開始");
                    break;

                // A code not listed above falls through to default and returns an empty list, so
                // the entry is still written, just without a label.
                default:
                    break;
            }

            return str;
        }
    }

}
