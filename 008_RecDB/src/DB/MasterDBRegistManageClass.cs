/*
 * Concrete master-data writer that adds only a parameterless constructor to the write behaviour it
 * inherits from MasterDBRegistManageClass_Base.
 */
using System.Windows.Forms;


using System.Security.Cryptography;

using RecDB.Object;
using RecCore.Object;
using RecCore.Global;


namespace RecDB.DB
{
    public class MasterDBRegistManageClass : MasterDBRegistManageClass_Base
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MasterDBRegistManageClass()
        {
        }
    }
}
