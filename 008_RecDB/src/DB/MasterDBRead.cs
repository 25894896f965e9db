using RecCore;
using RecCore.Object;
using RecDB.Object;

using System.Windows.Forms;


namespace RecDB.DB
{
    /**
     * マスタ系データベース参照
     */
	public class MasterDBRead : MasterDBRead_Base
    {		
	}
}
