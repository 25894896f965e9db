/*
 * Root object that groups settings sections: ICR, CSV, measurement, monitoring, unmeasured
 * management, warning light and options. Each section field is created when the object is built,
 * so a fresh instance has no null sections. Each virtual property lets a caller replace a whole
 * section object. Creating the instance runs each section's constructor, so the monitor and
 * unmeasured sections start with their default level tables and reason list.
 */
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class GlobalSettingObjClass_Base
    {

        #region ■■■■■■■■■■ ICR ■■■■■■■■■■

        protected ICRSectionObjObject _ICRSection = new ICRSectionObjObject();
        public virtual ICRSectionObjObject ICRSection
        {
            get { return _ICRSection; }
            // The setters do not check for null, so a caller that replaces a section must pass an
            // instance if later readers are to reach its members.
            set { _ICRSection = value; }
        }

        #endregion ■■■■■■■■■■ ICR ■■■■■■■■■■


        #region  ■■■■■■■■■■ CSV ■■■■■■■■■■

        protected CSVSectionObjObject _CSVSection = new CSVSectionObjObject();
        public virtual CSVSectionObjObject CSVSection
        {
            get { return _CSVSection; }
            set { _CSVSection = value; }
        }

        #endregion ■■■■■■■■■■ CSV ■■■■■■■■■■

        #region  ■■■■■■■■■■ 測定条件設定クラス ■■■■■■■■■■

        protected MeasureSectionObjObject _MeasureSection = new MeasureSectionObjObject();
        public virtual MeasureSectionObjObject MeasureSection
        {
            get { return _MeasureSection; }
            set { _MeasureSection = value; }
        }

        #endregion ■■■■■■■■■■ 測定条件設定クラス ■■■■■■■■■■

        #region  ■■■■■■■■■■ 監視設定クラス ■■■■■■■■■■

        protected MonitorSectionObjObject _MonitorSection = new MonitorSectionObjObject();
        public virtual MonitorSectionObjObject MonitorSection
        {
            get { return _MonitorSection; }
            set { _MonitorSection = value; }
        }

        #endregion ■■■■■■■■■■ 監視設定クラス ■■■■■■■■■■

        #region  ■■■■■■■■■■ 未測定管理クラス ■■■■■■■■■■

        protected UnmeasuredManageSectionObjObject _UnmeasuredManageSection = new UnmeasuredManageSectionObjObject();
        public virtual UnmeasuredManageSectionObjObject UnmeasuredManageSection
        {
            get { return _UnmeasuredManageSection; }
            set { _UnmeasuredManageSection = value; }
        }

        #endregion ■■■■■■■■■■ 未測定管理クラス ■■■■■■■■■■

        #region  ■■■■■■■■■■ パトランプ設定 ■■■■■■■■■■

        protected PatliteSectionObjObject _PatliteSection = new PatliteSectionObjObject();
        public virtual PatliteSectionObjObject PatliteSection
        {
            get { return _PatliteSection; }
            set { _PatliteSection = value; }
        }

        #endregion ■■■■■■■■■■ パトランプ設定 ■■■■■■■■■■

        #region  ■■■■■■■■■■ オプション設定 ■■■■■■■■■■

        protected OptionSectionObjObject _OptionSection = new OptionSectionObjObject();
        public virtual OptionSectionObjObject OptionSection
        {
            get { return _OptionSection; }
            set { _OptionSection = value; }
        }

        #endregion ■■■■■■■■■■ オプション設定 ■■■■■■■■■■

        #region  ■■■■■■■■■■ 測定途中アラート終了設定 ■■■■■■■■■■

        /// <summary>
        /// This section has only a protected field and no public property, so it can be reached
        /// only from derived classes.
        /// </summary>
        protected AbortMeasureManagementSectionObject _AbortMeasureManagement = new AbortMeasureManagementSectionObject();

        #endregion  ■■■■■■■■■■ 測定途中アラート終了設定 ■■■■■■■■■■
    }
}
