namespace RecDB.DB {
    /// <summary>
    /// 各テーブル用SQL変換クラスの共通基底
    /// </summary>
    public class ConvertSQL : ConvertSQL_Base {
    }
}
