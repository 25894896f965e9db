/*
 * Concrete CSV settings section; all of its state and behaviour come from the base class.
 */
using System.Xml.Serialization;

using VeltaRel;

namespace RecCore.Global
{
    public class CSVSectionObjObject : CSVSectionObjObject_Base
    {

    }
}
