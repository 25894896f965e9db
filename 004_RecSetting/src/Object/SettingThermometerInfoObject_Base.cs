using System;

using RecCore.Global;

namespace RecSetting.Object
{
  /// <summary>
  /// 体温計設定情報(ローカル設定)
  /// </summary>
  public class SettingThermometerInfoObject_Base
  {
    #region プロパティ

    /// <summary>
    /// ニセイ
    /// </summary>
    public virtual string Thermometer_Nissei {
      get { return _thermometer_Nissei; }
      set { _thermometer_Nissei = value; }
    }
    /// <summary>
    /// Set when the instance is created from the device name constants, so the default follows that
    /// constant.
    /// </summary>
    protected string _thermometer_Nissei = GlobalConstClass.TemperatureSection.DeviceNameConst.NISSEI_MT550BT;
    
    /// <summary>
    /// フィンガルリンク
    /// </summary>
    public virtual string Thermometer_FinggalLink {
      get { return _thermometer_FinggalLink; }
      set { _thermometer_FinggalLink = value; }
    }
    /// <summary>
    /// An assigned null is stored as is, since the setter keeps any value without checks.
    /// </summary>
    protected string _thermometer_FinggalLink = GlobalConstClass.TemperatureSection.DeviceNameConst.FLIRSTP_300;

    #endregion
  }
}
