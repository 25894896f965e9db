/*
 * Exposes the global Phase01Section.isPhase01function switch through a virtual property. Each read
 * and each write hits GlobalData directly, so the value is shared process-wide.
 */
using System;

namespace RecCore.Object
{
    public class ActivationFileObject_Base
    {
        public virtual bool Phase01Function
        {
            get
            {
                return global::RecCore.Global.GlobalData.Activation.Phase01Section.isPhase01function;
            }
            set
            {
                global::RecCore.Global.GlobalData.Activation.Phase01Section.isPhase01function = value;
            }
        } 
    }

    public class ActivationFileObject : ActivationFileObject_Base
    {

    }
}
