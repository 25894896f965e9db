/*
 * Holds string arrays and lists about parts of an XML document, and walks an XmlNode tree to pull
 * out text by a key path. XmlTextReader descends into the child whose name matches key[idx], then
 * collects the names and inner text of differently named children below it, putting the names in
 * XmlTag and the texts in its returned list. The icount and ChildNode fields carry state between
 * the recursive calls, so one instance should not run two searches at the same time. Every array
 * and list starts empty rather than null, so it can be enumerated before anything is assigned.
 */
using System.Collections.Generic;

using VeltaRel.Global;

using System.Xml;
using VeltaRel.FileIO;
namespace RecFileIO.FileIO
{
    public class ProgramUpdateXMLReadClass_Base 
    {
        protected string[] _ParentDataInnerText = new string[0];
        //親要素
        public virtual string[] ParentDataInnerText {
            get {
                return this._ParentDataInnerText;
            }
            set {
                this._ParentDataInnerText = value;
            }
        }
        protected string[] _ParentDataLocalName = new string[0];
        public virtual string[] ParentDataLocalName {
            get {
                return this._ParentDataLocalName;
            }
            set {
                this._ParentDataLocalName = value;
            }
        }
        protected string[] _ParentDataOuterXml = new string[0];

        public virtual string[] ParentDataOuterXml {
            get {
                return this._ParentDataOuterXml;
            }
            set {
                this._ParentDataOuterXml = value;
            }
        }
        protected string[] _ChildDataInnerText = new string[0];
        //子要素
        public virtual string[] ChildDataInnerText {
            get {
                return this._ChildDataInnerText;
            }
            set {
                this._ChildDataInnerText = value;
            }
        }
        protected string[] _ChildDataLocalName = new string[0];

        public virtual string[] ChildDataLocalName {
            get {
                return this._ChildDataLocalName;
            }
            set {
                this._ChildDataLocalName = value;
            }
        }
        protected string[] _ChildDataOuterXml = new string[0];

        public virtual string[] ChildDataOuterXml {
            get {
                return this._ChildDataOuterXml;
            }
            set {
                this._ChildDataOuterXml = value;
            }
        }
        protected string[] _GrandsonDataInnerText = new string[0];
        //孫
        public virtual string[] GrandsonDataInnerText {
            get {
                return this._GrandsonDataInnerText;
            }
            set {
                this._GrandsonDataInnerText = value;
            }
        }
        protected string[] _GrandsonDataLocalName = new string[0];

        public virtual string[] GrandsonDataLocalName {
            get {
                return this._GrandsonDataLocalName;
            }
            set {
                this._GrandsonDataLocalName = value;
            }
        }
        protected string[] _GrandsonDataOuterXml = new string[0];

        public virtual string[] GrandsonDataOuterXml {
            get {
                return this._GrandsonDataOuterXml;
            }
            set {
                this._GrandsonDataOuterXml = value;
            }
        }
        //ダウンロードリストと呼び出されたリストのプロパティ
        protected List<string> _downloadList = new List<string>();

        public virtual List<string> DownloadList
        {
            get
            {
                return this._downloadList;
            }
            set
            {
                this._downloadList = value;
            }
        }
        protected List<string> _currentList = new List<string>();

        public virtual List<string> CurrentList
        {
            get
            {
                return this._currentList;
            }
            set
            {
                this._currentList = value;
            }
        }
        protected List<string> _xmlTag = new List<string>();

        /// <summary>
        /// Filled by XmlTextReader: for each collected sibling element, its name is added here in
        /// the same order as its text in the returned list; a fresh list replaces it when a new
        /// search starts.
        /// </summary>
        public virtual List<string> XmlTag
        {
            get
            {
                return this._xmlTag;
            }
            set
            {
                this._xmlTag = value;
            }
        }
        /// <summary>
        /// icount and ChildNode hold state during one search and are reset when it returns, so a
        /// second search on the same instance starts from zero.
        /// </summary>
        protected SystemLogClass SLC = new SystemLogClass();
        protected MsgObject _MsgObj = new MsgObject();
        /// <summary>
        /// Count of collected items in the current search; zero means the walk has not yet entered
        /// a matched element.
        /// </summary>
        protected int icount;
        //孫要素の数を格納する
        protected int ChildNode;
        /// <summary>
        /// XMLの階層を特定してタグの内容を返す
        /// </summary>
        public virtual List<string> XmlTextReader(XmlNode personChildNode, string[] key, int idx)
        {
            List<string> xmlDataList = new List<string>();
            if (icount == 0)
            {
                this._xmlTag = new List<string>();
            }
            // Nothing is collected when idx is not less than key.Length, because every branch
            // below needs that condition.
            foreach (XmlNode _personChildNode in personChildNode.ChildNodes)
            {
                //keyの階層より大きい場合
                if (key.Length > idx)
                {
                    //parentの名前とkeyのidxの名前が合っていたら
                    if (key[idx] == _personChildNode.LocalName)
                    {
                        //ノードの子供の要素を数えて,1なら最下層且つ親要素の子供なので内容を格納
                        if (_personChildNode.ChildNodes.Count == 1)
                        {
                            xmlDataList.Add(_personChildNode.InnerText);
                            //データが保存された時はkeyのノードの深さを増やす
                            idx++;
                            //ループを抜ける
                            break;
                        }
                        //ループの回数をカウント
                        icount++;
                        //孫要素の数を代入//孫要素の数を元にループをする
                        ChildNode = _personChildNode.ChildNodes.Count;
                        //再起呼び出し
                        return XmlTextReader(_personChildNode, key, idx);
                    }
                    else
                    {
                        //名前が違う時
                        //keyの階層のカウントが1以上（＝1度目の階層だった場合はスルーする）かつ最下層の孫要素の数よりも小さい時
                        if (icount > 0 && icount < ChildNode)
                        {
                            //タグを格納する
                            this._xmlTag.Add(_personChildNode.LocalName);
                            //内容を格納する
                            xmlDataList.Add(_personChildNode.InnerText);
                            //ループの回数をカウント
                            icount++;
                        }
                        //keyの階層のカウントが1以上（＝1度目の階層だった場合はスルーする）かつ最下層の孫要素の数と同じとき
                        else if (icount > 0 && icount == ChildNode)
                        {
                            //タグを格納する
                            this._xmlTag.Add(_personChildNode.LocalName);
                            //内容を格納する
                            xmlDataList.Add(_personChildNode.InnerText);
                        }
                    }
                }
            }
            // Only the innermost call gets here, since outer levels return the recursive result
            // directly; resetting both fields lets the next search on this instance start again
            // from zero.
            icount = 0;
            ChildNode = 0;
            return xmlDataList;
        }
    }
}
