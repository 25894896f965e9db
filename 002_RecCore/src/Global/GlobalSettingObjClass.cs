/*
 * Concrete root of these settings sections; all sections come from its base.
 */
using VeltaRel;

namespace RecCore.Global
{
    public class GlobalSettingObjClass : GlobalSettingObjClass_Base
    {

    }
}
