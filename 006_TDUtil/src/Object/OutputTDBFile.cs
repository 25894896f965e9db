using System;
using System.Xml.Serialization;

namespace TDUtil.Object
{
    /// <summary>
    /// パソコン日常業務で作成する、DBファイルを指定するクラス
    /// </summary>
    public class OutputTDBFile
    {
        /// <summary>
        /// 出力パソコン日常業務INDEX番号
        /// </summary>
        [XmlElement("OutputIndex")]
        public int OutputIndex { get; set; }

        /// <summary>
        /// 出力DBファイルタイプ
        /// 1：識別付き
        /// 2：識別なし
        /// </summary>
        [XmlElement("OutputFileType")]
        public int OutputFileType { get; set; }

        /// <summary>
        /// 出力ファイル名
        /// </summary>
        [XmlElement("OutputFileName")]
        public string OutputFileName { get; set; }

        /// <summary>
        /// 出力先顧客CD
        /// 他営業所の新人DBを作成するときに必要。
        /// </summary>
        [XmlElement("OutputCustomerCd")]
        public string OutputCustomerCd { get; set; }
    }
}
