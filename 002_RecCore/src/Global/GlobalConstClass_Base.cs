/*
 * Groups the application's fixed values into nested classes that act only as namespaces: integer
 * and short codes for measurement methods, end states, devices, statuses and modes, plus strings
 * for XML element names, file-name pieces, mutex names and format patterns, and getters that build
 * screen colors. Callers reach every value by type path, such as
 * GlobalConstClass_Base.BldResultSection.BldStatus.STS_WAIT, so none of the empty constructors is
 * needed. BldStatusList turns blood-pressure status codes into messages, and DeviceNameDic turns
 * thermometer codes into device-name strings. The static CurrentBldStatus, MIN_DATE and MAX_DATE
 * fields are writable, and the whole process shares one copy of each.
 */
namespace RecCore.Global
{
    /// <summary>
    /// グローバル変数 基本
    /// </summary>
    public class GlobalConstClass_Base
    {
        /// <summary>コンストラクタ</summary>
        public GlobalConstClass_Base()
        {
        }
        #region 定数／出力用

        /// <summary>
        /// ファイル出力用
        /// </summary>
        public class FileOutPutSection
        {
            /// <summary>
            /// The empty constructor holds no state; the nested classes are reached by type name.
            /// OutputObjectType and OutputObjectTypeString give the same two items in two forms:
            /// number 1 pairs with string "s" and number 2 with string "b". Code that converts
            /// between the forms must keep each pair on the same item whenever either side changes.
            /// </summary>
            public FileOutPutSection()
            {
            }
            //--- 出力オプション値 Type
            public class OutputObjectType
            {
                /// <summary>アルコール測定項目名 </summary>
                public const int ALC_MEASURE_OBJECT = 1;
                /// <summary>血圧測定項目名</summary>
                public const int BLD_MEASURE_OBJECT = 2;

            }

            //--- 出力オプション値 String
            public class OutputObjectTypeString
            {
                /// <summary>アルコール測定項目名 </summary>
                public const string ALC_MEASURE_OBJECT = "s";
                /// <summary>血圧測定項目名</summary>
                public const string BLD_MEASURE_OBJECT = "b";
            }

            //--- 出力項目 String
            public class OutputOptionString
            {
                /// <summary>測定時刻 </summary>
                public const string OUT_PUT_TIME = "m";
                /// <summary>予備 </summary>
                public const string OUT_PUT_RESERVED = "r";
            }
        }
        #endregion
        #region 定数／XML共通

        /// <summary>
        /// アルコール測定用 エンコードされたXMLの保存場所
        /// ＜下記項目で利用する。＞
        /// 　・05/14 Setting.xml
        ///   ・06/14 ZokuseiSetting
        /// </summary>
        public class XmlEditSection
        {

            #region エンコード用定数

            //--- エンコード、重ね付けの制御
            /// <summary>エンコードキー </summary>
            public const string SETTING_ENCODE_PASSWORD = "PLACEHOLDER_ENCODE_PASSWORD";
            /// <summary>エンコード要素名 </summary>
            public const string SETTING_XML_ENC_ELEMENT_NAME = "EncryptedData";
            /// <summary>デコード要素名 </summary>
            public const string SETTING_XML_DEC_ELEMENT_NAME = "SettingFileObject";
            /// <summary>XML定義バージョン </summary>
            public const string SETTING_XML_VERSION = "1.0";
            /// <summary>文字エンコード </summary>
            public const string SETTING_XML_ENCODE = "UTF-8";

            //--- 要素名
            /// <summary>暗号化しないダイアログタイプ項目の要素名 </summary>
            public const string SETTING_XML_NOTENC_ROOT_NAME = "SettingFileNotEnc";
            /// <summary>暗号化対象項目の要素名 </summary>
            public const string SETTING_XML_ENC_ROOT_NAME = "SettingFileEnc";
            /// <summary>変数項目の要素名 </summary>
            public const string SETTING_XML_VARIABLE_ROOT_NAME = "SettingFileVariable";
            /// <summary>検温情報</summary>
            public const string SETTING_XML_THERMOMETER_INFO = "SettingFileThermometerInfo";
            //--- 内部要素
            /// <summary>値の属性名 </summary>
            public const string SETTING_XML_ATTRIBUTE_NAME = "VALUE";
            /// <summary>項目（値）の要素名 </summary>
            public const string SETTING_XML_ELEMENT_NAME_VALUE = "Item";
            /// <summary>項目（キー）の要素名 </summary>
            public const string SETTING_XML_ELEMENT_NAME_KEY = "Key";

            //--- 共通
            /// <summary>名称接頭語</summary>
            public const string SETTING_XML_ELEMENT_SERIAL_NUMBER_FORMAT = "000";

            #endregion


        }

        /// <summary>
        /// メール内容
        /// </summary>
        public class SokuteiResultMailSendCommonSection
        {
            /// <summary>
            /// Separators used to build mail text. Because these are const strings, the compiler
            /// copies each value into the code that uses it, so changing a value means rebuilding
            /// that code. This one is a single ASCII space.
            /// </summary>
            public const string mailItemHalfSpace = " ";
            /// <summary>
            /// A single horizontal tab character, which lays mail lines out as columns.
            /// </summary>
            public const string mailItemTAB = "\t";
            /// <summary>
            /// Carriage return followed by line feed, the two-character line break; the member name
            /// is used as it is spelled.
            /// </summary>
            public const string mailItemRetrun = "\r\n";
            /// <summary>
            /// The ASCII colon, one byte in UTF-8.
            /// </summary>
            public const string mailItemHalfColon = ":";
            /// <summary>
            /// The full-width colon (U+FF1A), a different character from mailItemHalfColon. Text
            /// that is split or searched using one colon will not match the other, and this one
            /// takes three bytes in UTF-8.
            /// </summary>
            public const string mailItemEmColon = "：";
        }
        #endregion

        #region 定数／起動モード

        /// <summary>
        /// アルコール測定用 起動モード定義
        /// </summary>
        public class StartModeSection
        {
            /// <summary>通常起動モード</summary>
            public const int NORMAL_MODE = 0;
            /// <summary>再起動起動モード </summary>
            public const int RESTART_MODE = 1;
            /// <summary>Yazaki連携起動モード </summary>
            public const int YZK_LINK_MODE = 2;
            /// <summary>緊急起動モード起動モード </summary>
            public const int EMERGENCY_MODE = 3;
        }

        /// <summary>
        /// アルコール測定用 起動モード定義
        /// </summary>
        public class OperatingModeSection
        {
            /// <summary>通常モード </summary>
            public const int NORMAL_MODE = 0;
            /// <summary>設定モード </summary>
            public const int SETTING_MODE = 1;
            /// <summary>登録モード </summary>
            public const int REGIST_MODE = 2;
        }
        #endregion

        #region 定数／結果クラス(アルコール)

        /// <summary>
        /// アルコール測定用 測定結果クラスの定数格納クラス
        /// </summary>
        public class SokuteiResultSection
        {
            /// <summary>
            /// The empty constructor holds no state. In the nested SokuteiWay, codes fall into
            /// bands by their tens digit: 1 to 4 and 11 to 17 start a measurement, 21 to 26 gather
            /// results, 31 is the zero-concentration case, 41 to 43 are sample tests, 51 and 52
            /// mean unmeasured, 61 is TCP, 71 and 72 are the Bld additions, and 99 is unknown. Each
            /// emergency code is ten above its ordinary one: manual goes from 1 to 11 and licence
            /// from 2 to 12. Sokutei_Result sentinels are -1, -2, 9 and 11, all exact in float, so
            /// equality tests against them are exact.
            /// </summary>
            public SokuteiResultSection()
            {
            }
            //--- 測定方法／取得方法
            #region 測定方法／取得方法

            /// <summary>Write*Access* 測定方法／取得方法</summary>
            public class SokuteiWay
            {
                /// <summary>測定方法(手動2対面) </summary>
                public const int START_BY_MANUAL = 1;
                /// <summary>測定方法(ライセンスキー) </summary>
                public const int START_BY_LICENCE = 2;
                /// <summary>測定方法(アルコールチェック1以前の取得方法) </summary>
                public const int TEST_BY_USER = 3;
                /// <summary>測定方法(アルコールチェック1以前の取得方法) </summary>
                public const int TEST_BY_CAST = 4;
                /// <summary>測定方法(手動2対面;非常用) </summary>
                public const int START_BY_MANUAL_WHILE = 11;
                /// <summary>測定方法(ライセンスキー;非常用) </summary>
                public const int START_BY_LICENCE_WHILE = 12;
                /// <summary>eTenkoPro連携モード</summary>
                public const int START_BY_MANUAL_E_TENKO_PRO = 16;
                /// <summary>eTenkoPro連携モード</summary>
                public const int START_BY_LICENCE_E_TENKO_PRO = 17;

