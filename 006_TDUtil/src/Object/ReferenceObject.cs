using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TDUtil.Object
{
    /// <summary>
    /// CSVA参照プロパティのクラス
    /// </summary>
    public class ReferenceObject
    {
        /// <summary>
        /// 判定フィルド
        /// </summary>
        [XmlElement("RefProperty")]
        public string Ref_RefProperty { get; set; }

        /// <summary>
        /// 基本メソッド
        /// 0：【無し】
        /// 1：SHA256サムハッシュコードを作成して返す
        /// 2：AES256暗号キーを作成して返す
        /// </summary>
        [XmlElement("CustomizeMethod")]
        public string Ref_CustomizeMethod { get; set; }

        /// <summary>
        /// ユーザーメソッドのパス
        /// </summary>
        [XmlElement("CustomizePath")]
        public string Ref_CustomizePath { get; set; }

        /// <summary>
        /// 編集アイテムのフォーマット
        /// </summary>
        [XmlElement("Format")]
        public string Item_Format { get; set; }

        /// <summary>
        /// 採用フィルドが論理型の場合の判定フィルド
        /// </summary>
        [XmlElement("LengthField")]
        public string Ref_LengthField { get; set; }

        /// <summary>
        /// 採用フィルドが論理型の場合の、レングスチェック最低Byte数
        /// </summary>
        [XmlElement("MinLength")]
        public int Ref_MinLength { get; set; }

        /// <summary>
        /// 採用フィルドが論理型の場合の、レングスチェック最大Byte数
        /// </summary>
        [XmlElement("MaxLength")]
        public int Ref_MaxLength { get; set; }

        /// <summary>
        /// 採用フィルドのセット文字
        /// .nextimageパス作成以外では、必ず必要な処理
        ///.nextimageパス作成を行う場合は、フィルドの者を指定。
        /// 半角スペースを意味するセット文字の場合は、「＿」を設定。
        /// </summary>
        [XmlElement("FillChar")]
        public string Ref_FillChar { get; set; }

        /// <summary>
        /// フィルドが文字列の場合のみ設定。
        /// セット文字を文字列のRIGHT側に埋めるか、LEFT側に埋めるか。
        /// 0：右側にセット。（RIGHT）
        /// 1：左側にセット。（LEFT）
        /// </summary>
        [XmlElement("CharApproach")]
        public string Ref_CharApproach { get; set; }

        /// <summary>
        /// 単語置き換えのReplace
        /// </summary>
        [XmlElement("Replace")]
        public List<ReplaceObject> Item_Replace { get; set; }
    }

    /// <summary>
    /// 単語置き換えのReplace属性のクラス
    /// </summary>
    public class ReplaceObject
    {
        /// <summary>
        /// 変更文字詳細
        /// </summary>
        [XmlElement("Bfore")]
        public string Rep_Bfore { get; set; }

        /// <summary>
        /// 変更後文字
        /// </summary>
        [XmlElement("After")]
        public string Rep_After { get; set; }
    }
}
