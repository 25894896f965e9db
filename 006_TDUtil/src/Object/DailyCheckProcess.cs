using System;
using System.Xml.Serialization;

namespace TDUtil.Object
{
    /// <summary>
    /// 処理予定情報のクラス
    /// </summary>
    public class DailyCheckProcess
    {
        /// <summary>
        /// 処理予定INDEX番号
        /// </summary>
        [XmlElement("ProcIndex")]
        public int ProcIndex { get; set; }
        /// <summary>
        /// 処理区分
        /// コピー部分（T:テキスト系　I：イメージ系　K：KAEGAE系　P:プリンター）
        /// 作成部分（C:キャビネ系　V:Vシリーズシリコン系）
        /// </summary>
        [XmlElement("ProcType")]
        public string ProcType { get; set; }
        /// <summary>
        /// 対象ファイル名
        /// </summary>
        [XmlElement("TargetFileName")]
        public string TargetFileName { get; set; }
        /// <summary>
        /// 作成ファイル名
        /// </summary>
        [XmlElement("CreateFileName")]
        public string CreateFileName { get; set; }
    }
}
