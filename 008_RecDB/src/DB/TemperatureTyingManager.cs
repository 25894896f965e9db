/*
 * A concrete class that adds nothing to TemperatureTyingManager_Base and inherits all of its
 * behaviour.
 */
using RecCore.Global;

namespace RecDB.DB
{
    public class TemperatureTyingManager : TemperatureTyingManager_Base
    {
    }
}
