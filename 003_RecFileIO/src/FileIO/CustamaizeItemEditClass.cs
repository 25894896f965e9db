namespace RecFileIO.FileIO
{
    /// <summary>
    /// CSV項目編集クラス(処理は CustamaizeItemEditClass_Base)
    /// </summary>
    public class CustamaizeItemEditClass : CustamaizeItemEditClass_Base
    {
    }
}
