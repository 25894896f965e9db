/*
 * Declares nothing but an empty constructor; all members come from its base class.
 */
using System.Security;

namespace TDUtil.FileIO
{
    public class FileAccessClass : FileAccessClass_Base
    {
        public FileAccessClass()
        {

        }
    }
}
