/*
 * Holds the ICR section: a list of era-name registration entries used by the ICR option. It starts
 * empty, can hold more than one entry, and is replaced as a whole through the property.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class ICRSectionObjObject_Base
    {

        #region ■■■■■■■■■■ ICR ■■■■■■■■■■

        protected List<RegisterNewNengoObject> _registerNewNengoList = new List<RegisterNewNengoObject>();
        /// <summary>
        /// ICRオプションで、元号、年号、無効元号コードの登録日（平成、暦、昭和以前）毎にIC年号情報の情報設定　- 複号があらわれた場合は複数設定可能
        /// </summary>
        public virtual List<RegisterNewNengoObject> registerNewNengoList
        {
            get { return _registerNewNengoList; }
            set { _registerNewNengoList = value; }
        }

        #endregion ■■■■■■■■■■ ICR ■■■■■■■■■■
    }
}
