/*
 * Concrete class that adds nothing to OutputTDBFileClass_Base; its constructor only calls the base
 * one.
 */
using VeltaRel.FileIO;
using VeltaRel.Global;
using System.Windows.Forms;
using RecCore.Global;


namespace RecFileIO.FileIO
{
    public class OutputTDBFileClass : OutputTDBFileClass_Base
    {
        public OutputTDBFileClass() : base()
        {
        }
    }
}
