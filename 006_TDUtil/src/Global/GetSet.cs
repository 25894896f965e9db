/*
 * Pairs getter and setter delegates that read and write a dynamic value on a target object.
 */
using System;
using VeltaRel.Global;

namespace TDUtil.Global
{
    public struct GetSet
    {
        public Func<object, dynamic> GetValue;
        public Action<object, dynamic> SetValue;
    }
    
}
