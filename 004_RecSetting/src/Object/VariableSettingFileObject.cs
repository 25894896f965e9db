using System;

using RecCore.Global;

namespace RecSetting.Object
{
  /// <summary>
  /// 変動するファイルはここに集約する
  /// </summary>
  public class VariableSettingFileObject: VariableSettingFileObject_Base
  {
  }
}