                /// <summary>メール（アルコールチェック1－2以降の取得方法） </summary>
                public const int GATHER_VAI_MAIL = 21;
                /// <summary>モバイル（アルコールチェック1－2以降の取得方法） </summary>
                public const int GATHER_VAI_MOBILE = 22;
                /// <summary>tele点行（アルコールチェック1－2以降の取得方法） </summary>
                public const int GATHER_VAI_TELETENKO = 23;
                /// <summary>モバイル（アルコールチェック1－3以降の取得方法） </summary>
                public const int GATHER_VAI_MOBILE_2 = 24;
                /// <summary>tele点行（アルコールチェック1－3以降の取得方法） </summary>
                public const int GATHER_VAI_TELETENKO_2 = 25;
                /// <summary>モバイル（アルコールチェック1－4以降の取得方法） </summary>
                public const int GATHER_VAI_MOBILE_3 = 26;

                /// <summary>アルコール濃度ゼロにおける測定 </summary>
                public const int GATHER_VAI_ALCZERO = 31;

                /// <summary>飲用者サンプルテスト測定（アルコールあり）</summary>
                public const int TEST_WITH_ALCOHOL = 41;
                /// <summary>飲用者サンプルテスト測定（アルコールなし）</summary>
                public const int TEST_WITHOUT_ALCOHOL = 42;
                /// <summary>測定なし</summary>
                public const int TEST_WITHOUT_MEASURE = 43;

                /// <summary>未測定 </summary>
                public const int MISOKUTEI = 51;
                /// <summary>未測定（メールを使って連絡する。）</summary>
                public const int MISOKUTEI_MAIL = 52;

                /// <summary>CC管理から受信（機内持込管理での使用を想定しています）</summary>
                public const int GATHER_VAI_TCP = 61;

                #region BldCore追加

                /// <summary>Bld測定（手動測定）</summary>
                public const int START_BY_NONMEAS_MANUAL = 71;
                /// <summary>Bld測定（予定測定）</summary>
                public const int START_BY_NONMEAS_LICENCE = 72;

                #endregion

                /// <summary>不明 </summary>
                public const int NOTYPE = 99;
            }

            /// <summary>Write*Access* 測定結果／終了</summary>
            public class Sokutei_endWay
            {
                /// <summary>測定せず </summary>
                public const int NO_MEASURE = 0;
                /// <summary>正常終了 </summary>
                public const int TERMINATE_NORMAL = 1;
                /// <summary>キャンセル終了 </summary>
                public const int TERMINATE_CANCEL = 2;
                /// <summary>不正/写真あり </summary>
                public const int ILLEGAL_WITH_PICTURE = 3;
                /// <summary>不正/写真なし </summary>
                public const int ILLEGAL_NOT_PICTURE = 4;
                /// <summary>測定異常（２９Ｙ超） </summary>
                public const int MEASUREMENT_ERROR = 5;
                /// <summary>誤吹 </summary>
                public const int OUT_OF_MEASUREMENT = 6;
                /// <summary>結果受信異常 </summary>
                public const int RESULT_RECV_ERROR = 7;
            }

            /// <summary>Write*Access* 測定結果／打刻区分</summary>
            public class Kinmu_Kubun
            {
                /// <summary>指定しない </summary>
                public const int NONE = 0;
                /// <summary>出勤 </summary>
                public const int ATTENDANCE = 1;
                /// <summary>退社 </summary>
                public const int CLOCKOUT = 2;
            }

            /// <summary>Write*Access* 測定結果／AD値</summary>
            public class Sokutei_Result
            {
                /// <summary>Default AD値 </summary>
                public const float DEFAULT = -1.0f;
                /// <summary>受信メール不正　カラム </summary>
                public const float RECVMAIL_COLMUN_ERROR = (float)9;
                /// <summary>受信メール不正 フォーマットエラー </summary>
                public const float RECVMAIL_FORMAT_ERROR = (float)11;
                /// <summary>アルコール未測定（体温のみ） </summary>
                public const float ALC_UNMEASURED = -2.0f;
            }

            /// <summary>Write*Access* 測定結果／測定状態</summary>
            public class AlcStatus
            {
                #region アルコール測定状態の定義

                /// <summary>デファルト状態 </summary>
                public const int DEFALT = 255;
                /// <summary>０：電源ＯＦＦ状態 </summary>
                public const int POWER_OFF = 0;

                /// <summary>１６（２０）：暖機状態（事前の差し込みで測定待機</summary>
                public const int WARMUP = 16;

                /// <summary>３２（２４）：アルコールセンサー接続待機 </summary>
                public const int WAIT = 32;
                /// <summary>３３：アルコールセンサー接続待機（押し掛け） </summary>
                public const int INPUT_KEY = 33;

                /// <summary>３４（３０）：アルコールセンサー接続待機（事前の差し込みで測定待機状態） </summary>
                public const int WAIT_ZANKI = 34;

                /// <summary>４８（４０）：測定状態（誤吹を出した時です） </summary>
                public const int SOKUTEI = 48;

                /// <summary>４９：吹込停止 </summary>
                public const int BLOW = 49;

                /// <summary>５０：測定状態（誤吹を出した時です） </summary>
                public const int MEASURE = 50;

                /// <summary>６４：エラー（アルコールセンサー抜け） </summary>
                public const int ERROR_RELEASE = 64;
                /// <summary>６５：エラー（アルコールセンサー抜け）  ※画面に状態を返さないイレギュラーも含める</summary>
                public const int ERROR_NOT_RELEASE = 65;

                #endregion
            }

            #endregion
        }
        #endregion

        #region 定数／結果クラス(血圧)

        /// <summary>
        /// アルコール測定用 測定結果クラスの定数格納クラス
        /// </summary>
        public class BldResultSection
        {
            /// <summary>
            /// The empty constructor holds no state. Blood-pressure method codes here are shorts
            /// from 101 to 999, while SokuteiResultSection.SokuteiWay uses 1 to 99, so a stored
            /// method code tells the two kinds of measurement apart only while the ranges stay
            /// separate. Manometer codes are grouped by hundreds, 100 and 101, 200 and 201, then
            /// 300, 400 and 500, with 0 meaning no device. BldResult keeps 900 and 999 as short
            /// error values for a bad received mail.
            /// </summary>
            public BldResultSection()
            {
            }

            //--- 現在の血圧計の状態
            public static int CurrentBldStatus = BldStatus.STS_NOT_READY;

            /// <summary>
            /// Message text for each blood-pressure status. The twelve keys are exactly the twelve
            /// BldStatus constants, 0 to 3 and 10 to 17; a duplicate key would make the collection
            /// initializer throw while the static fields are set up. The indexer throws
            /// KeyNotFoundException for any other code, while TryGetValue returns false. For
            /// example, CurrentBldStatus starts at STS_NOT_READY (0), so
            /// BldStatusList[CurrentBldStatus] gives the communication-preparing message until a
            /// new status is assigned. readonly fixes only the reference, so entries can still be
            /// added or changed at run time.
            /// </summary>
            public static readonly System.Collections.Generic.Dictionary<int, string>
                BldStatusList = new System.Collections.Generic.Dictionary<int, string>
            {
                {BldStatus.STS_NOT_READY, "血圧計との通信準備中です。"},
                {BldStatus.STS_WAIT, "血圧測定できます。"},
                {BldStatus.STS_READY_FOR_MEASURE, "血圧測定の開始を待っています。"},
                {BldStatus.STS_IN_MEASURING, "血圧測定中です。"},
                {BldStatus.STS_END, "血圧測定が正常に終了しました。"},
                {BldStatus.STS_END_ERROR, "血圧測定が異常終了しました。"},
                {BldStatus.STS_PORT_CONNECT_ERROR, "COMポート接続に失敗しました。"},
                {BldStatus.STS_CONNECTED_DIFFERENT_MANOMETER, "設定された血圧計ではありません。"},
                {BldStatus.STS_POWER_OFF_OR_NOT_CONNECTED, "電源OFFもしくは、血圧計が未接続です。"},
                {BldStatus.STS_CONNECT_ERROR, "血圧計と通信できません。"},
                {BldStatus.STS_IN_USE_ANOTHER, "血圧計が使用中です。"},
                {BldStatus.STS_INVALID_PACKET_RECEIVED_ERROR, "血圧器から不正パケットを受信しました。"}
            };

            /// <summary>
            /// 使用血圧計
            /// </summary>
            public class Manometer
            {
                /// <summary>未使用</summary>
                public const int NO_USE = 0;
                /// <summary>オムロン HBP-9020</summary>
                public const int HBP9020 = 100;
                /// <summary>オムロン HBP-9030</summary>
                public const int HBP9030 = 101;
                /// <summary>テルモ Ｕｄｅｘ Ｓｕｐｅｒ ＴＷＩＮ </summary>
                public const int UDEX_Super_Twin = 200;
                /// <summary>テルモ Ｕｄｅｘ ｉ</summary>
                public const int UDEX_i = 201;
                /// <summary>チノー TM-2657</summary>
                public const int TM_2657 = 300;
                /// <summary>オムロン BP900</summary>
                public const int BP900 = 400;
                /// <summary>光電 TM-2655</summary>
                public const int Senko_TM2655 = 500;
            }

            /// <summary>
            /// 測定方法
            /// </summary>
            public class SokuteiWay
            {
                /// <summary>手動</summary>
                public const short START_BY_MANUAL = 101;

                /// <summary>予定</summary>
                public const short START_BY_LICENCE = 102;

