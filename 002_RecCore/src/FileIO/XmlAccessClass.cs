/*
 * Makes the abstract reflection-based XML mapper instantiable, adding no behaviour of its own.
 */
using System.Windows.Forms;
//
using VeltaRel.Global;

namespace RecCore.FileIO
{
    public class XmlAccessClass : XmlAccessClass_Base
    {
    }
}
