/*
 * Concrete constants class that adds nothing to GlobalConstClass_Base beyond an empty constructor.
 */
namespace RecCore.Global
{
    public class GlobalConstClass : GlobalConstClass_Base
    {
        public GlobalConstClass()
        {

        }


    }
}
