/*
 * Concrete class that adds nothing to OutPutGroupInformationCsvClass_Base, so all its group output
 * behavior is inherited.
 */
using RecCore.Object;
using VeltaRel.FileIO;
using TDUtil.FileIO;
using RecCore.Global;
using VeltaRel.Global;

namespace RecFileIO.FileIO
{
    public class OutPutGroupInformationCsvClass : OutPutGroupInformationCsvClass_Base
    {
        public OutPutGroupInformationCsvClass()
            :base()
        {
        }
    }
}
