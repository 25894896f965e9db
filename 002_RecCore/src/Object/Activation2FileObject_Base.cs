/*
 * Exposes the shared activation flag Phase03Section.isBldRelatefunction as an overridable
 * property. Reads and writes go straight to GlobalData, so every instance sees and changes one
 * value.
 */
using System;

namespace RecCore.Object
{
    public class Activation2FileObject_Base
    {
        public virtual bool Ph03_isBldRelatefunction
        {
            get
            {
                return global::RecCore.Global.GlobalData.Activation.Phase03Section.isBldRelatefunction;
            }
            set
            {
                global::RecCore.Global.GlobalData.Activation.Phase03Section.isBldRelatefunction = value;
            }
        }
    }

    public class Activation2FileObject : Activation2FileObject_Base
    {

    }
}
