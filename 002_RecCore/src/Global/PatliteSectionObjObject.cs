/*
 * Supplies a default list of exactly five PatliteSetting_Object entries, each with that class's
 * defaults. The setter can replace the list, so the count of five holds only for the default.
 * PatliteSectionObjObject adds no members.
 */
using System.Collections.Generic;

namespace RecCore.Global
{
    /// <summary>
    /// パトライト定義の基底クラス(ユーザ情報は含まない)
    /// </summary>
    public class PatliteSectionObjObject_Base
    {
		public virtual List<PatliteSetting_Object> patliteSettingList
		{
			get { return _patliteSettingList; }
			set { _patliteSettingList = value; }
		}
		protected List<PatliteSetting_Object> _patliteSettingList = new List<PatliteSetting_Object>();

		public PatliteSectionObjObject_Base()
		{
			this._patliteSettingList = new List<PatliteSetting_Object>();
			// Indexes 0 to 4 exist only through these five Add calls.
			this._patliteSettingList.Add(new PatliteSetting_Object());
            this._patliteSettingList.Add(new PatliteSetting_Object());
            this._patliteSettingList.Add(new PatliteSetting_Object());
            this._patliteSettingList.Add(new PatliteSetting_Object());
            this._patliteSettingList.Add(new PatliteSetting_Object());
		}
	}

    /// <summary>
    /// パトライト定義クラス(ユーザ情報は含まない)
    /// </summary>
    public class PatliteSectionObjObject : PatliteSectionObjObject_Base
    {
	}

}
