/*
 * Keeps the program-wide settings, master lists, activation info and status as public static
 * fields, each built by its initializer when the class is first used; any code can read or replace
 * them at any time.
 */
using System;
using System.IO;

using TDUtil;

namespace RecCore.Global
{
    /// <summary>
    /// グローバルデータ
    /// </summary>
    public static class GlobalData
    {
        /// <summary>
        /// Resolves the public documents folder from the PUBLIC environment variable once, at type
        /// initialization; if that variable is unset, the literal %PUBLIC% text stays in the path.
        /// </summary>
        public static string DefaultDataPath = Path.Combine(Environment.ExpandEnvironmentVariables("%PUBLIC%") , "Documents" , "AlcRecData");

        /// <summary>
        /// グローバル設定
        /// </summary>
        public static GlobalSettingClass Setting = new GlobalSettingClass();

        /// <summary>
        /// グローバル設定(Obj)
        /// </summary>
        public static GlobalSettingObjClass SettingObj = new GlobalSettingObjClass();

        /// <summary>
        /// グローバルマスター
        /// </summary>
        public static GlobalMasterClass Master = new GlobalMasterClass();

        /// <summary>
        /// アクティベーション情報
        /// </summary>
        public static GlobalActivationClass Activation = new GlobalActivationClass();

        /// <summary>
        /// グローバルステータス
        /// </summary>
        public static GlobalStatusClass Status = new GlobalStatusClass();
    }
}
