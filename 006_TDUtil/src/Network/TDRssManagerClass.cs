/*
 * Reads an RSS or Atom feed with SyndicationFeed and copies a window of its items into RssObject
 * entries. The window is 1-based: it takes the items numbered StartDataNum through StartDataNum +
 * SelectDataNum - 1, and reading stops when the item after the window is reached. Each copied
 * summary has its HTML tags removed, its line breaks dropped and its surrounding whitespace
 * trimmed. Errors are caught, logged with a code stored in _MsgObj.cd, and reported as a false
 * return.
 */
using System;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.ServiceModel.Syndication;
using System.Collections.Generic;

using TDUtil;
using VeltaRel.Global;
using VeltaRel.FileIO;
using TDUtil.Object;

namespace TDUtil.Network
{
    /// <summary>
    /// The only per-instance state is the logger and the message object whose cd field holds the
    /// code of the last error.
    /// </summary>
    public class TDRssManagerClass
    {
        #region メンバ変数
        /// <summary>システムログクラス</summary>
        SystemLogClass SLC = new SystemLogClass();
        MsgObject _MsgObj = new MsgObject();
        #endregion

        #region data get for rss site
        /// <summary>
        /// RSS取得
        /// </summary>
        /// <param name="strURL">RSSのURL</param>
        /// <param name="strFeed">取得した記事データ</param>
        /// <param name="StartDataNum">取得を開始する記事の位置（1始まり）</param>
        /// <param name="SelectDataNum">取得する記事数</param>
        /// <returns>取得の成否</returns>
        public bool TDSelectRss(string strURL, ref List<RssObject> strFeed, int StartDataNum, int SelectDataNum)
        {
            // ArticleCNT is the 1-based position of the current feed item. _GetDataCount counts
            // the entries this call has appended.
            int ArticleCNT = 1;
            int _GetDataCount = 0;
            // The match is lazy, so each tag is removed on its own. For example, "<b>x</b>"
            // becomes "x" instead of the whole span being removed.
            string getHTMLTag = @"<.*?>";	   // RSSの本文に付属しているHTMLタグを排除するため

            RssObject _Obj = new RssObject();

            try
            {
                // A start or count of zero or less reads nothing and still returns true.
                if (StartDataNum > 0 && SelectDataNum > 0)
                {
                    // The reader is disposed however the loop ends, including through the early
                    // return once the window is complete.
                    using (XmlReader reader = XmlReader.Create(strURL))
                    {
                        //Rssの情報を取得
                        SyndicationFeed Feed = SyndicationFeed.Load(reader);

                        //RSSの記事分回す
                        foreach (var linkItem in Feed.Items)
                        {
                            //指定されたデータ数を取得する
                            if (StartDataNum <= ArticleCNT && (StartDataNum + SelectDataNum) > ArticleCNT)
                            {
                                //記事のデータ
                                strFeed.Add(new RssObject());
                                // Precondition: strFeed must be empty on entry, because
                                // _GetDataCount starts at 0 and is used as the index of the entry
                                // just added.
                                strFeed[_GetDataCount].strItemTitle = linkItem.Title.Text;
                                // Summary is used first. When it is absent, Content is cast to
                                // TextSyndicationContent, so an item with neither, or with
                                // non-text content, throws and ends up in the SystemException
                                // handler.
                                strFeed[_GetDataCount].strItemSummary = (linkItem.Summary ?? (TextSyndicationContent)linkItem.Content).Text;

                                //正規表現でHTMLタグを無くす
                                strFeed[_GetDataCount].strItemSummary = Regex.Replace(strFeed[_GetDataCount].strItemSummary, getHTMLTag, string.Empty);

                                //取得した記事データが \r , \n の場合がある為空白に直す
                                strFeed[_GetDataCount].strItemSummary = strFeed[_GetDataCount].strItemSummary.Replace("\r", "").Replace("\n", "");
                                strFeed[_GetDataCount].strItemSummary = strFeed[_GetDataCount].strItemSummary.Trim();

                                // Only the first category and the first link are kept, and items
                                // without them leave those fields unset.
                                if (linkItem.Categories.Count > 0)
                                {
                                    strFeed[_GetDataCount].strItemCategory = linkItem.Categories[0].Name;
                                }

                                if (linkItem.Links.Count > 0)
                                {
                                    //記事のURL
                                    strFeed[_GetDataCount].strItemURL = linkItem.Links[0].Uri.ToString();
                                }
                                // Example: with StartDataNum 3 and SelectDataNum 2, items 3 and 4
                                // are copied, and at item 5 the else branch returns true.
                                _GetDataCount += 1;

                            }
                            else if ((StartDataNum + SelectDataNum) <= ArticleCNT)
                            {
                                // 指定したデータが取得できたら強制終了
                                return true;

                            }

                            //記事の回数分回ったら＋１する
                            ArticleCNT += 1;

                        }
                        // This is reached when the feed ends before the window does. For example,
                        // start 3 with count 5 on a 4-item feed returns items 3 and 4, and true.
                        return true;
                    }
                }
                return true;
            }
            catch (System.IO.IOException e)
            {
                // RSSのファイルが読み込めない場合エラー
                _MsgObj.cd = 20001035;
                SLC.Error(_MsgObj.cd, e);
                return false;
            }
            catch (FormatException e)
            {
                // RSSで解釈できないデータの場合
                _MsgObj.cd = 20001025;
                SLC.Error(_MsgObj.cd, e);
                return false;
            }
            catch (System.SystemException e)
            {
                // This handler comes last because IOException and FormatException both derive from
                // SystemException. Other failures, such as an XmlException, a null reference or an
                // invalid cast on an item, land here.
                _MsgObj.cd = 20001015;
                SLC.Error(_MsgObj.cd, e);
                return false;
            }
        }
        #endregion
    }



}
