/*
 * Holds the thermometer settings: whether to use one, its model, port and CN-KEY device, how it
 * fits around the alcohol test, and how readings are judged and announced. isUseTemperature
 * returns false whenever GlobalData.Activation.Phase03TaionSection.isTaionRelatefunction is off.
 * isUsingTemperatureData builds on it, so turning that option off hides both without changing the
 * stored fields. The remaining values, including the 32 to 42 degree error range and the 35.0 and
 * 37.5 warning thresholds, are stored and returned unchanged.
 */
using System;

namespace RecCore.Global
{
    /// <summary>
    /// 体温計設定値を表すクラスの元クラス。
    /// </summary>
    public class TemperatureSectionObject_Base
    {

        #region ■■■■■■■■■■ 体温計接続 ■■■■■■■■■■

        /// <summary>
        /// 体温計を利用し、計測を行うか参照／設定します。
        /// </summary>
        protected bool _isUseTemperature;
        public virtual bool isUseTemperature
        {
            get
            {
                // Unlike the gates in the link settings, this returns false without touching
                // _isUseTemperature, so the stored choice survives while the option is off.
                if (!GlobalData.Activation.Phase03TaionSection.isTaionRelatefunction)//体温体調オプションが装着されていない
                    return false;
                return _isUseTemperature;
            }
            set { _isUseTemperature = value; }
        }

        /// <summary>
        /// 選択中体温計モデルのコード番号を参照／設定します。
        /// </summary>
        protected Int16 _temperatureModelCd;
        /// <summary>
        /// The field has no initializer, so the model code starts at 0 until one is assigned.
        /// </summary>
        public virtual Int16 temperatureModelCd
        {
            get { return _temperatureModelCd; }
            set { _temperatureModelCd = value; }
        }

        /// <summary>
        /// 体温計の計測モードを参照／設定します。 - [ 0 off / 1アルコール後 / 2アルコール前 / 3アルコール前後 / 4 体温計＋長押し動作(Pazucoaのみ対応)]
        /// </summary>
        protected Int16 _temperatureMeasureMode = 1;
        /// <summary>
        /// The setter takes any Int16; only codes 0 to 4 are listed, and code 4 is noted as
        /// supported by one model only.
        /// </summary>
        public virtual Int16 temperatureMeasureMode
        {
            get { return _temperatureMeasureMode; }
            set { _temperatureMeasureMode = value; }
        }

        /// <summary>
        /// 体温計の接続COMポート番号を参照／設定します。
        /// </summary>
        protected Int16 _temperatureCOMPort;
        public virtual Int16 temperatureCOMPort
        {
            get { return _temperatureCOMPort; }
            set { _temperatureCOMPort = value; }
        }

        /// <summary>
        /// 使用CN-KEYの機器コードを参照／設定します。
        /// </summary>
        protected Int16 _cnkeyCd;
        /// <summary>
        /// This code also starts at 0, because the field has no initializer.
        /// </summary>
        public virtual Int16 cnkeyCd
        {
            get { return _cnkeyCd; }
            set { _cnkeyCd = value; }
        }

        /// <summary>
        /// 他のCN-KEY利用時に、同時に別のCN-KEYが接続されても、動作不良などを防止するために機器情報以外からのデバイス接続を、無視するようにします。
        /// </summary>
        protected bool _isDetectOtherKeyDeviceEnabled = true;
        /// <summary>
        /// This starts as true, unlike most flags in this class that start false.
        /// </summary>
        public virtual bool isDetectOtherKeyDeviceEnabled
        {
            get { return _isDetectOtherKeyDeviceEnabled; }
            set { _isDetectOtherKeyDeviceEnabled = value; }
        }

        /// <summary>
        /// アルコール測定で、体温計の未測定時に測定結果画面へ遷移する / しない。 [ 1 = 遷移する / 2 = 遷移しない]
        /// </summary>
        protected Int16 _linkTemperatureDataCd = 1;
        /// <summary>
        /// This uses the codes 1 and 2 rather than a bool, with 1 as the default.
        /// </summary>
        public virtual Int16 linkTemperatureDataCd
        {
            get { return _linkTemperatureDataCd; }
            set { _linkTemperatureDataCd = value; }
        }
        #endregion ■■■■■■■■■■ 体温計接続 ■■■■■■■■■■


        #region ■■■■■■■■■■ 平熱判定にて「正常値」、「平熱」と判定する体温を設定する ■■■■■■■■■■

        /// <summary>
        /// 体温データを使用します。
        /// </summary>
        protected bool _isUsingTemperatureData = true;
        public virtual bool isUsingTemperatureData
        {
            get
            {
                // This reads the isUseTemperature property, not its field, so the activation check
                // applies too: with the option missing it returns false even when both stored
                // flags are true.
                if (isUseTemperature == false)
                    return false;

                return _isUsingTemperatureData;
            }
            set { _isUsingTemperatureData = value; }
        }
        //体温計測定結果表示時の温度表記
        protected Int16 _displayTemperatureFormat;
        /// <summary>
        /// The field has no initializer, so the format code starts at 0; its values are not listed
        /// here.
        /// </summary>
        public virtual System.Int16 displayTemperatureFormat
        {
            get { return _displayTemperatureFormat; }
            set { _displayTemperatureFormat = value; }
        }

