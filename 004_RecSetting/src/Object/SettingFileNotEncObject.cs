/*
 * Wraps SettingFileNotEncObject_Base with a public constructor and adds nothing of its own.
 */
using RecCore.Global;

namespace RecSetting.Object
{
    /// <summary>
    /// 通常設定値ファイル用オブジェクト
    /// </summary>
    public class SettingFileNotEncObject : SettingFileNotEncObject_Base
    {
        /// <summary>
        /// Both arguments are passed on by ref, so anything the base assigns to them reaches the
        /// caller's variables.
        /// </summary>
        public SettingFileNotEncObject(ref GlobalSettingClass setting, ref GlobalSettingObjClass settingObj) : base(ref setting, ref settingObj)
        {
        }
    }
}
