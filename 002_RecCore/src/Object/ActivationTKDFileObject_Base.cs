/*
 * Exposes the global flag Phase03TCustmoizeSection.isDrarizaCustomize as an overridable property.
 * Reads and writes pass straight through to GlobalData, so every instance shares one value.
 */
using System;

namespace RecCore.Object
{
    public class ActivationTKDFileObject_Base
    {
        public virtual bool _isDrarizaCusomize
        {
            get
            {
                return global::RecCore.Global.GlobalData.Activation.Phase03TCustmoizeSection.isDrarizaCustomize;
            }
            set
            {
                global::RecCore.Global.GlobalData.Activation.Phase03TCustmoizeSection.isDrarizaCustomize = value;
            }
        } 
    }

    public class ActivationTKDFileObject : ActivationTKDFileObject_Base
    {

    }
}
