/*
 * Maps an object's public properties to and from an XmlDocument by reflection, storing each value
 * as a VALUE attribute on an element named after the property. ConvertXMLDocumentFromObject builds
 * one root element with a child per property; List and Dictionary entries are numbered from 001 as
 * Item, Key or property-name-plus-number children. ReadXMLFromXMLDocument reverses this by
 * querying the same names through XPath, counting upward until a number is not found.
 * CheckItemExist collects root children that have no matching property, and its result can be
 * passed back as postSetList so those elements are written again. Text is turned back into
 * property types by ConvertValue, and problems are mostly reported through the shared log field
 * instead of stopping the read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
//
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace RecCore.FileIO
{
    /// <summary>
    /// クラスから<br/>
    /// XmlDocumentに変換する<br/>
    /// XmlDocumentからクラスに変換する<br/>
    /// ・static stringではすべて変わってしまう<br/>
    /// ・List<>だとプロパティ変更時にバインディングしない<br/>
    /// ・XML核のデフォルト値は""を入れるようにする<br/>
    /// ・XML核のデフォルト値はKeyやValueの可変を考慮する(Option参照)<br/>
    /// ・XML核のデフォルト値は0(0とするとエクセルに優しくない)<br/>
    /// ・XML核のデフォルト値は日時(初期値を2000年1月1日にする)<br/>
    /// ・XMLに格納される可能要素はenum/bool/int/int64/double/string/List<>/Dictionary<>に限る<br/>
    /// ・Xmlの要素名は、要素名+チャンネルNo<br/>
    /// </summary>
    public abstract class XmlAccessClass_Base
    {
        /// <summary>
        /// Shared logger for all read and write reports; each report passes a message code and the
        /// property or element name.
        /// </summary>
        private SystemLogClass _SLC = new VeltaRel.FileIO.SystemLogClass();

        /// <summary>
        /// XmlElementを取得してプロパティに値を設定
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="objs"></param>
        /// <param name="jugeNameSpace">プロパティのタイプ名に含まれる情報で判定</param>
        /// <returns></returns>
        public virtual bool ReadXMLFromXMLDocument(XmlDocument xmlDoc, object objs, string jugeNameSpace)
        {
            // Stays true only while every public property has a same-named element somewhere in
            // the document; one missing element makes the result false, though the other
            // properties are still filled. Properties skipped on write by an ignore attribute have
            // no element, so reading such an object back returns false.
            bool retval = true;
            // Mo only carries the message code handed to the log.
            MsgObject Mo = new MsgObject();

            //クラスのメンバを取得
            foreach (PropertyInfo pInfo in objs.GetType().GetProperties())
            {
                // SearchElement uses //Name, so a matching element at any depth counts, not only a
                // direct child of the root.
                if (SearchElement(xmlDoc, pInfo.Name))
                {
                    // List and Dictionary values are rebuilt in a new instance and assigned in one
                    // step at the end; Add is called by reflection because the type arguments are
                    // known only at run time.
                    if (pInfo.PropertyType.IsGenericType)//Generic Type
                    {
                        bool SetFlag = false;
                        object GenericObj = Activator.CreateInstance(pInfo.PropertyType);
                        MethodInfo Method = pInfo.PropertyType.GetMethod("Add");
                        int iCount = 0;
                        
                        //継承の場合が入ると残りがあるので修正
                        Type[] argTypes = GenericObj.GetType().GetGenericArguments();

                        if (GenericObj.GetType().GetGenericTypeDefinition() == typeof(List<>))
                        {
                            // List items whose element type sits in the given namespace are read
                            // as classes stored property by property (see CreateXmlNodeObject);
                            // any other element type is read as a single Item00n value.
                            if (jugeNameSpace == argTypes[0].Namespace)
                            {
                                bool ContinueFlag = true;
                                do
                                {
                                    // Numbering starts at 1 to match the writer, so the first item
                                    // is read from names ending in 001.
                                    iCount++;
                                    object RetObj = SetSelfClassObject(xmlDoc, pInfo.Name, iCount, argTypes[0]);
                                    if (RetObj != null)
                                    {
                                        Method.Invoke(GenericObj, new object[] { RetObj });
                                        SetFlag = true;
                                    }
                                    else
                                    {
                                        // SetSelfClassObject returns null when no property of item
                                        // n was found, which is the only way this loop ends; a gap
                                        // in the numbering therefore drops every later item.
                                        ContinueFlag = false;
                                    }
                                }
                                while (ContinueFlag);
                            }
                            else
                            {
                                XmlNodeList xnl = null;
                                do
                                {
                                    iCount++;
                                    // Reads //Name/Item00n/@VALUE; for example n = 3 queries
                                    // //Name/Item003/@VALUE.
                                    xnl = SetXmlAttribute(xmlDoc, pInfo.Name, JoinValueName(iCount), "VALUE");
                                    if (xnl.Count == 1)
                                    {
                                        Method.Invoke(GenericObj, new object[] { ConvertValue(xnl[0].Value, argTypes[0]) });
                                        SetFlag = true;
                                    }
                                    else if (xnl.Count > 1)
                                    {
                                        // More than one match adds nothing for this number, but
                                        // the loop still continues to the next one.
                                        Mo.cd = 64305013;
                                        _SLC.InfoFormat(Mo.cd, pInfo.Name);
                                    }
                                }
                                while (xnl.Count > 0);
                            }
                        }
                        else if (GenericObj.GetType().GetGenericTypeDefinition() == typeof(Dictionary<,>))
                        {
                            XmlNodeList xnl = null;
                            XmlNodeList xnlKey = null;
                            do
                            {
                                iCount++;
                                // Key n and value n are read as a pair, matching the writer, which
                                // numbers Keys and Values in the same enumeration order.
                                xnlKey = SetXmlAttribute(xmlDoc, pInfo.Name, JoinKeyName(iCount), "VALUE");
                                xnl = SetXmlAttribute(xmlDoc, pInfo.Name, JoinValueName(iCount), "VALUE");

                                // A key without its value, or the reverse, is logged and skipped;
                                // the loop ends only when no Item00n is found, so a Key00n with no
                                // Item00n ends the read.
                                if (xnlKey.Count == xnl.Count)
                                {
                                    if (xnl.Count == 1)
                                    {
                                        Method.Invoke(GenericObj,
                                            new object[] { ConvertValue(xnlKey[0].Value, argTypes[0]), ConvertValue(xnl[0].Value, argTypes[1]) });
                                        SetFlag = true;
                                    }
                                    else if (xnl.Count > 1)
                                    {
                                        Mo.cd = 64305013;
                                        _SLC.InfoFormat(Mo.cd, pInfo.Name);
                                    }
                                }
                                else
                                {
                                    Mo.cd = 64305013;
                                    _SLC.InfoFormat(Mo.cd, pInfo.Name);
                                }
                            }
                            while (xnl.Count > 0);
                        }

                        // An empty collection, or a generic type that is neither List nor
                        // Dictionary, leaves SetFlag false: the property keeps its current value
                        // and only a log entry is written.
                        if (SetFlag)
                        {
                            pInfo.SetValue(objs, GenericObj, null);
                        }
                        else
                        {
                            Mo.cd = 64305013;
                            _SLC.InfoFormat(Mo.cd, pInfo.Name);
                        }
                    }
                    else
                    {
                        // Scalar properties read //Name/@VALUE; when several elements match, each
                        // is assigned in turn and the last one wins.
                        XmlNodeList xnl = SetXmlAttribute(xmlDoc, pInfo.Name, "VALUE");

                        for (int iCount = 0; iCount < xnl.Count; iCount++)
                        {
                            try
                            {
                                // A failed conversion, such as "abc" for an int property, is
                                // logged as a warning and leaves the property at its previous
                                // value.
                                pInfo.SetValue(objs, ConvertValue(xnl[iCount].Value, pInfo.PropertyType), null);
                            }
                            catch (Exception e)
                            {
                                Mo.cd = 64305023;
                                _SLC.WarnExceptionFormat(Mo.cd, e, pInfo.Name, xnl[iCount].Value);
                            }
                        }
                    }
                }
                else
                {
                    retval = false;
                }
            }

            return retval;
        }

        /// <summary>
        /// 作成したXmlDocumentにクラスからXMLの要素を作成して記入する
        /// </summary>
        /// <param name="xmlDoc">XMLドキュメント</param>
        /// <param name="objs">クラスオブジェクト</param>
        /// <param name="postSetList">初期値が入ったリスト</param>
        /// <param name="xmlVarsion">xmlバージョン</param>
        /// <param name="xmlEncode">エンコード種類</param>
        /// <param name="xmlRootName">最初のルート要素名</param>
        /// <param name="judgeNameSpace">プロパティのタイプ名に含まれる情報で判定</param>
        public void ConvertXMLDocumentFromObject(XmlDocument xmlDoc, object objs, List<XmlNode> postSetList, string xmlVarsion, string xmlEncode, string xmlRootName, string judgeNameSpace)
        {
            // The root is attached to the document only at the end, after all property and
            // preserved nodes are added; the document must not already have a root element, since
            // XmlDocument accepts only one.
            XmlElement xmlRoot = xmlDoc.CreateElement(xmlRootName);

            bool ignoreFlag;

            //クラスのメンバを取得
            foreach (PropertyInfo pInfo in objs.GetType().GetProperties())
            {
                ignoreFlag = false;

                //保存しない属性が存在するか調べる。
                foreach (System.Reflection.CustomAttributeData ctd in pInfo.CustomAttributes)
                {
                    // Ignore attributes are matched by type name alone, so an attribute class with
                    // one of these names from any namespace suppresses the property.
                    if (ctd.AttributeType.Name == "XmlIgnoreAttribute" || ctd.AttributeType.Name == "DontWriteAppmateAttribute")
                    {
                        ignoreFlag = true;
                        break;
                    }
                }

                if (!ignoreFlag)
                {
                    // Collections get a container element named after the property with numbered
                    // children inside; an empty collection leaves that element empty.
                    if (pInfo.PropertyType.IsGenericType)//Generic Type
                    {
                        XmlElement xmlp = xmlDoc.CreateElement(pInfo.Name);
                        xmlRoot.AppendChild(xmlp);
                        int iCount = 0;
                        int jCount = 0;

                        // dynamic lets the same foreach code enumerate a List or a Dictionary's
                        // Keys and Values without knowing the type arguments; the property value
                        // must not be null here.
                        dynamic objControl = pInfo.GetValue(objs, null);

                        if (pInfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                        {
                            foreach (object obj in objControl)
                            {
                                jCount++;
                                // The namespace is checked per item against its run-time type, so
                                // an item whose type lies in another namespace is written as
                                // Item00n using ToString().
                                if (judgeNameSpace == obj.GetType().Namespace)
                                {
                                    CreateXmlNodeObject(xmlDoc, xmlp, jCount, obj);
                                }
                                else
                                {
                                    CreateXmlElementNotArray(xmlDoc, xmlp, JoinValueName(jCount), obj);
                                }
                            }
                        }
                        else if (pInfo.PropertyType.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                        {
                            // Keys are written first as Key001, Key002 and so on, then values as
                            // Item001 onward; Dictionary enumerates Keys and Values in the same
                            // order, so Key n and Item n belong together.
                            foreach (object obj in objControl.Keys)
                            {
                                iCount++;
                                CreateXmlElementNotArray(xmlDoc, xmlp, JoinKeyName(iCount), obj);
                            }
                            foreach (object obj in objControl.Values)
                            {
                                jCount++;
                                CreateXmlElementNotArray(xmlDoc, xmlp, JoinValueName(jCount), obj);
                            }
                        }
                    }
                    else
                    {
                        // Scalars become an element named after the property directly under the
                        // root, with VALUE holding ToString() of the value.
                        CreateXmlElementNotArray(xmlDoc, xmlRoot, pInfo.Name, pInfo.GetValue(objs, null));
                    }
                }
            }

            // Nodes passed in, such as those returned by CheckItemExist, are deep-imported because
            // they may belong to another XmlDocument, and are appended after all property
            // elements.
            foreach (XmlNode xnl in postSetList)
            {
                xmlRoot.AppendChild(xmlDoc.ImportNode(xnl, true));
            }

            xmlDoc.AppendChild(xmlRoot);
        }

        /// <summary>
        /// XMLファイルにあるがプログラム側にない項目を探す。
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="objs"></param>
        /// <returns></returns>
        public virtual List<XmlNode> CheckItemExist(XmlDocument xmlDoc, object objs)
        {
            List<XmlNode> retval = new List<XmlNode>();
            MsgObject Mo = new MsgObject();

            // Only direct children of the root are compared by name against public properties of
            // the object's type; the document must have a root element.
            foreach (XmlNode xn in xmlDoc.DocumentElement.ChildNodes)
            {
                // Keeps whitespace nodes out of the result when the loader preserved them.
                if(xn.Name != "#whitespace")
                {
                    if(objs.GetType().GetProperty(xn.Name) == null)
                    {
                        retval.Add(xn);
                        Mo.cd = 64302012;
                        _SLC.InfoFormat(Mo.cd, xn.Name, "設定", "プログラム");
                    }
                }
            }

            return retval;
        }
        /// <summary>
        /// 文字列を指定した型に変換する(enumは名前または数値から変換)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static object ConvertValue(string value, Type type)
        {
            // Enum.Parse accepts either a member name or its number as text, matching what
            // ToString() writes for an enum; everything else goes through Convert.ChangeType, for
            // example "True" to bool or "42" to int.
            if (type.IsEnum)
            {
                return Enum.Parse(type, value);
            }
            return Convert.ChangeType(value, type);
        }

        #region プロテクトメソッド(WriteXMLDocumentFromClass用)

        /// <summary>
        /// スタティックでないクラスのタイプからクラスを作成して
        /// 作成済みXMLを参照してクラスを取得して、リターンする
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="elementName"></param>
        /// <param name="iCount"></param>
        /// <param name="classObjType"></param>
        /// <returns></returns>
        protected virtual object SetSelfClassObject(XmlDocument xmlDoc, string elementName, int iCount, Type classObjType)
        {
            // classObjType needs a parameterless constructor.
            object RetObj = Activator.CreateInstance(classObjType);
            bool SetFlag = false;

            // Each property of item n is looked up as //element/PropNameNNN/@VALUE; element
            // Channels, property Gain and n = 2 give //Channels/Gain002/@VALUE. Generic properties
            // are not written by CreateXmlNodeObject, so they are never found and keep their
            // constructed values.
            foreach (PropertyInfo pnInfo in classObjType.GetProperties())
            {
                XmlNodeList xnListSub = SetXmlAttribute(xmlDoc, elementName, JoinValueName(pnInfo.Name, iCount), "VALUE");

                if (xnListSub.Count == 1)
                {
                    pnInfo.SetValue(RetObj, ConvertValue(xnListSub[0].Value, pnInfo.PropertyType), null);
                    SetFlag = true;
                }
            }

            // An item with none of its properties present counts as the end of the list for the
            // caller.
            if (!SetFlag)
            {
                RetObj = null;
            }

            return RetObj;
        }

        /// <summary>
        /// KEY+00xを生成
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        protected virtual string JoinKeyName(int i)
        {
            // "000" pads to at least three digits: 1 gives Key001, 1000 gives Key1000.
            return "Key" + i.ToString("000");
        }

        /// <summary>
        /// Item+00xを生成
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        protected virtual string JoinValueName(int i)
        {
            // Same numbering as JoinKeyName: 7 gives Item007.
            return "Item" + i.ToString("000");
        }

        /// <summary>
        /// 任意の文字+00ｘの文字を生成
        /// </summary>
        /// <param name="value"></param>
        /// <param name="i"></param>
        /// <returns></returns>
        protected virtual string JoinValueName(string value, int i)
        {
            // For example ("Gain", 12) gives Gain012; this must match the naming used in
            // CreateXmlNodeObject.
            return value + i.ToString("000");
        }

        /// <summary>
        /// 作成したXmlDocumentにクラスからXMLの要素を作成して記入する(リストの中に、クラスが格納される場合)
        /// 親要素にクラス名を記入してはみ出た要素にタグ名を記入する
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="function"></param>
        /// <param name="iCount"></param>
        /// <param name="objs"></param>
        protected virtual void CreateXmlNodeObject(XmlDocument xmlDoc, XmlElement function, int iCount, object objs)
        {
            bool ignoreFlag;

            foreach (PropertyInfo pInfo in objs.GetType().GetProperties())
            {
                ignoreFlag = false;

                // Only non-generic properties are written, each as a sibling element under the
                // list's container, so all items share one flat level told apart by their number
                // suffix.
                if (!pInfo.PropertyType.IsGenericType)
                {
                    //保存しない属性が存在するか調べる。
                    foreach (System.Reflection.CustomAttributeData ctd in pInfo.CustomAttributes)
                    {
                        if (ctd.AttributeType.Name == "XmlIgnoreAttribute" || ctd.AttributeType.Name == "DontWriteAppmateAttribute")
                        {
                            ignoreFlag = true;
                            break;
                        }
                    }

                    if (!ignoreFlag)
                    {
                        // For example item 2 with property Gain becomes a Gain002 element whose
                        // VALUE holds the property's text.
                        CreateXmlElementNotArray(xmlDoc, function, pInfo.Name + iCount.ToString("000"), pInfo.GetValue(objs, null));
                    }
                }
            }
        }

        /// <summary>
        /// XPathを利用してXmlNodeListをする
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="rootElementName"></param>
        /// <returns></returns>
        protected virtual XmlNodeList SetXmlAttribute(XmlDocument xmlDoc, string rootElementName, string attributeName)
        {
            // Builds //root/@attr, so the element is matched at any depth.
            return xmlDoc.SelectNodes("//" + rootElementName + "/@" + attributeName);
        }

        /// <summary>
        /// XPathを利用してXmlNodeListをする
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="rootElementName"></param>
        /// <param name="elementName"></param>
        /// <returns></returns>
        protected virtual XmlNodeList SetXmlAttribute(XmlDocument xmlDoc, string rootElementName, string elementName, string attributeName)
        {
            // Builds //root/element/@attr, which the readers use to fetch one numbered entry of a
            // collection.
            return xmlDoc.SelectNodes("//" + rootElementName + "/" + elementName + "/@" + attributeName);
        }

        /// <summary>
        /// XPathを利用してXmlNodeListをする
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="rootElementName"></param>
        /// <returns></returns>
        protected virtual XmlNodeList SetXmlNodeList(XmlDocument xmlDoc, string rootElementName, string elementName)
        {
            return xmlDoc.SelectNodes("//" + rootElementName + "/" + elementName);
        }

        /// <summary>
        /// XPathを利用してXmlNodeListをする
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="rootElementName"></param>
        /// <returns></returns>
        protected virtual XmlNodeList SetXmlNodeList(XmlDocument xmlDoc, string rootElementName)
        {
            return xmlDoc.SelectNodes("//" + rootElementName);
        }

        /// <summary>
        /// 指定したルート要素がnullかそうでないかを調べる
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="rootElementName"></param>
        /// <returns></returns>
        protected virtual bool SearchElement(XmlDocument xmlDoc, string rootElementName)
        {
            // True when at least one element with this name exists anywhere in the document.
            return SetXmlNodeList(xmlDoc, rootElementName).Count > 0;
        }

        /// <summary>
        /// 作成したXmlDocumentにXMLの単要素を作成して記入する(リストの中に、リストまたは辞書が格納される場合)
        /// rootエレメント名に記入してfunctionName名でタグを記入する
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="root"></param>
        /// <param name="functionName"></param>
        /// <param name="values"></param>
        protected virtual void CreateXmlElementNotArray(XmlDocument xmlDoc, XmlElement root, string functionName, object values)
        {
            XmlElement xmle = xmlDoc.CreateElement(functionName);

            // null and an empty string both become VALUE="", so a null string property reads back
            // as an empty string.
            if (values == null)
            {
                xmle.SetAttribute("VALUE", string.Empty);
            }
            else
            {
                xmle.SetAttribute("VALUE", values.ToString());
            }

            root.AppendChild(xmle);
        }

        /// <summary>
        /// 作成したXmlDocumentにXMLの要素を作成して記入する
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="function"></param>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        protected virtual void CreateXmlNode(XmlDocument xmlDoc, XmlElement function, string valueName, object value)
        {
            // Unlike CreateXmlElementNotArray this stores the value as element text, not as a
            // VALUE attribute, which the read methods here do not query.
            XmlElement xmle = xmlDoc.CreateElement(valueName);
            function.AppendChild(xmle);
            XmlNode xmlnode = xmlDoc.CreateNode(XmlNodeType.Text, "", "");
            if (value == null)
            {
                xmlnode.Value = string.Empty;
            }
            else
            {
                // value must be a string or null; the cast does not convert other types.
                xmlnode.Value = (string)value;
            }

            xmle.AppendChild(xmlnode);
        }

        #endregion
    }
}