                /// <summary>入力（mail)</summary>
                public const short GATHER_VAI_MAIL = 111;

                /// <summary>入力(TCP/IP）</summary>
                public const short GATHER_VAI_TCP = 121;

                /// <summary>不明</summary>
                public const short NOTYPE = 999;
            }

            /// <summary>
            /// 血圧ステータス
            /// </summary>
            public class BldStatus
            {
                /// <summary>アプリ起動初期状態 </summary>
                public const int STS_NOT_READY = 0;
                /// <summary>血圧可能</summary>
                public const int STS_WAIT = 1;
                /// <summary>血圧開始待ち</summary>
                public const int STS_READY_FOR_MEASURE = 2;
                /// <summary>血圧測定中</summary>
                public const int STS_IN_MEASURING = 3;
                /// <summary>血圧正常終了</summary>
                public const int STS_END = 10;
                /// <summary>血圧異常終了</summary>
                public const int STS_END_ERROR = 11;
                /// <summary>COMポート接続失敗</summary>
                public const int STS_PORT_CONNECT_ERROR = 12;
                /// <summary>異なる血圧計が接続されています</summary>
                public const int STS_CONNECTED_DIFFERENT_MANOMETER = 13;
                /// <summary>電源OFFもしくは、未接続</summary>
                public const int STS_POWER_OFF_OR_NOT_CONNECTED = 14;
                /// <summary>通信エラー</summary>
                public const int STS_CONNECT_ERROR = 15;
                /// <summary>ほかの人が使用中</summary>
                public const int STS_IN_USE_ANOTHER = 16;
                /// <summary>不正なパケットを検出</summary>
                public const int STS_INVALID_PACKET_RECEIVED_ERROR = 17;
            }

            /// <summary>
            /// 測定結果
            /// </summary>
            public class BldResult
            {
                /// <summary>受信メール不正 カラム</summary>
                public const short RECVMAIL_COLMUN_ERROR = (short)900;
                /// <summary>受信メール不正 フォーマットエラー</summary>
                public const short RECVMAIL_FORMAT_ERROR = (short)999;
            }

            /// <summary>
            /// The codes run from 0 to 3 with no gaps. 0 is also the default value of an int, so an
            /// int field that was never assigned reads as ReferenceChart.
            /// </summary>
            public class BldChartType
            {
                /// <summary>基準値描画タイプ</summary>
                public const int ReferenceChart = 0;
                /// <summary>ドーナッツ描画タイプ</summary>
                public const int DoughnutChart = 1;
                /// <summary>折線描画タイプ</summary>
                public const int LineChart = 2;
                /// <summary>状態描画</summary>
                public const int PointChart = 3;
            }
        }
        #endregion

        #region 定数／点呼関連

        /// <summary>
        /// 点呼共通定義
        /// </summary>
        public class TenkoSection
        {
            /// <summary>
            /// The empty constructor holds no state. TenkoWay uses 0 for no tenko, so an int field
            /// that was never assigned reads as tenko not needed. The SokuteiWay nested here orders
            /// measurement and tenko with codes 1 and 2. It shares both its class name and the
            /// value 1 with the other two SokuteiWay classes, so references must name the enclosing
            /// section to reach the right set.
            /// </summary>
            public TenkoSection()
            {
            }
            /// <summary>
            /// 点呼方式
            /// </summary>
            public class TenkoWay
            {
                /// <summary>点呼不要</summary>
                public const int NO_USE_TENKO = 0;
                /// <summary>対面点呼/遠隔点呼併用</summary>
                public const int USE_BOTH_TENKO = 1;
                /// <summary>対面点呼のみ</summary>
                public const int USE_ONLY_TAIMEN_TENKO = 2;
                /// <summary>遠隔点呼のみ</summary>
                public const int USE_ONLY_IT_TENKO = 3;
            }

            /// <summary>
            /// 測定方法
            /// </summary>
            public class SokuteiWay
            {
                //------------------------------------ 測定方法
                /// <summary>測定 → 点呼</summary>
                public const int SOKUTEI_BEFORE_TENKO = 1;
                /// <summary>点呼 → 測定</summary>
                public const int SOKUTEI_WHILE_TENKO = 2;
            }

        }

        #endregion

        #region 共通定数／バージョン

        /// <summary>
        /// 共通定義
        /// </summary>
        public class CommonSection
        {
            #region 定数

            //--- アルコールチェッカーレコーダーのバージョンを定義しています。
            //--- STS-6800_SOFTWARE_VER , WT-1000_SOFTWARE_VER ソフトウェア更新時のみ使用して下さい。
            //--- 変更前のコードに変更すると
            //---   STS-6800 , WT-1000　　　では今までどおりの動作
            //---   STS-6800_SOFTWARE_VER , WT-1000_SOFTWARE_VER取り扱いロジック変更時に動作仕様しますが、
            //---  　						  File.add_header_description に新コードを追加することで変更する予定

            /// <summary>アルコール連携PF バージョン </summary>
            public const string ALC_APP_VERSION = "3.07.000.000";

            /// <summary>アルコール通信PF バージョン </summary>
            public const string ALC_COMM_VERSION = "200";

            /// <summary>遠隔点呼通信PF バージョン </summary>
            public const string TENKO_COMM_VERSION = "101";

            /// <summary>TCP/IP通信PF バージョン </summary>
            public const string TCP_COMM_VERSION = "0300";

            /// <summary>
            /// An integer kept beside the string TCP_COMM_VERSION. The two are separate literals,
            /// so changing one leaves the other as it was. Below, MIN_DATE and MAX_DATE are static
            /// fields without readonly, so any code can reassign them for the whole process.
            /// MAX_DATE stops at whole seconds, so it is slightly earlier than DateTime.MaxValue,
            /// and a comparison against one does not give the same result as against the other.
            /// </summary>
            public const int TCP_COMM_MAJOR_VERSION = 3;

            /// <summary>指定なしプラットフォームバージョン</summary>
            public const int DEFAULT_PLATFORM_VERSION = -1;

            #endregion
            /// <summary> 最小日付管理に仕様する値 </summary>
            public static System.DateTime MIN_DATE = new System.DateTime(1901, 1, 1);
            /// <summary> 最大日付管理に使用する値 </summary>
            public static System.DateTime MAX_DATE = new System.DateTime(9999, 12, 31, 23, 59, 59);
        }
        #endregion

        #region 共通定数／データベース

        /// <summary>
        /// データベース定義
        /// </summary>
        public class DataBaseSection
        {
            /// <summary>
            /// The empty constructor holds no state. File-name constants below are joined at
            /// compile time from a leading backslash, a table title and a suffix. For example,
            /// DB_MAST1_MAIN is "\" + "membermaster" + "_main", giving \membermaster_main with no
            /// folder and no extension; the extension strings are separate constants. Each database
            /// also has its own journal name and mutex name, and the four mutex names AlcRecMST1,
            /// AlcRecMST2, AlcRecTBL1 and SyncTBL all differ. DB_VERSION_LATEST_DATA_1 is 5 while
            /// the other three version numbers are 4, and each is set on its own.
            /// </summary>
            public DataBaseSection()
            {
            }
            #region バージョン

            //--- バージョン


            #region 最新バージョン（マスター１：会員情報）

            /// <summary>
            /// 最新バージョン（マスター１：会員情報）
            /// </summary>
            public const int DB_VERSION_LATEST_MASTER_1 = 4;
            
            #endregion

            #region 最新バージョン（マスター２：ユーザ情報）

            /// <summary>
            /// 最新バージョン（マスター２：ユーザ情報）
            /// </summary>
            public const int DB_VERSION_LATEST_MASTER_2 = 4;
            #endregion

            #region 最新バージョン（データ１）

            /// <summary>最新バージョン（データ１：測定結果情報）</summary>
            public const int DB_VERSION_LATEST_DATA_1 = 5;
            #endregion

            #region 最新バージョン
            /// <summary>
            /// 最新バージョン
            /// </summary>
            public const int DB_VERSION_LATEST = 4;
            #endregion

            #endregion

            #region DB接続パスワード
            /// <summary>DBパスワード </summary>
            public const string DB_PASSWORD = "PLACEHOLDER_DB_PASSWORD";

            /// <summary>JETログファイルパスワード</summary>
            public const string JOURNAL_PASSWORD = @"PLACEHOLDER_JOURNAL_PASSWORD";

            /// <summary>JETログファイルのエンコード</summary>
            public const string JOURNAL_ENCODING = @"shift_jis";
            #endregion

            #region 共通／タブ数

            /// <summary>SQLite ファイル拡張子</summary>
            public const string SQLITE_FILE_EXTENSION = @".accdb";

            /// <summary>ACCESS ACCDB ファイル拡張子</summary>
            public const string ACCESS_ACCDB_FILE_EXTENSION = @".tdb";

            /// <summary>ACCESS MDB ファイル拡張子</summary>
            public const string ACCESS_MDB_FILE_EXTENSION = @".000";

            /// <summary>ACCESS MDE ファイル拡張子</summary>
            public const string ACCESS_MDB_FILE_EXTENSION_OLD = @".rdb";


            /// <summary>テンポラリーファイル拡張子</summary>
            public const string TEMP_FILE_EXTENSION = @".tmp";

