using static VeltaRel.Global.TDUtilGlobalConstClass;
using RecCore.Global;

using RecDB.Object;
using RecCore.Object;
using System.Windows.Forms;

namespace RecDB.DB
{
    /// <summary>
    /// SQL保存先：DB(標準)用
    /// </summary>
    public class ConvertBldMeasureRead : ConvertBldMeasureRead_Base
    {
    }
}
