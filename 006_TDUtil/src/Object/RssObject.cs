/*
 * Holds one RSS item's title, summary, URL and category as strings, each starting empty.
 */
using System;

namespace TDUtil.Object
{
    /// <summary>
    /// RSSを取得し、リストボックスに格納するクラスオブジェクト
    /// </summary>
    public class RssObject 
    {
        private string _strItemTitle = ""; 
        private string _strItemSummary = ""; 
        private string _strItemURL = ""; 
        private string _strItemCategory = ""; 

        /// <summary>
        /// タイトル文字列
        /// </summary>
        public string strItemTitle
        {
            get
            {
                return _strItemTitle;
            }
            set
            {
                _strItemTitle = value;
            }
        }

        /// <summary>
        /// 概要　文字列
        /// </summary>
        public string strItemSummary
        {
            get
            {
                // ToString returns the same string. If null was set, this getter and the URL
                // getter throw NullReferenceException, while the title and category getters return
                // null.
                return _strItemSummary.ToString();
            }
            set
            {
                _strItemSummary = value;
            }
        }

        /// <summary>
        /// URL　文字列
        /// </summary>
        public string strItemURL
        {
            get
            {
                return _strItemURL.ToString();
            }
            set
            {
                _strItemURL = value;
            }
        }

        /// <summary>
        /// カテゴリー文字列
        /// </summary>
        public string strItemCategory
        {
            get
            {
                return _strItemCategory;
            }
            set
            {
                _strItemCategory = value;
            }
        }
    }
}