            /// <summary>メインDBファイル接尾子</summary>
            public const string DB_SUFFIX_MAIN = @"_main";

            /// <summary>サブファイル接尾子</summary>
            public const string DB_SUFFIX_SUB = @"_sub";

            /// <summary>バックファイル接尾子</summary>
            public const string DB_SUFFIX_BACK = @"_back";

            /// <summary>ワークファイル接尾子</summary>
            public const string DB_SUFFIX_WORK = @"_work";
            #endregion

            #region 定数／データベース／マスター１
            //--- マスター１ 共通
            /// <summary>マスター１</summary>
            public const string DB_MAST1 = "Master1";
            /// <summary>マスター１ 内部テーブル名称</summary>
            public const string DB_MAST1_TITLE = @"membermaster";
            /// <summary>マスター１ ファイル名称（絶対パスで記載） メイン</summary>
            public const string DB_MAST1_MAIN = @"\" + DB_MAST1_TITLE + DB_SUFFIX_MAIN;
            /// <summary>マスター１ ファイル名称（絶対パスで記載） サブ</summary>
            public const string DB_MAST1_SUB = @"\" + DB_MAST1_TITLE + DB_SUFFIX_SUB;
            /// <summary>マスター１ ファイル名称（絶対パスで記載） ファイルバックアップ</summary>
            public const string DB_MAST1_BACKUP = @"\" + DB_MAST1_TITLE + DB_SUFFIX_BACK;
            /// <summary>マスター１ ファイル名称（絶対パスで記載） 作業用</summary>
            public const string DB_MAST1_WORK = @"\" + DB_MAST1_TITLE + DB_SUFFIX_WORK;

            /// <summary>マスター１ ジャーナルファイル名称</summary>
            public const string JOURNAL_MAST1 = @"\" + @"Master.jnl";

            /// <summary>マスター１ ミューテックス名称</summary>
            public const string MUTEX_MAST1 = @"AlcRecMST1";

            #endregion

            #region 定数／データベース／マスター２
            //--- マスター２ 共通
            /// <summary>マスター２</summary>
            public const string DB_MAST2 = "Master2";
            /// <summary>マスター２ 内部テーブル名称</summary>
            public const string DB_MAST2_TITLE = @"emailmaster";
            /// <summary>マスター２ ファイル名称（絶対パスで記載） メイン</summary>
            public const string DB_MAST2_MAIN = @"\" + DB_MAST2_TITLE + DB_SUFFIX_MAIN;
            /// <summary>マスター２ ファイル名称（絶対パスで記載） サブ</summary>
            public const string DB_MAST2_SUB = @"\" + DB_MAST2_TITLE + DB_SUFFIX_SUB;
            /// <summary>マスター２ ファイル名称（絶対パスで記載） ファイルバックアップ</summary>
            public const string DB_MAST2_BACKUP = @"\" + DB_MAST2_TITLE + DB_SUFFIX_BACK;
            /// <summary>マスター２ ファイル名称（絶対パスで記載） 作業用</summary>
            public const string DB_MAST2_WORK = @"\" + DB_MAST2_TITLE + DB_SUFFIX_WORK;
            /// <summary>マスター２ ジャーナルファイル名称</summary>
            public const string JOURNAL_MAST2 = @"\" + @"Mail.jnl";

            /// <summary>マスター２ ミューテックス名称</summary>
            public const string MUTEX_MAST2 = @"AlcRecMST2";

            #endregion

            #region 定数／データベース／データ１
            //--- データ１ 共通
            /// <summary>データ１</summary>
            public const string DB_DATA1 = "Data1";
            /// <summary>データ１ 内部テーブル名称</summary>
            public const string DB_DATA1_TITLE = @"alctable";
            /// <summary>データ１ ファイル名称（絶対パスで記載） メイン</summary>
            public const string DB_DATA1_MAIN = @"\" + DB_DATA1_TITLE + DB_SUFFIX_MAIN;
            /// <summary>データ１ ファイル名称（絶対パスで記載） サブ</summary>
            public const string DB_DATA1_SUB = @"\" + DB_DATA1_TITLE + DB_SUFFIX_SUB;
            /// <summary>データ１ ファイル名称（絶対パスで記載） ファイルバックアップ</summary>
            public const string DB_DATA1_BACKUP = @"\" + DB_DATA1_TITLE + DB_SUFFIX_BACK;
            /// <summary>データ１ ファイル名称（絶対パスで記載） 作業用</summary>
            public const string DB_DATA1_WORK = @"\" + DB_DATA1_TITLE + DB_SUFFIX_WORK;
            /// <summary>データ１ ジャーナルファイル名称</summary>
            public const string JOURNAL_DATA1 = @"\" + @"Measure.jnl";

            /// <summary>データ１ ミューテックス名称</summary>
            public const string MUTEX_DATA1 = @"AlcRecTBL1";

            #endregion

            #region 定数／クラウド同期DB
            //--- データ１ 共通
            /// <summary>クラウド同期DB</summary>
            public const string DB_SYNC = "Sync";
            /// <summary>クラウド同期DB ファイル名称（絶対パスで記載）</summary>
            public const string DB_SYNC_CLOUD = @"\" + "cloudsync";

            /// <summary>クラウド同期DB ミューテックス名称</summary>
            public const string MUTEX_SYNC = @"SyncTBL";

            #endregion

            #region DB導通確認を行うSQLエラー

            /// <summary>
            /// Codes 1 to 7 name the kind of SQL statement, in the region for database
            /// connection-check errors. The values are all distinct, so a switch over them can tell
            /// every kind apart. SELECT is 1.
            /// </summary>
            public const int DB_SQL_SELECT = 1;
            /// <summary>
            /// An ordinary insert, code 2. It is kept apart from DB_SQL_INSERT_WORK (5), so a test
            /// for 2 does not match the work variant.
            /// </summary>
            public const int DB_SQL_INSERT = 2;
            /// <summary>
            /// Code 3, for an UPDATE statement.
            /// </summary>
            public const int DB_SQL_UPDATE = 3;
            /// <summary>
            /// Code 4, for a DELETE statement.
            /// </summary>
            public const int DB_SQL_DELETE = 4;
            /// <summary>
            /// Its own code, 5, rather than a variant of DB_SQL_INSERT, so callers comparing
            /// against DB_SQL_INSERT do not match it.
            /// </summary>
            public const int DB_SQL_INSERT_WORK = 5;
            /// <summary>
            /// Code 6, for a schema-changing ALTER statement. DB_SQL_UPSERT follows as 7, the
            /// highest value in this set.
            /// </summary>
            public const int DB_SQL_ALTER = 6;
            /// <summary>UPSERT SQLエラー</summary>
            public const int DB_SQL_UPSERT = 7;

            #endregion

            #region 定数／データベースプロセス

            #region データベース保守（定期メンテナンス）

            /// <summary>データベースプロセス  メイン</summary>
            public const int DB_TYPE_MAIN = 1;
            /// <summary>データベースプロセス  サブ</summary>
            public const int DB_TYPE_SUB = 2;
            /// <summary>データベースプロセス  バックアップ</summary>
            public const int DB_TYPE_BACKUP = 3;
            /// <summary>データベースプロセス  ワーク</summary>
            public const int DB_TYPE_WORK = 4;

            /// <summary>データ修復プロセス  バックアップ</summary>
            public const int DB_PROCESS_RESTORE_BACKUP = 1;
            /// <summary>データ修復プロセス  修復のみ</summary>
            public const int DB_PROCESS_RESTORE_ONLY = 2;
            /// <summary>データ修復プロセス  バックアップのみ</summary>
            public const int DB_PROCESS_BACKUP_ONLY = 3;
            #endregion

            #endregion

            #region データベースプロセス／メンテナンス／保守
            /// <summary>データベースプロセス  保守  履歴 + 圧縮 + 修復</summary>
            public const int DB_PROCESS_HISTORIC_COMPACT = 1;
            /// <summary>データベースプロセス  保守  履歴作成</summary>
            public const int DB_PROCESS_HISTORIC_ONLY = 2;
            /// <summary>データベースプロセス  保守  圧縮 + 修復</summary>
            public const int DB_PROCESS_COMPACT_ONLY = 3;
            #endregion

            #region データベースプロセス／データ取得／モード
            /// <summary>データベースプロセス  データ取得  全件取得</summary>
            public const int DB_SELECT_MODE_ALL = 1;
            /// <summary>データベースプロセス  データ取得  有効のみ取得</summary>
            public const int DB_SELECT_MODE_ACTIVE = 2;
            #endregion

            #region データベースプロセス／データ取得／ソート順
            /// <summary>データベースプロセス  データ取得  ソート順  会員コード（ASC）</summary>
            public const int DB_SORT_MODE_MEMBER_ID = 1;
            /// <summary>データベースプロセス  データ取得  ソート順  免許期限（ASC）</summary>
            public const int DB_SORT_MODE_LIC_LIMDATE = 2;
            #endregion

            #region DB使用エンジン

            /// <summary>DB使用エンジン  マスター１</summary>
            public const TDUtil.DB.DBCommon.DBEngineType _DB_ENGINE_MASTER1 = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB;

