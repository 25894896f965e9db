/*
 * Declares a non-abstract subclass that adds nothing of its own, so all behavior comes from
 * OutPutSokuteiResultCsvClass_Base.
 */
using RecFileIO.FileIO;

namespace RecFileIO.FileIO
{
    public class OutPutSokuteiResultCsvClass : OutPutSokuteiResultCsvClass_Base
    {
        /// <summary>
        /// Empty body, so only the base parameterless constructor runs.
        /// </summary>
        public OutPutSokuteiResultCsvClass()
        {

        }
    }
}
