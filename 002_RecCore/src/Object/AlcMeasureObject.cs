/*
 * Concrete measurement record type that adds nothing beyond its base class's members.
 */
using System;

using RecCore.Global;

namespace RecCore.Object
{
    [Serializable]
    public class AlcMeasureObject : AlcMeasureObject_Base
    {
        public AlcMeasureObject() : base()
        {
        }
    }
}
