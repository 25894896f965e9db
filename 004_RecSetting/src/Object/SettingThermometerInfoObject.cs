using System;

using RecCore.Global;

namespace RecSetting.Object
{
  /// <summary>
  /// 体温計設定情報(ローカル設定)
  /// </summary>
  public class SettingThermometerInfoObject: SettingThermometerInfoObject_Base
  {
  }
}