            /// <summary>DB使用エンジン  マスター２</summary>
            public const TDUtil.DB.DBCommon.DBEngineType _DB_ENGINE_MASTER2 = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_ACCESS_ACCDB;

            /// <summary>DB使用エンジン  データ１（SQLite）</summary>
            public const TDUtil.DB.DBCommon.DBEngineType _DB_ENGINE_DATA1 = TDUtil.DB.DBCommon.DBEngineType.DB_ENGINE_SQLITE;

            /// <summary>データベースバージョン文言</summary>
            public const string _ALC_REC_VERSION = "3.10.001.007";
            
            #endregion

        }
        #endregion

        #region 定数／画面／監視系パネル

        /// <summary>
        /// 監視系パネルで利用する定数や固定値の定義
        /// </summary>
        public class MonitorSection
        {
            #region "直前の測定結果の表示方式"
            /// <summary>
            /// ビデオ録画状態、１件ずつ表示
            /// </summary>
            public const int ALC_RESULT_LISTCD_EACH = 1;

            /// <summary>
            /// ビデオ録画状態、１週間分表示
            /// </summary>
            public const int ALC_RESULT_LISTCD_WEEK = 2;

            /// <summary>
            /// 勤怠情報（出退勤）表示
            /// </summary>
            public const int ALC_RESULT_LISTCD_ATTENDANCE_LEAVING = 3;
            #endregion
        }
        #endregion

        #region 定数／フォーマット

        /// <summary>
        /// 各形式の文字列フォーマット文字列を定数化
        /// DateTime型に対するフォーマット文字列は
        /// MSDNで参照できます
        /// http://msdn.microsoft.com/ja-jp/library/8kb3ddd4(v=vs.110).aspx
        /// </summary>
        public class FormatSection
        {
            #region "定数"

            /// <summary>
            /// 日時フォーマット
            /// </summary>
            public const string DATETIME_STANDARD = @"yyyy/MM/dd HH:mm:ss";
            /// <summary>
            /// 日付フォーマット
            /// </summary>
            public const string DATE_STANDARD = @"yyyy/MM/dd";
            /// <summary>
            /// 日付フォーマット（西暦年を2桁にして表示）
            /// </summary>
            public const string DATE_YYMMDD = @"yy/MM/dd";
            /// <summary>
            /// 日付フォーマット（ハイフン抜き）
            /// </summary>
            public const string DATE_NO_SEPARATOR = @"yyyyMMdd";
            /// <summary>
            /// 日付フォーマット（ハイフン抜き：曜日付き）
            /// </summary>
            public const string DATE_SEPARATOR_APPEND_YOBI = @"yyyy/MM/dd (ddd)";
            /// <summary>
            /// 日付フォーマット（区切り無し：曜日付き）
            /// </summary>
            public const string MONTH_DAY_SEPARATOR_APPEND_YOBI = @"MM/dd (ddd)";
            /// <summary>
            /// 日時フォーマット(StringClassにて登録)
            /// </summary>
            public const string CULTURE_DATETIME = @"yyyy/MM/dd HH:mm:ss";
            /// <summary>
            /// 日付フォーマット(StringClassにて登録)
            /// </summary>
            public const string CULTURE_DATE = @"yyyy/MM/dd";
            /// <summary>
            /// 日付フォーマット（西暦年を2桁にして表示）(StringClassにて登録)
            /// </summary>
            public const string CULTURE_YYMMDD = @"yy/MM/dd";
            /// <summary>
            /// 日付フォーマット（ハイフン抜き）(StringClassにて登録)
            /// </summary>
            public const string CULTURE_DATE_NO_SEPARATOR = @"yyyyMMdd";
            /// <summary>
            /// 日付フォーマット（ハイフン抜き）(StringClassにて登録)
            /// </summary>
            public const string CULTURE_DATE_SEPARATOR_APPEND_YOBI = @"yyyy/MM/dd (ddd)";
            /// <summary>
            /// 日付フォーマット（区切り無し：曜日付き）(StringClassにて登録)
            /// </summary>
            public const string CULTURE_MONTH_DAY_SEPARATOR_APPEND_YOBI = @"MM/dd (ddd)";

            /// <summary>
            /// 日付フォーマット（区切り無し：曜日付き）(StringClassにて登録)
            /// </summary>
            public const string CULTURE_MONTH_DAY_SEPARATOR_APPEND_HH_MM = @"MM/dd HH:mm";

            /// <summary>
            /// 日付フォーマット（曜日無し）
            /// </summary>
            public const string CULTURE_DATE_SEPARATOR_NO_YOBI = @"MM/dd";

            /// <summary>
            /// 時刻フォーマット
            /// </summary>
            public const string TIME_STANDARD = @"HH:mm:ss";
            /// <summary>
            /// ハイフン・コロン抜き時間フォーマット
            /// </summary>
            public const string TIME_NO_CORON = @"HHmmss";
            /// <summary>
            /// 時：分：秒、全部分角スペースフォーマット
            /// </summary>
            public const string TIME_HALF_SPACE = @"HH : mm : ss";

            /// <summary>
            /// アルコール測定値の差分表示
            /// </summary>
            public const string ALC_VALUE_STANDARD = @"0.000";
            /// <summary>
            /// アルコール測定値（呼気0.15以下）周辺式向け
            /// </summary>
            public const string ALC_VALUE_R126 = @"0.00";

            /// <summary>
            /// 和暦変換
            /// </summary>
            public const string AD_CONVERT_FORMAT = @"ggyy年M月d日";

            /// <summary>
            /// 日本語情報ロケールID
            /// </summary>
            public const string JAPANESE_LOCALE_ID = @"ja-JP";
            #endregion
        }
        #endregion

        #region 定数／カラー

        /// <summary>
        /// 色（GoogleのMaterialDesign準拠）
        /// </summary>
        public class ColorSection
        {

