/*
 * Exposes the alcohol-detector unit setting as an overridable property that reads and writes the
 * shared global setting directly, keeping no copy of its own.
 */
using System;


namespace RecSetting.Object
{
  public class VariableSettingFileObject_Base
  {
    #region 国際部設定

    /// <summary>
    /// アルコール検出機との単位設定
    /// </summary>
    public virtual short AlcoholUnitStatus {
      get { return RecCore.Global.GlobalData.Setting.InternationalSection.alcoholUnitStatus; }
      // Writes change the global value itself, so other code that reads it sees the new unit.
      set { RecCore.Global.GlobalData.Setting.InternationalSection.alcoholUnitStatus = value; }
    }

    #endregion
  }
}
