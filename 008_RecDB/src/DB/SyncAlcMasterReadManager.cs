/*
 * Concrete read manager that adds nothing to SyncAlcMasterReadManager_Base.
 */
namespace RecDB.DB
{
    public class SyncAlcMasterReadManager : SyncAlcMasterReadManager_Base
    {

    }
}
