/*
 * Holds the ten maintenance run dates that AlcMaintenanceClass_Base loads, rotates and saves, with
 * the oldest in slot 0. The array is exposed whole for code, while ten numbered properties give
 * each slot its own serializable value.
 */
namespace RecFileIO.FileIO
{
    using System;
    using System.Xml.Serialization;

    using VeltaRel.Global;

    /// <summary>
    /// メンテナンス実行管理クラス
    /// </summary>
    [Serializable()]
    public class MaintenanceJugeObject
    {
        #region private メンバ定義
        protected bool _isRead;
        /// <summary>
        /// Ten slots start at MIN_DATE; CheckMaintenaceRun reads slot 0 as the base date, so a
        /// fresh object makes maintenance skip deletion.
        /// </summary>
        protected DateTime[] _MaintenanceDate =
        {
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE,
            TDUtilGlobalConstClass.CommonSection.MIN_DATE
        };
        #endregion

        /// <summary>
        /// XmlIgnore keeps the whole array out of XmlSerializer output, leaving the numbered
        /// properties as the per-slot form.
        /// </summary>
        [XmlIgnore()]
        public DateTime[] MaintenanceDate
        {
            get { return (_MaintenanceDate); }
            set { _MaintenanceDate = value; }
        }

        /// <summary>
        /// Also kept out of XmlSerializer output.
        /// </summary>
        [XmlIgnore()]
        public bool isRead
        {
            get { return (_isRead); }
            set { _isRead = value; }
        }

        /// <summary>
        /// Each numbered property reads and writes one index of the current array, so after
        /// MaintenanceDate is replaced, an array shorter than ten makes the higher-numbered
        /// properties throw IndexOutOfRangeException.
        /// </summary>
        public DateTime MaintenanceDate1
        {
            get { return (_MaintenanceDate[0]); }
            set { _MaintenanceDate[0] = value; }
        }
        /// <summary>
        /// Declared virtual, unlike the others, so a derived class can change how slot 1 is read or
        /// stored.
        /// </summary>
        public virtual DateTime MaintenanceDate2
        {
            get { return (_MaintenanceDate[1]); }
            set { _MaintenanceDate[1] = value; }
        }
        public DateTime MaintenanceDate3
        {
            get { return (_MaintenanceDate[2]); }
            set { _MaintenanceDate[2] = value; }
        }
        public DateTime MaintenanceDate4
        {
            get { return (_MaintenanceDate[3]); }
            set { _MaintenanceDate[3] = value; }
        }
        public DateTime MaintenanceDate5
        {
            get { return (_MaintenanceDate[4]); }
            set { _MaintenanceDate[4] = value; }
        }
        public DateTime MaintenanceDate6
        {
            get { return (_MaintenanceDate[5]); }
            set { _MaintenanceDate[5] = value; }
        }
        public DateTime MaintenanceDate7
        {
            get { return (_MaintenanceDate[6]); }
            set { _MaintenanceDate[6] = value; }
        }
        public DateTime MaintenanceDate8
        {
            get { return (_MaintenanceDate[7]); }
            set { _MaintenanceDate[7] = value; }
        }
        public DateTime MaintenanceDate9
        {
            get { return (_MaintenanceDate[8]); }
            set { _MaintenanceDate[8] = value; }
        }
        public DateTime MaintenanceDate10
        {
            get { return (_MaintenanceDate[9]); }
            set { _MaintenanceDate[9] = value; }
        }
    }
}
