/*
 * Moves a form while the left mouse button is held on any registered control, taking the place of
 * a title bar. All registered controls share one drag state and one start point, and releasing a
 * button on a control ends the drag and moves focus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TDUtil.FormLogic
{
    /// <summary>
    /// タイトルバーの代わりに、登録したコントロールをドラッグしてフォームを動かす。
    /// 上端から margin ピクセルはドラッグしない。離したときは focusControl（あれば）にフォーカスを移す。
    /// </summary>
    public class FormDragMover
    {
        private readonly Form _form;
        private readonly int _margin;
        private readonly Control _focusControl;
        /// <summary>
        /// The mouse position inside the control where the drag began, in that control's own
        /// coordinates.
        /// </summary>
        private Point _start;
        private bool _dragging;

        public FormDragMover(Form form, int margin, Control focusControl = null)
        {
            _form = form;
            _margin = margin;
            _focusControl = focusControl;
        }

        public void AddDragMoverControl(Control control)
        {
            control.MouseDown += (s, e) =>
            {
                // Converts the click to screen coordinates and subtracts the form's Top to get its
                // distance from the top edge; with Top 100, a click at screen Y 110 and margin 30,
                // the distance 10 is under 30, so no drag starts.
                if (e.Button != MouseButtons.Left || control.PointToScreen(e.Location).Y - _form.Top < _margin) return;
                _dragging = true;
                _start = e.Location;
            };
            control.MouseMove += (s, e) =>
            {
                // The control moves with the form, so this keeps the point under the cursor at
                // _start; starting at (50, 10) and moving to (60, 15) shifts the form 10 right and
                // 5 down.
                if (_dragging) _form.Location = new Point(_form.Left + e.X - _start.X, _form.Top + e.Y - _start.Y);
            };
            control.MouseUp += (s, e) =>
            {
                // Runs for any mouse button, so releasing any button clears the drag and moves
                // focus.
                _dragging = false;
                _focusControl?.Focus();
            };
        }
    }
}
