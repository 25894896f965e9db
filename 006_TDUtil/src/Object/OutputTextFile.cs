using System;
using System.Xml.Serialization;

namespace TDUtil.Object
{
    /// <summary>
    /// パソコン日常業務で作成する、テキストファイルを指定するクラス
    /// </summary>
    public class OutputTextFile
    {
        /// <summary>
        /// 出力テキストファイルタイプのコード
        /// 00：CSVファイル
        /// 01：MSコラボレーション(Dartシリーズ)用
        /// </summary>
        [XmlElement("OutputTextFileTypeCd")]
        public string OutputTextFileTypeCd { get; set; }

        /// <summary>
        /// 出力ファイル名
        /// </summary>
        [XmlElement("OutputTextFileName")]
        public string OutputTextFileName { get; set; }
    }
}
