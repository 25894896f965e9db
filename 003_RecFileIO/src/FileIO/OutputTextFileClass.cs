/*
 * Concrete text-file writer that takes all behavior from OutputTextFileClass_Base unchanged;
 * overriding its virtual methods here changes the generated lines or how they are written.
 */
using System.Windows.Forms;
using RecCore.Global;
using VeltaRel.FileIO;
using VeltaRel.Global;
using System.Xml.Serialization;
using TDUtil.FileIO;
using RecCore.FileIO;
using System.Xml.Xsl;

namespace RecFileIO.FileIO
{
    /// <summary>
    /// ファイル出力するクラス<br/>
    /// </summary>

    public class OutputTextFileClass : OutputTextFileClass_Base
    {
        public OutputTextFileClass() : base()
        {
        }
    }
}
