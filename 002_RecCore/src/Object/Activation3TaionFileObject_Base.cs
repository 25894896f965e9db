/*
 * Wraps the global flag Phase03TaionSection.isTaionRelatefunction in an overridable property.
 * Nothing is stored per instance, so a set on any instance is seen by all of them.
 */
using System;

namespace RecCore.Object
{
    public class Activation3TaionFileObject_Base
    {
        public virtual bool Ph03_isTaionActivation
        {
            get
            {
                return global::RecCore.Global.GlobalData.Activation.Phase03TaionSection.isTaionRelatefunction;
            }
            set
            {
                global::RecCore.Global.GlobalData.Activation.Phase03TaionSection.isTaionRelatefunction = value;
            }
        }
    }

    public class Activation3TaionFileObject : Activation3TaionFileObject_Base
    {

    }
}
