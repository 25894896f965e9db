/*
 * Concrete master-import and CSV auto-registration settings, inherited from the base.
 */
namespace RecCore.Global
{
    public class MasterDBImportSectionObject : MasterDBImportSectionObject_Base
    {

    }
}
