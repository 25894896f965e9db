using VeltaRel.Global;
using VeltaRel.FileIO;


namespace RecFileIO.FileIO
{
    /// <summary>
    /// Concrete subclass; the XML walk comes from ProgramUpdateXMLReadClass_Base.
    /// </summary>
    public class ProgramUpdateXMLReadClass : ProgramUpdateXMLReadClass_Base
    {
        public ProgramUpdateXMLReadClass() : base()
        {

        }
    }
}
