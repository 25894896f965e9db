/*
 * Holds an XML-serializable list of named functions under the root element activation, each
 * written with its name as a name attribute and its on/off state as an enable element.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TDUtil.Object
{
    [XmlRoot("activation")]
    public class ActivationSstructureObject
    {
        [XmlElement("functions")]
        public List<ActivationFunctionObject> functions { get; set; }

        /// <summary>
        /// XmlSerializer uses this parameterless form, which leaves functions null.
        /// </summary>
        public ActivationSstructureObject() { }

        /// <summary>
        /// Builds one entry per name, all with the same isInitial flag; duplicate names give
        /// duplicate entries, and an empty list gives an empty, non-null list.
        /// </summary>
        public ActivationSstructureObject(bool isInitial, List<string> lstActFunctions)
        {
            this.functions = new List<ActivationFunctionObject>();

            foreach (var actFunction in lstActFunctions)
            {
                ActivationFunctionObject item = new ActivationFunctionObject();
                item.functionName = actFunction;
                item.isfunctionEnable = isInitial;
                this.functions.Add(item);
            }
        }
    }

    public class ActivationFunctionObject
    {
        [XmlAttribute("name")]
        public string functionName { get; set; }
        [XmlElement("enable")]
        public bool isfunctionEnable { get; set; }
    }
}
