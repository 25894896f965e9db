using System;

namespace TDUtil.Object
{
    /// <summary>
    /// 都度案件情報取得・入力のクラス。
    /// メンバーIDを、固定長8BYTEに
    /// ホワイトスペースを追加 '"_member_id"'
    /// 企業Cdを、固定長8BYTEに
    /// ホワイトスペースを追加 '"_company_cd"'                          
    /// </summary>
    public class LicencePKObject
    {
        /// <summary>
        /// 【プロパティ】メンバーID(スペースが無い状態。)
        /// </summary>
        public string member_id
        {
            // Trim throws on null, so this property cannot be set to null; stored values never
            // carry leading or trailing blanks.
            set { _member_id = value.Trim(); }
            get { return _member_id; }
        }

        /// <summary>
        /// 【プロパティ】メンバーID(スペースを追加した状態。)
        /// 基本的に、DB登録用やファイル作成用にはこちらを使用
        /// 固定長8BYTEに、ホワイトスペースを追加
        /// </summary>
        public string member_id_spAdd
        {
            get { return IDHeadSpAdd(_member_id); }
        }

        /// <summary>
        /// 固定長8BYTEに、ホワイトスペースを追加
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        protected string IDHeadSpAdd(string val)
        {
            // Left-pads with spaces up to 8 characters, for example "123" becomes "     123". A
            // value of 8 or more characters comes back unchanged and is never cut.
            for (int i = val.Length; i < 8; i++)
            {
                val = " " + val;
            }
            return val;
        }

        /// <summary>
        /// 【プロパティ】企業Cd
        /// </summary>
        public string company_cd
        {
            set { _company_cd = value.Trim(); }
            get { return _company_cd; }
        }

        /// <summary>
        /// 【プロパティ】企業Cd(スペースを追加した状態。)
        /// 基本的に、DB登録用やファイル作成用にはこちらを使用
        /// 固定長8BYTEに、ホワイトスペースを追加
        /// </summary>
        public string company_cd_spAdd
        {
            get { return IDHeadSpAdd(_company_cd); }
        }

        /// <summary>メンバーID(スペース追加なし)。半角英数字での読み取り。</summary>
        protected string _member_id = "-1";
        /// <summary>会社Cd(スペース追加なし)。半角英数字での読み取り。</summary>
        protected string _company_cd = "1";
    }
}
