namespace RecCore.FileIO
{
	/// <summary>
	/// カセットマニュアル登録管理用
	/// </summary>
	public class SolsarenIniSectionClass_Base
	{
        /// <summary>
        /// 工場名称
        /// </summary>
        public virtual string TITLE { get; set; }

        /// <summary>
        /// 共有データフォルダパス
        /// </summary>
        public virtual string PATH_STORE { get; set; }
        /// <summary>
        /// 基板作成データフォルダパス
        /// </summary>
        public virtual string PATH_COMP { get; set; }
        /// <summary>
        /// バックアップデータフォルダパス
        /// </summary>
        public virtual string PATH_TEMP { get; set; }
        /// <summary>
        /// スピードチェック実行フォルダパス
        /// </summary>
        public virtual string PATH_SPEED { get; set; }
        /// <summary>
        /// エントリーアプリ起動ファイルパス
        /// </summary>
        public virtual string PATH_ENTRY { get; set; }
        public virtual string PATH_START { get; set; }
    }

    public class SolsarenIniSectionClass : SolsarenIniSectionClass_Base
    {
    }

}
