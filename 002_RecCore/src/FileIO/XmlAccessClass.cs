using System.Windows.Forms;
//
using TD_Global_Object;
using VeltaRel.Global;
using VeltaRel.ExtensionMethod;

namespace RecCore.FileIO
{
    /// <summary>
    /// Uses the base behaviour unchanged; the base class cannot be created directly as it is
    /// abstract.
    /// </summary>
    public class XmlAccessClass : XmlAccessClass_Base
    {
    }
}
