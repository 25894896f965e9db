/*
 * Shows a borderless waiting window that stays out of the taskbar, in one of two ways: centred on
 * a rectangle the caller sets, or as one static instance that closes itself the first time the
 * application's message loop goes idle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VeltaRel;
using VeltaRel.FileIO;

namespace TDUtil.Print
{
    public partial class Form_Splash : Form
    {
        private static Form_Splash _form;  // シングルトンインスタンス
        private Rectangle _owner ;

        public static Form_Splash Form
        {
            get { return _form; }
        }

        public Rectangle Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public Form_Splash()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            SetFormCaption();
        }

        private void SetFormCaption()
        {
            label_main.Text = "Please wait...";
        }

        private void Form_Splash_Load(object sender, EventArgs e)
        {
            // Centres the form on Owner; with Owner at (100,100) sized 800x600 and this form at
            // 320x120, Location becomes (340,340).
            this.Location = new Point(Owner.Location.X + (Owner.Width - this.Width)/2,
                                      Owner.Location.Y + (Owner.Height - this.Height) /2);        
        }

        // main関数で呼び出す
        public static void ShowSplash()
        {
            // A second call while a splash is showing does nothing, so there is only one static
            // instance at a time.
            if (_form == null)
            {
                Application.Idle += Application_Idle;
                _form = new Form_Splash();
                _form.Show();
            }
        }

        /// <summary>
        /// Runs once: it closes the form and then unsubscribes itself, so a later ShowSplash can
        /// subscribe again.
        /// </summary>
        static void Application_Idle(object sender, EventArgs e)
        {
            // 入力がなくなったら閉じる
            if ((_form != null) && !_form.IsDisposed)
            {
                _form.Close();
            }
            _form = null;
            Application.Idle -= Application_Idle;
        }
    }
}
