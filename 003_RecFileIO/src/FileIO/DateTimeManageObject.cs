/*
 * Serializable holder for one managed date, used as the XML content of the date-management file;
 * it holds the shared MIN_DATE constant until set.
 */
using System;

using VeltaRel.Global;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// 日付管理用オブジェクト<br/>
    /// </summary>
    [Serializable]
    public class DateTimeManageObject
    {
        public DateTime ManageDateTime
        {
            get { return this._manageDateTime; }
            set { this._manageDateTime = value; }
        }   //管理日時(管理用の日付、例えば最小実行日とか)
        protected DateTime _manageDateTime = TDUtilGlobalConstClass.CommonSection.MIN_DATE;
    }
}
