using System;

using RecCore.Constants;
using RecCore.Constants.Session;
using RecCore.Global;
using RecCore.Struct;
using SOLNOZO.Component.ColumnGraphControl;
using SOLNOZO.Component.MultiSelectListbox;
using SOLNOZO.Component.RingSelector;
using SOLNOZO.TDEventArgs;
using SOLNOZO.TDException;
using SOLNOZO.TDUtil;

namespace RecSetting.Object
{
  /// <summary>
  /// 変動するファイルはここに集約する
  /// </summary>
  public class VariableSettingFileObject: VariableSettingFileObject_Base
  {
  }
}
