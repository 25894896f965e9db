using System.Windows.Forms;

namespace ValleRix.FormLogic
{
    /// <summary>
    /// 画面の基本フォーム。ControlProperty はこの型の位置（Location）を保存・復元する。
    /// </summary>
    public class FormBasicEventHandler : Form
    {
    }
}
