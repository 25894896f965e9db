/*
 * Holds two flags for data from the second-generation older system: whether its .dat files include
 * extension device data, and the license-info setting. Both default to false and are plain get/set
 * properties.
 */
namespace RecCore.Global
{
    public class OldSystemObject_Base
    {
        #region 旧システム 第二世代AlcoCheck

        protected bool _isDatFileIncludingExtensionMachineData = false;
        /// <summary>
        /// .datファイルが拡張機器データを含む場合　true
        /// </summary>
        public virtual bool isDatFileIncludingExtensionMachineData
        {
            get { return _isDatFileIncludingExtensionMachineData; }
            set { _isDatFileIncludingExtensionMachineData = value; }
        }

        protected bool _isDatLicenseInfoSet = false;
        /// <summary>
        /// ライセンスキーを設定するファイルを設定する
        /// </summary>
        public virtual bool isDatLicenseInfoSet
        {
            get { return _isDatLicenseInfoSet; }
            set { _isDatLicenseInfoSet = value; }
        }


        #endregion 旧システム 第二世代AlcoCheck
    }
}
