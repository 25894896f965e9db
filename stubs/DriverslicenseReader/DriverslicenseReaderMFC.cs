// Stand-in for the IC driving-licence card reader (DriverslicenseReader.DriverslicenseReaderMFC, the reader
// device's driver): it answers from the card that a test or setting puts into Card (null: no card inserted).
using System;

namespace DriverslicenseReader
{
    /// <summary>読み取り機に置かれた免許証の内容（JIS X 0208 の 2 バイト列と ASCII 列）。</summary>
    public class LicenceCard
    {
        public string Pin1 = "0000";
        public int Pin1Zan = 3, Pin2Zan = 3;
        public string YukoKigen = "", Kohubi = "";
        public byte[] Name, Kana, Address, Condition = new byte[320];
        public string Birth = "", ExpirationDay = "", Number = "";
        public int DetailBits;
    }

    public class DriverslicenseReaderMFC
    {
        public const int IC_CARD_NON = -1, ERROR_PORT_OPEN_NG = -103, ERROR_PIN_NG = -200;
        public static LicenceCard Card;
        bool _open;

        static byte[] A(string s) => System.Text.Encoding.ASCII.GetBytes(s ?? "");

        public int OpenLicenseReader(int port) { if (port < 1 || port > 255) return ERROR_PORT_OPEN_NG; _open = true; return 1; }
        public int CloseLicenseReader(int port) { _open = false; return 0; }
        public int ReqLicense(int port) => !_open ? ERROR_PORT_OPEN_NG : Card == null ? IC_CARD_NON : 1;

        public int GetFreeAreaInfoAll(int port, out char[] constant, out char[] no, out char[] date, out char bit, out char num, out char pinZan, out char pin2Zan)
        {
            constant = new char[3]; no = new char[8]; date = new char[8]; bit = num = pinZan = pin2Zan = '\0';
            if (!_open) return ERROR_PORT_OPEN_NG;
            if (Card == null) return IC_CARD_NON;
            no = Card.YukoKigen.ToCharArray(); date = Card.Kohubi.ToCharArray();
            pinZan = (char)('0' + Card.Pin1Zan); pin2Zan = (char)('0' + Card.Pin2Zan);
            return 0;
        }

        public int GetLicenseInfo3(int port, char[] pin, ref byte[] name, ref byte[] kana, ref byte[] birth, ref byte[] expirationDay,
            ref byte[] date, ref byte[] address, ref byte[] japaneseChar, ref byte[] editingDate, ref byte[] motherNo, ref byte[] businessKind,
            ref byte[] number, ref int detailBits, ref byte[] condition, ref byte[] domicile,
            ref byte[] d0, ref byte[] d1, ref byte[] d2, ref byte[] d3, ref byte[] d4, ref byte[] d5, ref byte[] d6, ref byte[] d7, ref byte[] d8,
            ref byte[] d9, ref byte[] d10, ref byte[] d11, ref byte[] d12, ref byte[] d13, ref byte[] d14, ref byte[] d15, ref byte[] d16, ref byte[] d17,
            ref byte picGaiji)
        {
            if (!_open) return ERROR_PORT_OPEN_NG;
            if (Card == null) return IC_CARD_NON;
            // A wrong PIN lowers the remaining count, which stops at zero, but a right PIN still
            // reads the card afterwards here, unlike a real card, which locks once its tries run
            // out.
            if (new string(pin) != Card.Pin1) { Card.Pin1Zan = Math.Max(0, Card.Pin1Zan - 1); return ERROR_PIN_NG; }
            name = Card.Name; kana = Card.Kana; address = Card.Address; condition = Card.Condition;
            birth = A(Card.Birth); date = A(Card.Birth); expirationDay = A(Card.ExpirationDay);
            motherNo = A(Card.YukoKigen); japaneseChar = A(Card.Kohubi); number = A(Card.Number); detailBits = Card.DetailBits;
            return 0;
        }
    }
}
