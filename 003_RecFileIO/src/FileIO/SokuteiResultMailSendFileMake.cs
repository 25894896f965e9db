namespace RecFileIO.FileIO
{
    /// <summary>
    /// 測定結果メール送信ファイル作成クラス(処理は SokuteiResultMailSendFileMake_Base)
    /// </summary>
    public class SokuteiResultMailSendFileMake : SokuteiResultMailSendFileMake_Base
    {
    }
}
