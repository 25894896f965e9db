using System;
using VeltaRel.Global;

namespace TDUtil.Global
{
    /// <summary>
    /// GetValue and SetValue are null in a default value, so check them before invoking.
    /// </summary>
    public struct GetSet
    {
        public Func<object, object> GetValue;
        public Action<object, object> SetValue;
    }
    
}
