/*
 * Wraps a native driver's-licence IC card reader behind protected read steps that fill public
 * properties and the protected date fields from the card. Each step calls one `_DLR` method with
 * the port in `icPort`, logs any thrown exception through `_SLC`, and on a non-success result
 * passes the code to `_IcErrorCheck`. `_IcErrorCheck` turns that code into a message code stored
 * in the shared `_lastMsgObj`, which callers read back through `getLastMsgObj`. Character fields
 * from the card are converted with `_EncodingJisToUnicode`, and ASCII fields are taken as they
 * are. `ReadReqLicence` is the only public operation, and it returns the driver result unchanged.
 */
using System;
using System.Text;
using DriverslicenseReader;
using VeltaRel;
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace TDUtil.ICLicReader
{
    /// <summary>
    /// 運転免許証 IC リーダークラス
    /// </summary>
    public class IcLicenceReader
    {
        #region 定数

        /// <summary>
        /// ReadFreeArea and ReadPin1Area start from this value, so if the driver call throws, the
        /// result stays 1, which is not IC_SUCCESS and reaches the default branch of _IcErrorCheck.
        /// </summary>
        public const int IC_DEFAULT = 1;                        // 初期値
        public const int IC_SUCCESS = 0;                        // 正常終了
        public const int IC_CARD_DETECT = 1;                    // 免許証あり

        /// <summary>
        /// These negative results are the codes that _IcErrorCheck groups into message codes; any
        /// value not listed there gets the generic default code.
        /// </summary>
        public const int IC_CARD_NON = -1;                      // 免許証なし
        public const int ERROR_RW_STANDBY_NG = -100;            // RW基板チェック異常
        public const int ERROR_HANDLE_NG = -101;                // DLL ハンドル異常
        public const int ERROR_PORT_NO_NG = -102;               // ポート番号異常
        public const int ERROR_PORT_OPEN_NG = -103;             // ポートオープン異常
        public const int ERROR_READ_TIMEOUT = -104;             // タイムアウト
        public const int ERROR_READ_FAIL = -105;                // 読込み異常
        public const int ERROR_READ_CARPFF = -106;              // カード未接種
        public const int ERROR_PIN_NG = -200;                   // ＰＩＮコード異常
        public const int ERROR_PIN2_NG = -201;                  // ＰＩＮコードロック解除異常
        public const int ERROR_RW_OUT = -300;
        public const int ERROR_EXCEPTION = -999;                // 例外発生

        protected const int SIZE_PIN = 4;                       // PINｺｰﾄﾞｻｲｽﾞ
        protected const int SIZE_NAME = 72;                     // 氏名ｻｲｽﾞ
        protected const int SIZE_BIRTH = 7;                     // 生年月日
        protected const int SIZE_DELIVERY = 7;                  // 交付年月日
        protected const int SIZE_VALIDITY = 7;                  // 有効期間
        protected const int SIZE_COLOR = 6;                     // 色彩
        protected const int SIZE_NUMBER = 12;                   // 免許証番号ｻｲｽﾞ
        /// <summary>
        /// ReadPin1Area splits these 320 bytes into four 80-byte condition lines (offsets 0, 80,
        /// 160 and 240).
        /// </summary>
        protected const int SIZE_CONDITION = 320;               // 免許の条件ｻｲｽﾞ
        protected const int SIZE_DELIVERY_AD = 8;               // 交付年月日
        protected const int SIZE_VALIDITY_AD = 8;               // 有効期間
        protected const int SIZE_KANA = 32;                     // 氏名カナ文字ｻｲｽﾞ
        protected const int SIZE_ADDRESS = 80;                  // 住所ｻｲｽﾞ
        protected const int SIZE_DOMICILE = 80;                 // 本籍ｻｲｽﾞ
        protected const int SIZE_PSC = 24;                      // 都道府県コードｻｲｽﾞ
        protected const int SIZE_PICTURE = 2000;                // 写真データーｻｲｽﾞ
        protected const int SIZE_TSUSYO = 32;                   // ｶｰﾄﾞ上のﾃﾞｰﾀ加工通称文字列ｻｲｽﾞ
        protected const int SIZE_TOITSU = 16;                   // 国際免許証用整番
        protected const int SIZE_INQUIRY_NO = 5;                // 照会番号
        protected const int SIZE_VER = 3;                       // ﾌｫｰﾏｯﾄﾊﾞｰｼﾞｮﾝ
        protected const int SIZE_DELIVERY_CAT = 7;              // 双輸本ｻｲｽﾞ

        protected const short PORT_NO_MIN = 1;                  // ポート番号の最小値
        protected const short PORT_NO_MAX = 255;                // ポート番号の最大値

        #endregion

        #region プロパティ

        /// <summary>
        /// リーダのポート番号
        /// </summary>
        public int icPort { get; set; }

        /// <summary>
        /// ピン１コードの残り回数
        /// </summary>
        public int pin1Zan { get; protected set; }

        /// <summary>
        /// ピン２コードの残り回数
        /// </summary>
        public int pin2Zan { get; protected set; }

        /// <summary>
        /// 運転免許の氏名
        /// </summary>
        public string licenceName { get; protected set; }

        /// <summary>
        /// 運転免許の氏名のフリガナ
        /// </summary>
        public string licenceKana { get; protected set; }

        /// <summary>
        /// 運転免許の住所
        /// </summary>
        public string licenceAddress { get; protected set; }

        /// <summary>
        /// 運転免許の番号
        /// </summary>
        public string licenceNumber { get; protected set; }

        /// <summary>
        /// 運転免許の条件
        /// </summary>
        public string[] licenceCondition { get; protected set; }

        /// <summary>
        /// デジタル免許証データに外字あるかないか、あったらTrue
        /// </summary>
        public bool isGaijiInName { get; protected set; }

        /// <summary>
        /// Getter直近のMsg情報オブジェクト
        /// </summary>
        public VeltaRel.Global.MsgObject getLastMsgObj
        {
            // Returns the same object that _IcErrorCheck and ReadPin1Area update in place, so
            // after a failed step it holds that step's message code.
            get { return this._lastMsgObj; }
        }

        /// <summary>
        /// システム用エラーコード
        /// 00は処理成功
        /// 0以下の数字は警察庁ドキュメントと同じ数字
        /// 1以上の数字は独自定義
        /// </summary>
        public int errorCode { get; protected set; }

        #endregion

        #region 保護プロパティ

        /// <summary>
        /// 免許証読取結果のリーダから取得した日時：有効期限
        /// </summary>
        protected string _yukoKigenF = "1900/01/01";

        /// <summary>
        /// 免許証読取結果のリーダから取得した日時：交付年月日
        /// </summary>
        protected string _kohubiF = "1900/01/01";

        /// <summary>
        /// 免許証読取結果のリーダから取得した日時：生年月日
        /// </summary>
        protected string _licBirth = "";

        /// <summary>
        /// 免許証読取結果のリーダから取得した日時：有効期限
        /// </summary>
        protected string _yukoKigen = "";

        /// <summary>
        /// 免許証読取結果のリーダから取得した日時：交付年月日
        /// </summary>
        protected string _kohubi = "";

        /// <summary>
        /// 免許証読取の等級（最大で１８まで等級が存在）
        /// </summary>
        protected string[] _licDetailDate = new string[18];

        /// <summary>
        /// ICリーダ取得：免許取得区分ビット
        /// </summary>
        protected uint _licDetail;

        /// <summary>
        /// 免許証読取結果の免取取得区分ビットが１である桁数を保存する領域
        /// </summary>
        protected uint[] _bitExist =
        {
            0x80000000, 0x40000000, 0x20000000, 0x10000000, 0x8000000, 0x4000000, 0x2000000, 0x1000000, 0x800000,
            0x400000, 0x200000, 0x100000, 0x80000, 0x40000, 0x20000, 0x10000, 0x8000, 0x4000
        };

        /// <summary>
        /// Getter直近のMsg情報格納
        /// </summary>
        protected VeltaRel.Global.MsgObject _lastMsgObj = new VeltaRel.Global.MsgObject();

        /// <summary>
        /// ICリーダDLL
        /// </summary>
        protected DriverslicenseReaderMFC _DLR = new DriverslicenseReaderMFC();

        /// <summary>
        /// システムログ
        /// </summary>
        protected VeltaRel.FileIO.SystemLogClass _SLC = new VeltaRel.FileIO.SystemLogClass();

        #endregion

        /// <summary>
        /// Nothing is set up here; the driver, log and message objects come from their field
        /// initializers, and icPort must be assigned before any read.
        /// </summary>
        public IcLicenceReader()
        {
        }


        #region 保護メソッド

        /// <summary>
        /// リーダを初期化する
        /// </summary>
        /// <returns>true：成功、false：失敗</returns>
        protected virtual bool IcOpen()
        {
            // Stays 0 if OpenLicenseReader throws, which the check below treats as a failure.
            int iRet = 0;
            bool isOpen = false;
            try
            {
                // リーダを初期化
                iRet = _DLR.OpenLicenseReader(icPort);
            }
            catch (Exception ex)
            {
                _SLC.InfoExceptionFormat(10001014, ex, "OpenLicenseReader");
            }

            // Here only a positive driver result means the reader is open, unlike the other calls
            // where IC_SUCCESS (0) is success; 0 from a thrown call falls to the default message
            // code.
            if (iRet > 0)
            {
                // 正常終了
                isOpen = true;
            }
            else
            {
                // ﾘｰﾀﾞﾍの情報送信エラー
                _IcErrorCheck(iRet);
            }
            return isOpen;
        }

        /// <summary>
        /// リーダの接続を切る
        /// </summary>
        /// <returns></returns>
        protected virtual int IcClose()
        {
            int iRet = IC_DEFAULT;
            // No try/catch here, so an exception from CloseLicenseReader reaches the caller
            // instead of being logged.
            iRet = _DLR.CloseLicenseReader(icPort);
            if (iRet != IC_SUCCESS)
            {
                _IcErrorCheck(iRet);
            }
            return iRet;
        }

        /// <summary>
        /// ICカードの自由領域を読む
        /// </summary>
        /// <returns></returns>
        protected virtual int ReadFreeArea()
        {
            int iRet = IC_DEFAULT;
            char[] acFreeConstant = new char[SIZE_VER];
            char[] acFreeNo = new char[SIZE_VALIDITY_AD];
            char[] acFreeDate = new char[SIZE_DELIVERY_AD];
            char cFreeNum = '\0';
            char cFreeBit = '\0';
            char cPinZan = '\0';
            char cPin2Zan = '\0';
            try
            {
                // The out parameters replace the arrays allocated above, so those sizes do not
                // limit what the driver returns.
                iRet = _DLR.GetFreeAreaInfoAll(icPort, out acFreeConstant, out acFreeNo, out acFreeDate, out cFreeBit,
                    out cFreeNum, out cPinZan, out cPin2Zan);
            }
            catch (Exception ex)
            {
                _SLC.InfoExceptionFormat(10001014, ex, "GetFreeAreaInfoAll");
            }

            if (iRet == IC_SUCCESS)
            {
                string read = new string(acFreeNo);
                _yukoKigenF = "";
                // At least 8 characters are needed, and "YYYYMMDD" becomes "YYYY/MM/DD"; a shorter
                // value leaves the field empty rather than at its "1900/01/01" initial value.
                if (read.Length > 7)
                {
                    _yukoKigenF = read.Substring(0, 4) + "/" + read.Substring(4, 2) + "/" +
                                  read.Substring(6, 2);
                }
                read = new string(acFreeDate);
                _kohubiF = "";
                if (read.Length > 7)
                {
                    _kohubiF = read.Substring(0, 4) + "/" + read.Substring(4, 2) + "/" +
                               read.Substring(6, 2);
                }

                int value;
                // Each remaining-tries count is a single character: '3' gives 3, while a character
                // that is not a digit, such as '\0', fails TryParse and gives 0.
                int.TryParse(cPinZan.ToString(), out value);
                pin1Zan = value;
                int.TryParse(cPin2Zan.ToString(), out value);
                pin2Zan = value;
            }
            else
            {
                // On failure, the date fields and the PIN counts keep the values from any earlier
                // successful read.
                _IcErrorCheck(iRet);
            }

            acFreeConstant = null;
            acFreeNo = null;
            acFreeDate = null;

            return iRet;
        }

        /// <summary>
        /// ICカードのPIN1領域を読む
        /// </summary>
        /// <param name="_pincode"></param>
        /// <returns></returns>
        protected virtual int ReadPin1Area(string _pincode)
        {
            // IC_DEFAULT (1) remains if GetLicenseInfo3 throws, so the result is not IC_SUCCESS
            // and is mapped to the default message code.
            int iRet = IC_DEFAULT;
            char[] _licPin = null;
            byte[] _licName = null;
            byte[] _licKana = null;
            byte[] _licBirth = null;
            byte[] _licExpirationDay = null;
            byte[] _licDate = null;
            byte[] _licAddress = null;
            byte[] _licJapaneseChar = null;
            byte[] _licEditingDate = null;
            byte[] _licMotherNo = null;
            byte[] _licBusinessKind = null;
            byte[] _licNumber = null;
            int _licDetailBits = 0;
            byte[] _licCondition = null;
            byte[] _licDomicile = null;
            // 7 + 11 gives 18 slots, one for each index 0 to 17 passed to the driver below and
            // copied into the 18-element field.
            byte[][] _licDetailDate = new byte[SIZE_DELIVERY_CAT + 11][];
            byte _picGaiji = 0;
            // A PIN that is not exactly 4 characters long never reaches the reader; the method
            // returns ERROR_PIN_NG and sets the same message code that _IcErrorCheck uses for that
            // error.
            if (_pincode.Length == SIZE_PIN)
            {
                _licPin = _pincode.ToCharArray();
                try
                {
                    // The index expressions SIZE_NUMBER and SIZE_TOITSU evaluate to 12 and 16,
                    // which keeps the slot sequence 0 to 17 unbroken.
                    iRet = _DLR.GetLicenseInfo3(icPort,
                        _licPin,
                        ref _licName,
                        ref _licKana,
                        ref _licBirth,
                        ref _licExpirationDay,
                        ref _licDate,
                        ref _licAddress,
                        ref _licJapaneseChar,
                        ref _licEditingDate,
                        ref _licMotherNo,
                        ref _licBusinessKind,
                        ref _licNumber,
                        ref _licDetailBits,
                        ref _licCondition,
                        ref _licDomicile,
                        ref _licDetailDate[0],
                        ref _licDetailDate[1],
                        ref _licDetailDate[2],
                        ref _licDetailDate[3],
                        ref _licDetailDate[4],
                        ref _licDetailDate[5],
                        ref _licDetailDate[6],
                        ref _licDetailDate[7],
                        ref _licDetailDate[8],
                        ref _licDetailDate[9],
                        ref _licDetailDate[10],
                        ref _licDetailDate[11],
                        ref _licDetailDate[SIZE_NUMBER],
                        ref _licDetailDate[13],
                        ref _licDetailDate[14],
                        ref _licDetailDate[15],
                        ref _licDetailDate[SIZE_TOITSU],
                        ref _licDetailDate[17],
                        ref _picGaiji);
                }
                catch (Exception ex)
                {
                    _SLC.InfoExceptionFormat(10001014, ex, "GetLicenseInfo3");
                }

                if (iRet == IC_SUCCESS)
                {
                    // The extra-character check runs on the raw name bytes, before decoding,
                    // because it looks for byte values rather than characters.
                    isGaijiInName = _CheckGaiji(_licName);
                    licenceName = _EncodingJisToUnicode(_licName);
                    licenceKana = _EncodingJisToUnicode(_licKana);
                    // The ASCII fields are decoded as they are, so any NUL bytes remain in the
                    // strings as '\0' characters, and the buffers are assigned as written here
                    // (_licDate, _licMotherNo and _licJapaneseChar).
                    this._licBirth = Encoding.ASCII.GetString(_licDate);
                    _yukoKigen = Encoding.ASCII.GetString(_licMotherNo);
                    _kohubi = Encoding.ASCII.GetString(_licJapaneseChar);
                    licenceAddress = _EncodingJisToUnicode(_licAddress);
                    licenceNumber = Encoding.ASCII.GetString(_licNumber);
                    _licDetail = (uint)_licDetailBits;
                    // A null slot leaves the field's slot untouched, so it keeps whatever an
                    // earlier read stored there.
                    for (int i = 0; i < 18; i++)
                    {
                        if (_licDetailDate[i] != null)
                        {
                            this._licDetailDate[i] = Encoding.ASCII.GetString(_licDetailDate[i]);
                        }
                    }

                    // _licCondition must be at least 320 bytes long or Buffer.BlockCopy throws;
                    // each 80-byte line is decoded on its own, so its trailing NULs are trimmed
                    // separately.
                    licenceCondition = new string[4];
                    var sub = new byte[80];
                    Buffer.BlockCopy(_licCondition, 0, sub, 0, 80);
                    licenceCondition[0] = _EncodingJisToUnicode(sub);
                    sub = new byte[80];
                    Buffer.BlockCopy(_licCondition, 80, sub, 0, 80);
                    licenceCondition[1] = _EncodingJisToUnicode(sub);
                    sub = new byte[80];
                    Buffer.BlockCopy(_licCondition, 160, sub, 0, 80);
                    licenceCondition[2] = _EncodingJisToUnicode(sub);
                    sub = new byte[80];
                    Buffer.BlockCopy(_licCondition, 240, sub, 0, 80);
                    licenceCondition[3] = _EncodingJisToUnicode(sub);
                }
                else
                {
                    _IcErrorCheck(iRet);
                }
            }
            else
            {
                iRet = ERROR_PIN_NG;
                this._lastMsgObj.cd = 10002024;
            }

            _licPin = null;
            _licName = null;
            _licKana = null;
            _licBirth = null;
            _licExpirationDay = null;
            _licDate = null;
            _licAddress = null;
            _licJapaneseChar = null;
            _licEditingDate = null;
            _licMotherNo = null;
            _licBusinessKind = null;
            _licNumber = null;
            _licCondition = null;
            _licDomicile = null;

            return iRet;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// リーダから運転免許情報を読む
        /// </summary>
        /// <returns>処理結果</returns>
        public virtual int ReadReqLicence()
        {
            int iRet = IC_SUCCESS;
            try
            {
                // The raw driver result is returned without passing through _IcErrorCheck, so
                // _lastMsgObj is not updated by this call.
                iRet = _DLR.ReqLicense(icPort);
            }
            catch (Exception ex)
            {
                _SLC.InfoExceptionFormat(10001014, ex, "ReqLicence");
            }

            return iRet;
        }

        #endregion

        #region 汎用メソッド

        /// <summary>
        /// 文字コードを JIS から Unicodeに変換（丸括弧は全角に）
        /// </summary>
        /// <param name="_pcString">変換対象文字列</param>
        /// <returns>変換された文字列</returns>
        protected string _EncodingJisToUnicode(byte[] _pcString)
        {
            // A null input returns an empty string.
            string strString = "";
            if (_pcString != null)
            {
                // These are the ISO-2022-JP escape sequences that switch into the two-byte JIS set
                // and back to ASCII; wrapping the raw card bytes in them lets the iso-2022-jp
                // decoder read bytes that carry no escape of their own.
                byte[] pbyTmp1 = { 0x1B, 0x24, 0x42 };
                byte[] pbyTmp2 = { 0x1B, 0x28, 0x42 };
                byte[] pbyTmpSt;
                // 固定長の欄を埋める NUL は復号の前に除く（Mono の iso-2022-jp の復号器は NUL を '?' にする）
                int _len = _pcString.Length;
                while (_len > 0 && _pcString[_len - 1] == 0) _len--;
                // For example, a 72-byte name with 10 meaningful bytes and 62 trailing zeros gives
                // _len 10 and a 16-byte buffer (3 + 10 + 3); an all-zero field leaves only the two
                // escapes and decodes to an empty string.
                pbyTmpSt = new byte[_len + pbyTmp1.Length + pbyTmp2.Length];

                Buffer.BlockCopy(pbyTmp1, 0, pbyTmpSt, 0, pbyTmp1.Length);
                Buffer.BlockCopy(_pcString, 0, pbyTmpSt, pbyTmp1.Length, _len);
                Buffer.BlockCopy(pbyTmp2, 0, pbyTmpSt, pbyTmp1.Length + _len, pbyTmp2.Length);

                // Code page 50220 is iso-2022-jp.
                strString = Encoding.GetEncoding(50220).GetString(pbyTmpSt);
                pbyTmp1 = null;
                pbyTmp2 = null;
                pbyTmpSt = null;
            }

            return strString;
        }

        /// <summary>
        /// ICリーダの実行時エラー処理
        /// </summary>
        /// <param name="_errno">ICエラーコード</param>
        protected void _IcErrorCheck(int _errno)
        {
            // The driver code is mapped to a message code in _lastMsgObj.cd; the logged groups
            // below also put the code as text into _lastMsgObj.word.
            switch (_errno)
            {
                // An absent card sets its message code without writing a log entry.
                case IC_CARD_NON:
                    _lastMsgObj.cd = 10002014;
                    break;
                case ERROR_EXCEPTION:
                case ERROR_PORT_OPEN_NG:
                case ERROR_PORT_NO_NG:
                case ERROR_HANDLE_NG:
                case ERROR_RW_STANDBY_NG:
                    _SLC.DebugFormat(10002034, _errno);
                    _lastMsgObj.cd = 10002034;
                    _lastMsgObj.word = new[] { _errno.ToString() };
                    break;
                case ERROR_READ_CARPFF:
                case ERROR_READ_FAIL:
                case ERROR_READ_TIMEOUT:
                    _SLC.DebugFormat(10002052, _errno);
                    _lastMsgObj.cd = 10002052;
                    _lastMsgObj.word = new[] { _errno.ToString() };
                    break;
                case ERROR_PIN2_NG:
                case ERROR_PIN_NG:
                    _SLC.Debug(10002024);
                    _lastMsgObj.cd = 10002024;
                    break;
                case ERROR_RW_OUT:
                    _SLC.Debug(10002044);
                    _lastMsgObj.cd = 10002042;
                    break;
                // Every code not listed above lands here, including 0 from a thrown IcOpen call
                // and 1 left by IC_DEFAULT.
                default:
                    _lastMsgObj.cd = 10002994;
                    break;
            }
        }

        #endregion

        #region

        /// <summary>
        /// Returns true when a 0xFF byte appears before the first pair of consecutive zero bytes;
        /// scanning stops at that pair, and null gives false. For example, {0x30, 0x00, 0xFF} gives
        /// true, while {0x30, 0x00, 0x00, 0xFF} gives false.
        /// </summary>
        protected bool _CheckGaiji(byte[] _bytData)
        {
            var iCount = 0;
            if (_bytData != null)
                foreach (var t in _bytData)
                    if (t == 0xff)
                    {
                        return true;
                    }
                    else if (t == 0)
                    {
                        iCount++;
                        // Two zero bytes in a row end the scan, so bytes after them are never
                        // checked.
                        if (iCount >= 2) break;
                    }
                    else
                    {
                        // A nonzero byte resets the run, so single zeros between characters do not
                        // stop the scan.
                        iCount = 0;
                    }
            
            return false;
        }

        #endregion
    }
}
