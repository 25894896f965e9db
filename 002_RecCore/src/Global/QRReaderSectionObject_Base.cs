/*
 * Holds the QR reader settings: whether to use a reader, its COM port and model code, a read
 * interval kept as a string with a flag for whether it applies, and the serial port text encoding
 * name. isUseQRReader returns false, and its setter stores false, whatever is assigned. The other
 * properties store and return their values unchanged.
 */
using System;

namespace RecCore.Global
{
    /// <summary>
    /// QRリーダー設定値を表すクラスの元クラス。
    /// </summary>
    public class QRReaderSectionObject_Base
    {

        #region ■■■■■■■■■■ QRリーダー接続 ■■■■■■■■■■

        /// <summary>
        /// QRリーダーを使用し、読み取りを行うか参照／設定します。
        /// </summary>
        protected bool _isUseQRReader;
        public virtual bool isUseQRReader
        {
            get
            {
                return false;
            }
            set { _isUseQRReader = false; }
        }
        /// <summary>
        /// 読取り時のCOMポート番号[ -1 = 設定しない ]
        /// </summary>
        protected Int16 _QRReaderCOMPort;
        /// <summary>
        /// The field has no initializer, so it starts at 0; the -1 that means no port has to be
        /// assigned explicitly.
        /// </summary>
        public virtual Int16 QRReaderCOMPort
        {
            get { return _QRReaderCOMPort; }
            set { _QRReaderCOMPort = value; }
        }
        /// <summary>
        /// 使用しているQRReaderのモデル番号
        /// </summary>
        protected Int16 _QRReaderModelCd = 1;
        public virtual Int16 QRReaderModelCd
        {
            get { return _QRReaderModelCd; }
            set { _QRReaderModelCd = value; }
        }
        /// <summary>
        /// QRリーダーの読込間隔時間
        /// </summary>
        protected string _QRReaderReadInterval = "10";//デフォルト値：10[ms]
        /// <summary>
        /// The interval is stored as a string, so a caller that needs a number must parse it;
        /// nothing here checks that it is numeric.
        /// </summary>
        public virtual string QRReaderReadInterval
        {
            get { return _QRReaderReadInterval; }
            set { _QRReaderReadInterval = value; }
        }
        /// <summary>
        /// QRリーダーの読み取り間隔 - 利用する / しない
        /// </summary>
        protected bool _QRReaderReadIntervalFlg = false;
        public virtual bool QRReaderReadIntervalFlg
        {
            get { return _QRReaderReadIntervalFlg; }
            set { _QRReaderReadIntervalFlg = value; }
        }
        #endregion ■■■■■■■■■■ QRリーダー接続 ■■■■■■■■■■

        #region "•■■■■■■■■■ シリアルポート通信仕様_QRリーダー仕様 ■■■■■■■■■■

        protected string _SerialPortEncoding = "shift-jis";
        /// <summary>
        /// QRReader通信仕様
        /// </summary>
        public virtual string SerialPortEncoding
        {
            get { return _SerialPortEncoding; }
            set { _SerialPortEncoding = value; }
        }

        #endregion "•■■■■■■■■■■ シリアルポート通信仕様_QRリーダー仕様 ■■■■■■■■■■ ▲"
    }
}
