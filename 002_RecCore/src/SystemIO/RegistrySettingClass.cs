/*
 * Reads the data folder path from the AlcRecData value under Software\AlcRec in HKEY_CURRENT_USER
 * and keeps it in AlcRecData when found. On any failure the caller gets false, and msgObj.word
 * holds the full value path for the message.
 */
using System;
using Microsoft.Win32;
using VeltaRel.Global;

namespace RecRegistry.SystemIO
{
    /// <summary>
    /// レジストリ設定読込クラス
    /// 測定プログラムがレジストリ（HKEY_CURRENT_USER\Software\AlcRec の AlcRecData）に記録したデータフォルダを読み込む。
    /// （Mono では Mono 自身のレジストリを使用する）
    /// </summary>
    public class RegistrySettingClass
    {
        /// <summary>レジストリキー（HKEY_CURRENT_USER 配下）</summary>
        public const string REGISTRY_KEY = @"Software\AlcRec";
        /// <summary>データフォルダの値の名前</summary>
        public const string VALUE_ALC_REC_DATA = "AlcRecData";

        /// <summary>データフォルダ</summary>
        public virtual string AlcRecData { get; protected set; } = string.Empty;

        /// <summary>
        /// データフォルダのパスをレジストリから読み込む。
        /// キーまたは値が無い場合は false を返し、msgObj.word に読めなかったキーを入れる。
        /// </summary>
        public virtual bool ReadDataPath(MsgObject msgObj)
        {
            // Any exception while opening or reading is swallowed, so an error and a missing key
            // end in the same false result.
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
                {
                    // A missing key gives a null key and so a null value; a value stored as a
                    // non-string type also gives null through as, and both count as not found.
                    string value = key?.GetValue(VALUE_ALC_REC_DATA) as string;
                    if (!string.IsNullOrEmpty(value))
                    {
                        // AlcRecData changes only on success; after a false result it keeps its
                        // earlier value.
                        AlcRecData = value;
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Sets word to the single string Software\AlcRec\AlcRecData; this line is outside the
            // try, so a null msgObj throws to the caller.
            msgObj.word = new string[] { REGISTRY_KEY + "\\" + VALUE_ALC_REC_DATA };
            return false;
        }
    }
}