            #region "定数"
            /// <summary>
            /// Each color below is a read-only static property that calls Color.FromArgb with three
            /// arguments, which read as red, green and blue, with alpha fixed at 255 (opaque).
            /// Every get builds a new Color value, and Color is a struct, so callers get a copy and
            /// cannot change the shared definition. This one is red 255, green 231, blue 234.
            /// </summary>
            public static System.Drawing.Color RED_60
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xE7, 0xEA); }
            }
            /// <summary>
            /// Components 255, 211, 214. The number in a name is only part of the identifier;
            /// nothing in the code derives a component from it.
            /// </summary>
            public static System.Drawing.Color RED_70
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xD3, 0xD6); }
            }
            /// <summary>
            /// Components 255, 205, 210.
            /// </summary>
            public static System.Drawing.Color RED_100
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xCD, 0xD2); }
            }
            public static System.Drawing.Color RED_120
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xBB, 0xBB); }
            }
            public static System.Drawing.Color RED_150
            {
                // With three arguments, the first is red, not alpha, so 0xF2 here is a red level
                // of 242, and the color stays fully opaque.
                get { return System.Drawing.Color.FromArgb(0xF2, 0xAF, 0xAF); }
            }
            public static System.Drawing.Color RED_250
            {
                get { return System.Drawing.Color.FromArgb(0xED, 0x8B, 0x8B); }
            }
            public static System.Drawing.Color RED_500
            {
                // Lowercase hex digits give the same values as uppercase ones: red 244, green 67,
                // blue 54.
                get { return System.Drawing.Color.FromArgb(0xf4, 0x43, 0x36); }
            }
            public static System.Drawing.Color RED_510
            {
                get { return System.Drawing.Color.FromArgb(0xE1, 0x3E, 0x19); }
            }
            /// <summary>
            /// Components 183, 28, 28, the lowest component sum among the RED_ entries.
            /// </summary>
            public static System.Drawing.Color RED_900
            {
                get { return System.Drawing.Color.FromArgb(0xb7, 0x1c, 0x1c); }
            }
            /// <summary>
            /// Declared after RED_900, so the order of declarations does not follow the numbers in
            /// the names.
            /// </summary>
            public static System.Drawing.Color RED_600
            {
                get { return System.Drawing.Color.FromArgb(0xE5, 0x39, 0x35); }
            }
            public static System.Drawing.Color RED_700
            {
                get { return System.Drawing.Color.FromArgb(0xdd, 0x4a, 0x4a); }
            }
            /// <summary>
            /// Components 239, 154, 154; green and blue are equal.
            /// </summary>
            public static System.Drawing.Color RED_200
            {
                get { return System.Drawing.Color.FromArgb(0xef, 0x9a, 0x9a); }
            }
            public static System.Drawing.Color RED_300
            {
                get { return System.Drawing.Color.FromArgb(0xe5, 0x73, 0x73); }
            }
            /// <summary>
            /// Components 255, 209, 205. This is close to RED_100 (255, 205, 210) but not equal to
            /// it, so swapping one for the other changes the drawn pixels.
            /// </summary>
            public static System.Drawing.Color RED_EX100
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xD1, 0xCD); }
            }
            public static System.Drawing.Color RED_EX150
            {
                get { return System.Drawing.Color.FromArgb(0xF2, 0xB7, 0xAF); }
            }
            public static System.Drawing.Color RED_EX525
            {
                // Blue is zero here: red 222, green 37, blue 0.
                get { return System.Drawing.Color.FromArgb(0xDE, 0x25, 0x00); }
            }
            public static System.Drawing.Color RED_EX500
            {
                get { return System.Drawing.Color.FromArgb(0xD6, 0x3A, 0x2E); }
            }
            /// <summary>
            /// Components 247, 135, 135, a separate name from RED_250 (237, 139, 139).
            /// </summary>
            public static System.Drawing.Color RED_B250
            {
                get { return System.Drawing.Color.FromArgb(0xF7, 0x87, 0x87); }
            }
            /// <summary>
            /// The RedBrown_ and RedGray_ groups use mixed-case names, unlike the upper-case groups
            /// around them. Green and blue are equal in every RedBrown_ entry; this one is 189,
            /// 113, 113.
            /// </summary>
            public static System.Drawing.Color RedBrown_200
            {
                get { return System.Drawing.Color.FromArgb(0xBD, 0x71, 0x71); }
            }
            public static System.Drawing.Color RedBrown_300
            {
                get { return System.Drawing.Color.FromArgb(0xB4, 0x5C, 0x5C); }
            }
            public static System.Drawing.Color RedBrown_400
            {
                get { return System.Drawing.Color.FromArgb(0xAA, 0x51, 0x51); }
            }
            public static System.Drawing.Color RedBrown_500
            {
                get { return System.Drawing.Color.FromArgb(0xA0, 0x4c, 0x4c); }
            }
            /// <summary>
            /// Components 251, 237, 237. Every RedGray_ entry has equal green and blue, so each
            /// differs from a neutral gray only in its red component.
            /// </summary>
            public static System.Drawing.Color RedGray_50
            {
                get { return System.Drawing.Color.FromArgb(0xFB, 0xED, 0xED); }
            }
            public static System.Drawing.Color RedGray_100
            {
                get { return System.Drawing.Color.FromArgb(0xF0, 0xE9, 0xE9); }
            }
            public static System.Drawing.Color RedGray_200
            {
                get { return System.Drawing.Color.FromArgb(0xED, 0xDD, 0xDD); }
            }
            public static System.Drawing.Color RedGray_300
            {
                get { return System.Drawing.Color.FromArgb(0xDF, 0xC7, 0xC7); }
            }
            public static System.Drawing.Color RedGray_400
            {
                get { return System.Drawing.Color.FromArgb(0xD0, 0xB4, 0xB4); }
            }
            public static System.Drawing.Color RedGray_500
            {
                get { return System.Drawing.Color.FromArgb(0xCD, 0xA6, 0xA6); }
            }
            /// <summary>
            /// Components 189, 130, 130, the lowest values among the RedGray_ entries.
            /// </summary>
            public static System.Drawing.Color RedGray_700
            {
                get { return System.Drawing.Color.FromArgb(0xBD, 0x82, 0x82); }
            }
            /// <summary>
            /// Components 248, 226, 216, a pale color with red highest and blue lowest.
            /// </summary>
            public static System.Drawing.Color DEEP_ORANGE_60
            {
                get { return System.Drawing.Color.FromArgb(0xF8, 0xE2, 0xD8); }
            }
            public static System.Drawing.Color DEEP_ORANGE_75
            {
                get { return System.Drawing.Color.FromArgb(0xFD, 0xD6, 0xC8); }
            }
            public static System.Drawing.Color ORANGE_100
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xE0, 0xB2); }
            }
            public static System.Drawing.Color ORANGE_200
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xCC, 0x80); }
            }
            public static System.Drawing.Color ORANGE_250
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xC0, 0x5F); }
            }
            public static System.Drawing.Color ORANGE_300
            {
                get { return System.Drawing.Color.FromArgb(0xff, 0xb7, 0x4d); }
            }
            public static System.Drawing.Color ORANGE_400
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xA7, 0x26); }
            }
            /// <summary>
            /// Blue is zero here: red 245, green 124, blue 0.
            /// </summary>
            public static System.Drawing.Color ORANGE_700
            {
                get { return System.Drawing.Color.FromArgb(0xF5, 0x7C, 0x00); }
            }
            /// <summary>
            /// Components 255, 145, 0; blue is zero as in ORANGE_700.
            /// </summary>
            public static System.Drawing.Color ORANGE_A400
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0x91, 0x00); }
            }
            public static System.Drawing.Color ORANGE_A200
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xAB, 0x40); }
            }
            public static System.Drawing.Color ORANGE_A100
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xD1, 0x80); }
            }
            /// <summary>
            /// Components 227, 200, 183. The name puts B before the number, a separate identifier
            /// from any DEEP_ORANGE_ name without it.
            /// </summary>
            public static System.Drawing.Color DEEP_ORANGE_B200
            {
                get { return System.Drawing.Color.FromArgb(0xE3, 0xC8, 0xB7); }
            }
            /// <summary>
            /// Components 248, 187, 208; every PINK_ entry has red above green and blue above
            /// green.
            /// </summary>
            public static System.Drawing.Color PINK_100
            {
                get { return System.Drawing.Color.FromArgb(0xF8, 0xBB, 0xD0); }
            }
            public static System.Drawing.Color PINK_EX100
            {
                get { return System.Drawing.Color.FromArgb(0xF6, 0xAC, 0xC5); }
            }
            public static System.Drawing.Color PINK_150
            {
                get { return System.Drawing.Color.FromArgb(0xF6, 0xA4, 0xBE); }
            }
            public static System.Drawing.Color PINK_EX150
            {
                get { return System.Drawing.Color.FromArgb(0xF4, 0x94, 0xB2); }
            }
            public static System.Drawing.Color PINK_200
            {
                get { return System.Drawing.Color.FromArgb(0xF4, 0x8F, 0xB1); }
            }
            /// <summary>
            /// Components 242, 124, 154, the lowest green among the PINK_ entries.
            /// </summary>
            public static System.Drawing.Color PINK_EX200
            {
                get { return System.Drawing.Color.FromArgb(0xF2, 0x7C, 0x9A); }
            }
            public static System.Drawing.Color AMBER_50
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xF8, 0xE1); }
            }
            public static System.Drawing.Color AMBER_60
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xF4, 0xD5); }
            }
            /// <summary>
            /// Components 255, 193, 7.
            /// </summary>
            public static System.Drawing.Color AMBER_500
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xC1, 0x07); }
            }
            public static System.Drawing.Color AMBER_600
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xB3, 0x00); }
            }
            public static System.Drawing.Color AMBER_EX100
            {
                get { return System.Drawing.Color.FromArgb(0xF0, 0xEA, 0xD4); }
            }
            /// <summary>
            /// The leading zero in 075 is part of the identifier and must be written with it.
            /// Components 200, 232, 252.
            /// </summary>
            public static System.Drawing.Color BLUE_075
            {
                get { return System.Drawing.Color.FromArgb(0xC8, 0xE8, 0xFC); }
            }
            public static System.Drawing.Color BLUE_EX075
            {
                get { return System.Drawing.Color.FromArgb(0xA0, 0xD8, 0xFA); }
            }
            public static System.Drawing.Color BLUE_200
            {
                get { return System.Drawing.Color.FromArgb(0x90, 0xCA, 0xF9); }
            }
            public static System.Drawing.Color BLUE_300
            {
                get { return System.Drawing.Color.FromArgb(0x64, 0xB5, 0xF6); }
            }
            public static System.Drawing.Color BLUE_EX300
            {
                get { return System.Drawing.Color.FromArgb(0x3A, 0xA0, 0xF4); }
            }
            public static System.Drawing.Color BLUE_400
            {
                get { return System.Drawing.Color.FromArgb(0x42, 0xa5, 0xf5); }
            }
            public static System.Drawing.Color BLUE_600
            {
                get { return System.Drawing.Color.FromArgb(0x1e, 0x88, 0xe5); }
            }
            public static System.Drawing.Color BLUE_800
            {
                get { return System.Drawing.Color.FromArgb(0x15, 0x65, 0xc0); }
            }
            public static System.Drawing.Color BLUE_EX200
            {
                get { return System.Drawing.Color.FromArgb(0x8F, 0xAF, 0xD5); }
            }
            /// <summary>
            /// 0x3 is a one-digit hex literal for a red level of 3; the result is 3, 155, 229.
            /// </summary>
            public static System.Drawing.Color LIGHT_BLUE_600
            {
                get { return System.Drawing.Color.FromArgb(0x3, 0x9b, 0xe5); }
            }
            public static System.Drawing.Color INDIGO_100
            {
                get { return System.Drawing.Color.FromArgb(0xc5, 0xca, 0xe9); }
            }
            /// <summary>
            /// Every CYAN_ entry has red 0, and only green and blue vary; this one is 0, 172, 193.
            /// </summary>
            public static System.Drawing.Color CYAN_600
            {
                get { return System.Drawing.Color.FromArgb(0x00, 0xac, 0xc1); }
            }
            public static System.Drawing.Color CYAN_700
            {
                get { return System.Drawing.Color.FromArgb(0x00, 0x97, 0xa7); }
            }
            public static System.Drawing.Color CYAN_800
            {
                get { return System.Drawing.Color.FromArgb(0x00, 0x83, 0x8f); }
            }
            public static System.Drawing.Color TEAL_300
            {
                get { return System.Drawing.Color.FromArgb(0x4d, 0xb6, 0xac); }
            }
            /// <summary>
            /// Components 220, 237, 200; green is highest, as in every LIGHT_GREEN_ entry.
            /// </summary>
            public static System.Drawing.Color LIGHT_GREEN_100
            {
                get { return System.Drawing.Color.FromArgb(0xdc, 0xed, 0xc8); }
            }
            public static System.Drawing.Color LIGHT_GREEN_EX500
            {
                get { return System.Drawing.Color.FromArgb(0x81, 0xDC, 0x5F); }
            }
            /// <summary>
            /// Components 150, 255, 110, with green at its highest level.
            /// </summary>
            public static System.Drawing.Color LIGHT_GREEN_EX300
            {
                get { return System.Drawing.Color.FromArgb(0x96, 0xFF, 0x6E); }
            }
            public static System.Drawing.Color LIGHT_GREEN_B100
            {
                get { return System.Drawing.Color.FromArgb(0xD6, 0xF8, 0xAF); }
            }
            /// <summary>
            /// Components 232, 245, 233.
            /// </summary>
            public static System.Drawing.Color GREEN_50
            {
                get { return System.Drawing.Color.FromArgb(0xe8, 0xf5, 0xe9); }
            }
            public static System.Drawing.Color GREEN_75
            {
                get { return System.Drawing.Color.FromArgb(0xD7, 0xED, 0xD8); }
            }
            public static System.Drawing.Color GREEN_100
            {
                get { return System.Drawing.Color.FromArgb(0xc8, 0xe6, 0xc9); }
            }
            public static System.Drawing.Color GREEN_200
            {
                get { return System.Drawing.Color.FromArgb(0xc5, 0xe1, 0xa5); }
            }
            public static System.Drawing.Color GREEN_A100
            {
                get { return System.Drawing.Color.FromArgb(0xB9, 0xF6, 0xCA); }
            }
            public static System.Drawing.Color GREEN_A200
            {
                get { return System.Drawing.Color.FromArgb(0xB2, 0xFF, 0x59); }
            }
            /// <summary>
            /// Components 91, 238, 13, the lowest red and blue in the GREEN_ group.
            /// </summary>
            public static System.Drawing.Color GREEN_A450
            {
                get { return System.Drawing.Color.FromArgb(0x5B, 0xEE, 0x0D); }
            }
            public static System.Drawing.Color GREEN_B100
            {
                get { return System.Drawing.Color.FromArgb(0xC3, 0xE9, 0xC8); }
            }
            /// <summary>
            /// Spelled without an underscore between LIGHT and GREEN, unlike the LIGHT_GREEN_
            /// entries above; both spellings are real identifiers.
            /// </summary>
            public static System.Drawing.Color LIGHTGREEN_A100
            {
                get { return System.Drawing.Color.FromArgb(0xCC, 0xFF, 0x90); }
            }
            /// <summary>
            /// Every GRAY_ entry has equal red, green and blue, so all are neutral grays; this one
            /// is 250 for each.
            /// </summary>
            public static System.Drawing.Color GRAY_50
            {
                get { return System.Drawing.Color.FromArgb(0xfa, 0xfa, 0xfa); }
            }
            public static System.Drawing.Color GRAY_100
            {
                get { return System.Drawing.Color.FromArgb(0xf5, 0xf5, 0xf5); }
            }
            public static System.Drawing.Color GRAY_200
            {
                get { return System.Drawing.Color.FromArgb(0xee, 0xee, 0xee); }
            }
            public static System.Drawing.Color GRAY_250
            {
                get { return System.Drawing.Color.FromArgb(0xE7, 0xE7, 0xE7); }
            }
            public static System.Drawing.Color GRAY_300
            {
                get { return System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0); }
            }
            /// <summary>
            /// 205 for each component, placed between GRAY_300 (224) and GRAY_400 (189).
            /// </summary>
            public static System.Drawing.Color GRAY_350
            {
                get { return System.Drawing.Color.FromArgb(0xCD, 0xCD, 0xCD); }
            }
            public static System.Drawing.Color GRAY_400
            {
                get { return System.Drawing.Color.FromArgb(0xbd, 0xbd, 0xbd); }
            }
            /// <summary>
            /// Blue is the highest component in every BLUE_GRAY_ entry; this one is 236, 239, 241.
            /// </summary>
            public static System.Drawing.Color BLUE_GRAY_50
            {
                get { return System.Drawing.Color.FromArgb(0xec, 0xef, 0xf1); }
            }
            public static System.Drawing.Color BLUE_GRAY_100
            {
                get { return System.Drawing.Color.FromArgb(0xcf, 0xd8, 0xdc); }
            }
            public static System.Drawing.Color BLUE_GRAY_200
            {
                get { return System.Drawing.Color.FromArgb(0xb0, 0xbe, 0xc5); }
            }
            /// <summary>
            /// All three components are zero. A Color made by FromArgb is not a known color, and
            /// Color equality also compares that state, so BLACK == Color.Black is false even
            /// though both are opaque black. Compare by ToArgb() when only the pixel value matters.
            /// </summary>
            public static System.Drawing.Color BLACK
            {
                get { return System.Drawing.Color.FromArgb(0x00, 0x00, 0x00); }
            }
            /// <summary>
            /// 255 for every component. As with BLACK, == against Color.White is false, while
            /// ToArgb() values are equal.
            /// </summary>
            public static System.Drawing.Color WHITE
            {
                get { return System.Drawing.Color.FromArgb(0xFF, 0xFF, 0xFF); }
            }
            /// <summary>
            /// Components 239, 235, 233; red is highest and blue lowest in every BROWN_ entry.
            /// </summary>
            public static System.Drawing.Color BROWN_50
            {
                get { return System.Drawing.Color.FromArgb(0xEF, 0xEB, 0xE9); }
            }
            public static System.Drawing.Color BROWN_75
            {
                get { return System.Drawing.Color.FromArgb(0xE1, 0xDA, 0xD7); }
            }
            public static System.Drawing.Color BROWN_100
            {
                get { return System.Drawing.Color.FromArgb(0xD7, 0xCC, 0xC8); }
            }
            public static System.Drawing.Color BROWN_EX75
            {
                get { return System.Drawing.Color.FromArgb(0xE1, 0xD2, 0xCB); }
            }
            public static System.Drawing.Color BROWN_EX100
            {
                get { return System.Drawing.Color.FromArgb(0xD7, 0xC3, 0xBC); }
            }
            /// <summary>
            /// Components 205, 201, 200, the last color in the set.
            /// </summary>
            public static System.Drawing.Color BROWN_B200
            {
                get { return System.Drawing.Color.FromArgb(0xCD, 0xC9, 0xC8); }
            }

            #endregion
        }
        #endregion

        #region 定数／TCP/IP

        /// <summary>
        /// TCP/IP定義
        /// </summary>
        public class TCPSection
        {
            #region 定数

            #region クライアントモード／サーバーモード定義
            /// <summary>サーバー（親機）モード</summary>
            public const int PARENT_MODE = 1;
            /// <summary>クライアント（子機）モード</summary>
            public const int CHILD_MODE = 2;
            /// <summary>サーバー（親機）モード/クライアント（子機）モード（併用）</summary>
            public const int PARENT_AND_CHILD_MODE = 3;
            #endregion

            #region 共通のエラー値（戻り値や不正値として使用）

            #region TCP/IP 固有

            /// <summary>戻り値／最少日付</summary>
            public const int RET_MINDATE = 0;
            /// <summary>戻り値／最大日付</summary>
            public const int RET_MAXDATE = 0;

            #endregion
            #endregion

            #endregion




            /// <summary>
            /// TCP/IP処理対象定義
            /// </summary>
            public class TreatData
            {
                /// <summary>
                ///  サーバ：結果送信
                /// </summary>
                public const int SRV_RESULT = 1;
                /// <summary>
                /// サーバ：マスタ送信
                /// </summary>
                public const int SRV_MASTER = 2;
                /// <summary>
                /// クライアント：結果送信
                /// </summary>
                public const int CLT_RESULT = 3;
                /// <summary>
                /// クライアント：マスタ送信
                /// </summary>
                public const int CLT_MASTER = 4;
            }

            /// <summary>
            /// TCP/IP通信送信メッセージ定義
            /// </summary>
            public class Message
            {
                /// <summary>
                ///  マスタ（サーバー送信要求）
                /// </summary>
                public const int MASTER_SRV_PLACE = 0;
                /// <summary>
                /// マスタ（サーバー受信開始）
                /// </summary>
                public const int MASTER_SRV_DATA = 1;
                /// <summary>
                /// 結果（サーバー送信要求）
                /// </summary>
                public const int RESULT_SRV_PLACE = 2;
                /// <summary>
                /// 結果（サーバー受信開始）
                /// </summary>
                public const int RESULT_SRV_DATA = 3;
                /// <summary>
                /// マスタ（クライアント送信）
                /// </summary>
                public const int MASTER_CLT = 4;
                /// <summary>
                /// 結果（クライアント送信）
                /// </summary>
                public const int RESULT_CLT = 5;
            }

        }

        #endregion

        #region 定数／アプリ起動時の連携定数

        /// <summary>
        /// 実施対象データ取り込みモード
        /// </summary>
        public class DataLinkSection
        {
            /// <summary>
            /// 測定開始を模した起動
            /// </summary>
            public const string START = @"start";
            /// <summary>
            /// 取込みを明示した起動
            /// </summary>
            public const string ATONCE = @"atonce";
            /// <summary>
            /// チェンジモードを実行する起動
            /// </summary>
            public const string CHANGE = @"change";
        }

        /// <summary>
        /// 連携情報
        /// </summary>
        public class LinkInfoSection
        {
            /// <summary>連携情報内容 その他</summary>
            public const short OTHERS = 0;

            /// <summary>連携情報内容 顔認証WEB</summary>
            public const short FACE_RECOGNITION = 1;
        }
        #endregion

        /// <summary>
        /// Two short codes for the unit an alcohol value is given in. 0 is one of them, so a short
        /// field that was never assigned reads as MGL.
        /// </summary>
        public class AlcoholUnitStatus
        {
            /// <summary>
            /// Code 0, which is also the value of an unassigned short.
            /// </summary>
            public const short MGL = 0;
            /// <summary>
            /// Code 1, the only other value in this set; any other number matches neither constant.
            /// </summary>
            public const short BAC = 1;
        }
        #region 定数／検温系

        /// <summary>
        /// 血圧／検温系共通定義
        /// </summary>
        public class TemperatureSection
        {
            /// <summary>
            /// The empty constructor holds no state. Thermometer codes are ints with 0 for no
            /// device. SokuteiResult uses 0.0 as the unset reading and -1.0 as the error reading,
            /// so neither value can also stand for a real temperature. HeinetsuResult defines only
            /// 0.
            /// </summary>
            public TemperatureSection()
            {
            }

            #region 追加定義

            /// <summary>
            /// 血圧／検温系共通定義  使用検温器
            /// </summary>
            public class Thermometer
            {
                /// <summary> 使用なし </summary>
                public const int NO_USE = 0;
                /// <summary> サーモフレックス TP300 </summary>
                public const int FLIRSTP_300 = 1;
                /// <summary> ニッセイ MT-550BT </summary>
                public const int NISSEI_MT550BT = 2;
            }

            /// <summary>
            /// Holds the device-name strings and DeviceNameDic, which maps Thermometer codes to
            /// them; for example, key 2 (NISSEI_MT550BT) yields "NISSEI_MT550BT".
            /// Thermometer.NO_USE (0) has no entry, so the indexer throws KeyNotFoundException for
            /// it and TryGetValue returns false. A new thermometer needs both a code and a
            /// dictionary entry. The initializer uses only const values, so the order in which
            /// static fields are set up does not affect it. readonly fixes only the reference, so
            /// entries can still be changed.
            /// </summary>
            public class DeviceNameConst
            {
                /// <summary>
                /// サーモフレックス TP300
                /// </summary>
                public const string FLIRSTP_300 = @"FLIRSTP_300";

                /// <summary>
                /// ニッセイ MT-550BT
                /// </summary>
                public const string NISSEI_MT550BT = @"NISSEI_MT550BT";

                /// <summary>
                /// 血圧／検温系共通定義 使用検温器の名称定義
                /// </summary>
                public static readonly System.Collections.Generic.Dictionary<int, string>
                    DeviceNameDic = new System.Collections.Generic.Dictionary<int, string>
                    {
                        {Thermometer.FLIRSTP_300, DeviceNameConst.FLIRSTP_300},
                        {Thermometer.NISSEI_MT550BT, DeviceNameConst.NISSEI_MT550BT}
                    };
            }

            /// <summary>
            /// 検温種別
            /// </summary>
            public class LINK_TEMPERATURE_MEASUREMENT_CD
            {
                /// <summary> アルコール前 </summary>
                public const int ALC = 1;

                /// <summary> 血圧前 </summary>
                public const int BLD = 2;

                /// <summary> 検温しない </summary>
                public const int NONE = 3;
            }

            /// <summary>
            /// Write 検温結果クラス用 共通
            /// </summary>
            public class SokuteiResult
            {
                /// <summary>
                /// 検温値（デフォルト値）
                /// </summary> 
                public const float DEFAULT = 0.0F;

                /// <summary>
                /// 検温値（検温エラー値）
                /// </summary>
                public const float ERROR = -1.0F;

            }

            /// <summary>
            /// Write 検温結果クラス用 発熱判定結果
            /// </summary>
            public class HeinetsuResult
            {
                /// <summary>
                /// 発熱判定結果 デフォルト値
                /// </summary>
                public const int DEFAULT = 0;
            }

            /// <summary>
            /// Short codes 1 to 5 with no 0, so a short field that was never assigned matches none
            /// of them.
            /// </summary>
            public class Toriatsukai_Type
            {
                /// <summary>
                /// The SYSTEM_ pair is 1 and 2, with OK before NG.
                /// </summary>
                public const short SYSTEM_OK = 1;
                public const short SYSTEM_NG = 2;
                /// <summary>
                /// Code 3, between the SYSTEM_ pair and the HUMAN_ pair.
                /// </summary>
                public const short UNDEFINED = 3;
                /// <summary>
                /// The HUMAN_ pair is 4 and 5 and keeps the same OK-then-NG order, so the OK values
                /// are 1 and 4 and the NG values are 2 and 5.
                /// </summary>
                public const short HUMAN_OK = 4;
                public const short HUMAN_NG = 5;
            }
            /// <summary>
            /// The mode codes start at 1 with no 0, so an int field that was never assigned matches
            /// neither ECO nor COMBO.
            /// </summary>
            public class TEMPERATURE_MEASURE_MODE_CD
            {
                /// <summary> 1:節電モード（アルコール接続急暖機モード）</summary>
                public const int ECO = 1;
                /// <summary> 2:コンボモード（アルコール接続定期暖機モード）（デフォルト）</summary>
                public const int COMBO = 2;
            }
            #endregion
        } 

        #endregion 


        #region QRReader定数

        /// <summary>
        /// QRコードリーダー定義
        /// </summary>
        public class QRReaderSection
        {
            /// <summary>
            /// The empty constructor holds no state. In QRReaderStatus the first two constants are
            /// int and the rest are short, and a short widens to int in comparisons, so mixed
            /// checks compile and compare by value. The values are 0, 1, 2, 10 and 99, not
            /// consecutive, so a range test on a status number can cover codes from unrelated
            /// states.
            /// </summary>
            public QRReaderSection()
            {
            }
            /// <summary>
            /// QRコードリーダー使用定義
            /// </summary>
            public class QRReader
            {
                /// <summary>未使用</summary>
                public const int NO_USE = 0;
                /// <summary>QK30IC（光薬産業）</summary>
                public const int QK30IC_Koubou = 1;
                /// <summary>QK30IC（自社開発）</summary>
                public const int QK30IC_TDU = 2;
            }

            /// <summary>
            /// QRReader ステータス定義
            /// </summary>
            public class QRReaderStatus
            {
                #region "定数"

                /// <summary>
                /// 初期状態  スレッド終了後の状態です。
                /// </summary>
                public const int STS_NOT_READY = 0;

                /// <summary>
                /// 読込待ち
                /// </summary>
                public const int STS_READY_TO_READ = 1;

                /// <summary>
                /// 読込中断  ユーザ操作などによる 強制キャンセル状態
                /// </summary>
                public const short STS_SUSPEND_READ = 2;

                /// <summary>
                /// 読み込み完了
                /// </summary>
                public const short STS_DATA_RECIEVED = 99;

                /// <summary>
                /// 初期化後にコマンドを送信した状態
                /// </summary>
                public const short STS_SEND_COMMAND = 10;
                #endregion
            }
        }

        #endregion

        #region SokuteiStartSection定数

        /// <summary>
        /// Its StartType numbering is separate from LinkInfoSection: facial recognition is 0 here
        /// but 1 there, so a code from one set must not be read as the other.
        /// </summary>
        public class SokuteiStartSection
        {
            /// <summary>
            /// Empty; every member is reached by type name.
            /// </summary>
            public SokuteiStartSection()
            {

            }

            /// <summary>
            /// 測定開始時のタイプ定義
            /// </summary>
            public class StartType
            {
                /// <summary>
                /// Code 0, the default value of a short, so a StartType field that was never
                /// assigned reads as this type.
                /// </summary>
                public const short FacialRecognition = 0;

                /// <summary>
                /// Code 1; the five StartType codes run from 0 to 4 with no gaps.
                /// </summary>
                public const short eTenkoPRO = 1;

                /// <summary>
                /// Code 2; the name is used as it is spelled.
                /// </summary>
                public const short Yzk = 2;
                /// <summary>
                /// Code 3, between Yzk and Temperat.
                /// </summary>
                public const short QR = 3;
                /// <summary>
                /// Code 4, the highest StartType value.
                /// </summary>
                public const short Temperat = 4;
            }
        }
        #endregion

    }
}
