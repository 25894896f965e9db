/*
 * Describes, as an XML tree rooted at FileFormat, how output files are laid out. Each Files
 * element becomes a FileDefineObject with a FileID attribute, file-name parts, character code,
 * file mode, header, footer, output conditions and item definitions. XmlSerializer maps every
 * property through the name in its XmlElement or XmlAttribute, so a C# property can be renamed
 * freely, but changing one of those strings stops existing XML from loading into it. A List
 * property marked XmlElement maps to repeated sibling elements of that name, not to a wrapping
 * element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace TDUtil.Object
{
    /// <summary>
    /// 出力ファイルフォーマット設定
    /// </summary>
    [XmlRoot("FileFormat")]
    public class FileFormatObject
    {
        public FileFormatObject() { }
        /// <summary>
        /// 出力ファイル定義リスト
        /// </summary>
        [XmlElement("Files")]
        public List<FileDefineObject> files { get; set; }
    }

    /// <summary>
    /// One output file definition; FileNameDefines and Items both hold ItemDefineObject entries,
    /// each pairing an index with either a fixed value or a reference.
    /// </summary>
    public class FileDefineObject
    {
        [XmlAttribute("FileID")]
        public string File_ID { get; set; }
        /// <summary>
        /// ファイル名設定
        /// </summary>
        [XmlElement("FileNameDefine")]
        public List<ItemDefineObject> FileNameDefines { get; set; }

        /// <summary>
        /// 文字コード
        /// </summary>
        [XmlElement("CharCode")]
        public string File_CharCode { get; set; }
        /// <summary>
        /// ファイル作成モード
        /// </summary>
        [XmlElement("FileMode")]
        public string File_FileMode { get; set; }
        /// <summary>
        /// 出力対象REの編集
        /// True:行番号を再付与
        /// False:出力・・・そのまま出力
        /// </summary>
        [XmlElement("ReName")]
        public bool File_ReName { get; set; }

        /// <summary>
        /// Each entry groups field comparisons and column-based uniqueness rules.
        /// </summary>
        [XmlElement("OutputCondition")]
        public List<OutputCondition> OutputCondition { get; set; }
        /// <summary>
        /// 内容ヘッダー記述
        /// </summary>
        [XmlElement("Header")]
        public string File_Header { get; set; }
        /// <summary>
        /// 内容フッター記述
        /// </summary>
        [XmlElement("Footer")]
        public string File_Footer { get; set; }
        /// <summary>
        /// 出力ファイル定義リスト
        /// </summary>
        [XmlElement("Items")]
        public List<ItemDefineObject> Items { get; set; }

        /// <summary>
        /// The element types of this list and the two lists below are declared elsewhere; only
        /// their element names are fixed here.
        /// </summary>
        [XmlElement("DailyCheckProcess")]
        public List<DailyCheckProcess> DailyCheckProcess { get; set; }

        [XmlElement("OutputTDBFile")]
        public List<OutputTDBFile> OutputTDBFile { get; set; }

        [XmlElement("OutputTextFile")]
        public List<OutputTextFile> OutputTextFile { get; set; }       
    }

    /// <summary>
    /// Three string elements describing one part of a file name: a pattern, a value and a format
    /// such as those in the comments.
    /// </summary>
    public class FileNameDefineObject
    {
        /// <summary>
        /// Date固定値またはオリジナルメソッド名または出力項目番号
        /// </summary>
        [XmlElement("EditPattern")]
        public string FN_EditPattern { get; set; }
        /// <summary>
        /// EditPatternで出力項目番号を指定した場合の出力項目順を表示
        /// </summary>
        [XmlElement("Value")]
        public string FN_Value { get; set; }
        /// <summary>
        /// EditPatternで指定した値の出力フォーマット制御
        /// 例：YYYYMMDD、HHmm、00000、0.000など
        /// </summary>
        [XmlElement("Format")]
        public string FN_Fromat { get; set; }
        
    }

    /// <summary>
    /// 出力条件
    /// </summary>
    public class OutputCondition
    {
        /// <summary>
        /// Comparison rules, each naming a property, a value and an operator, all held as strings.
        /// </summary>
        [XmlElement("OutputConditionDetails")]
        public List<OutputConditionDetail> OutputConditionDetails { get; set; }

        /// <summary>
        /// Rules keyed by an output column number together with a reference.
        /// </summary>
        [XmlElement("OutputConditionUnique")]
        public List<OutputConditionUnique> OutputConditionUnique { get; set; }
    }

    /// <summary>
    /// 出力条件の詳細
    /// </summary>
    public class OutputConditionDetail
    {
        /// <summary>
        /// All three parts are plain strings, so nothing checks the property name, the value or the
        /// operator while the XML is read.
        /// </summary>
        [XmlElement("RefProperty")]
        public string RefProperty { get; set; }

        [XmlElement("ComparisonValue")]
        public string ComparisonValue { get; set; }

        [XmlElement("ComparisonOperation")]
        public string ComparisonOperation { get; set; }
    }

    /// <summary>
    /// 出力条件（重複除外）
    /// </summary>
    public class OutputConditionUnique
    {
        /// <summary>
        /// Column number as an int element; a missing element leaves 0.
        /// </summary>
        [XmlElement("OutColumnIndex")]
        public int OutColumnIndex { get; set; }

        /// <summary>
        /// Uses the same References element name and type as ItemDefineObject.Item_Reference.
        /// </summary>
        [XmlElement("References")]
        public ReferenceObject Item_Reference { get; set; }
    }

    /// <summary>
    /// 出力項目定義
    /// </summary>
    public class ItemDefineObject
    {
        /// <summary>
        /// Position of the item; a missing element leaves 0.
        /// </summary>
        [XmlElement("ItemIndex")]
        public int Item_Index { get; set; }

        /// <summary>
        /// Fixed and References are separate elements, so an item may carry either, both or
        /// neither; a missing one leaves its property null.
        /// </summary>
        [XmlElement("Fixed")]
        public FixedObject Item_Fixd { get; set; }

        [XmlElement("References")]
        public ReferenceObject Item_Reference { get; set; }
    }

    /// <summary>
    /// 固定値定義
    /// </summary>
    public class FixedObject
    {
        /// <summary>
        /// Literal text, plus a type and a format string for it, each taken from its own child
        /// element.
        /// </summary>
        [XmlElement("String")]
        public string Fixed_String { get; set; }

        [XmlElement("Type")]
        public string Fixed_Type { get; set; }

        [XmlElement("Format")]
        public string Item_Format { get; set; }
    }
}
