namespace RecCore.Global
{
    /// <summary>
    /// マスター書込モード（RecDBのMemberWrite／GroupWrite／LicenceWrite等のwriteMode）
    /// </summary>
    public static class DelRecordState
    {
        /// <summary>追加</summary>
        public const int Add = 2;
        /// <summary>更新</summary>
        public const int Edit = 3;
        /// <summary>削除（有効フラグ更新）</summary>
        public const int Active = 4;
    }
}
