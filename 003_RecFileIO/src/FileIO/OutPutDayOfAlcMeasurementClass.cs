/*
 * Concrete class that adds nothing to OutPutDayOfAlcMeasurementClass_Base, so every path and all
 * write behavior come from the base.
 */
using RecCore.Object;
using RecCore.Global;
using TDUtil.Common;
using TDUtil.FileIO;
using VeltaRel.Global;
using VeltaRel.FileIO;

namespace RecFileIO.FileIO
{
    public class OutPutDayOfAlcMeasurementClass : OutPutDayOfAlcMeasurementClass_Base
    {
        public OutPutDayOfAlcMeasurementClass() : base()
        {
        }
    }
}
