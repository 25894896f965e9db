/*
 * Wraps the global flag Phase03MCustmoizeSection.isCalteniaCustomize in an overridable property.
 * No state lives in the object, so all instances read and write one shared value.
 */
using System;

namespace RecCore.Object
{
    public class ActivationMDSFileObject_Base
    {
        public virtual bool Ph03_isCalteniaCusomize
        {
            get
            {
                return global::RecCore.Global.GlobalData.Activation.Phase03MCustmoizeSection.isCalteniaCustomize;
            }
            set
            {
                global::RecCore.Global.GlobalData.Activation.Phase03MCustmoizeSection.isCalteniaCustomize = value;
            }
        }
    }

    public class ActivationMDSFileObject : ActivationMDSFileObject_Base
    {

    }
}