        /// <summary>
        /// BLD体温データを使用します。
        /// </summary>
        protected bool _isUsingBLDTemperatureData = true;
        /// <summary>
        /// Unlike isUsingTemperatureData, this flag is not tied to isUseTemperature and is returned
        /// as stored.
        /// </summary>
        public virtual bool isUsingBLDTemperatureData
        {
            get { return _isUsingBLDTemperatureData; }
            set { _isUsingBLDTemperatureData = value; }
        }

        /// <summary>
        /// 体温データ自動登録の対象項目にできる温度の上限値[度]
        /// </summary>
        protected float _temperatureDataErrorValue_Max = 42.0F;
        /// <summary>
        /// With the minimum below, the defaults span 32.0 to 42.0 degrees. Nothing here keeps the
        /// maximum above the minimum.
        /// </summary>
        public virtual float temperatureDataErrorValue_Max
        {
            get { return _temperatureDataErrorValue_Max; }
            set { _temperatureDataErrorValue_Max = value; }
        }

        /// <summary>
        /// 体温データ自動登録の対象項目にできる温度の下限値[度]
        /// </summary>
        protected float _temperatureDataErrorValue_Min = 32.0F;
        public virtual float temperatureDataErrorValue_Min
        {
            get { return _temperatureDataErrorValue_Min; }
            set { _temperatureDataErrorValue_Min = value; }
        }

        /// <summary>
        /// 体温データ自動登録の対象項目となる体温の高しきい値[度]
        /// </summary>
        protected float _temperatureDataWarningValue_High = 37.5F;
        /// <summary>
        /// With the low threshold below, the defaults give a warning band of 35.0 to 37.5 inside
        /// the 32.0 to 42.0 error range.
        /// </summary>
        public virtual float temperatureDataWarningValue_High
        {
            get { return _temperatureDataWarningValue_High; }
            set { _temperatureDataWarningValue_High = value; }
        }

        /// <summary>
        /// 体温データ自動登録の対象項目となる体温の低しきい値[度]
        /// </summary>
        protected float _temperatureDataWarningValue_Low = 35.0F;
        public virtual float temperatureDataWarningValue_Low
        {
            get { return _temperatureDataWarningValue_Low; }
            set { _temperatureDataWarningValue_Low = value; }
        }

        #region ▽ 特定の体温値（高値、低値、正常値の３つの区間毎）に応じ、体温データサウンドを再生する▽
        /// <summary>
        /// アラート発生時音声を設定します（体温高値）
        /// </summary>
        protected bool _isPlayAlertTemperatureHighSound = true;
        /// <summary>
        /// The high, low and normal bands each have their own play flag, true by default, and their
        /// own sound file name, empty by default; the three pairs are set independently.
        /// </summary>
        public virtual bool isPlayAlertTemperatureHighSound
        {
            get { return _isPlayAlertTemperatureHighSound; }
            set { _isPlayAlertTemperatureHighSound = value; }
        }

        /// <summary>
        /// アラート発生時音声の音声ファイルを設定します（体温高値）
        /// </summary>
        protected string _selectAlertTemperatureHighSoundFile = string.Empty;
        public virtual string selectAlertTemperatureHighSoundFile
        {
            get { return _selectAlertTemperatureHighSoundFile; }
            set { _selectAlertTemperatureHighSoundFile = value; }
        }

        /// <summary>
        /// アラート発生時音声を設定します（体温低値）
        /// </summary>
        protected bool _isPlayAlertTemperatureLowSound = true;
        public virtual bool isPlayAlertTemperatureLowSound
        {
            get { return _isPlayAlertTemperatureLowSound; }
            set { _isPlayAlertTemperatureLowSound = value; }
        }

        /// <summary>
        /// アラート発生時音声の音声ファイルを設定します（体温低値）
        /// </summary>
        protected string _selectAlertTemperatureLowSoundFile = string.Empty;
        public virtual string selectAlertTemperatureLowSoundFile
        {
            get { return _selectAlertTemperatureLowSoundFile; }
            set { _selectAlertTemperatureLowSoundFile = value; }
        }

        /// <summary>
        /// アラート発生時音声を設定します（体温正常値）
        /// </summary>
        protected bool _isPlayAlertTemperatureNormalSound = true;
        public virtual bool isPlayAlertTemperatureNormalSound
        {
            get { return _isPlayAlertTemperatureNormalSound; }
            set { _isPlayAlertTemperatureNormalSound = value; }
        }

        /// <summary>
        /// アラート発生時音声の音声ファイルを設定します（体温正常値）
        /// </summary>
        protected string _selectAlertTemperatureNormalSoundFile = string.Empty;
        public virtual string selectAlertTemperatureNormalSoundFile
        {
            get { return _selectAlertTemperatureNormalSoundFile; }
            set { _selectAlertTemperatureNormalSoundFile = value; }
        }
        #endregion ▲ 特定の体温値（高値、低値、正常値の３つの区間毎）に応じ、体温データサウンドを再生する▲
        #endregion ■■■■■■■■■■ 平熱判定にて「正常値」、「平熱」と判定する体温を設定する ■■■■■■■■■■

    }
}
