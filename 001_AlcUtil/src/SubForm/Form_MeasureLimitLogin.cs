/*
 * Time-limited, always-on-top dialog for lifting the measurement count limit. timer1 ticks every
 * second, puts the window back on top, and after more than 30 ticks shows a timeout message and
 * closes with isResult false. A correct password stops the timer, sets isResult and closes. A
 * wrong one shows an error and holds the window for three seconds before input continues. The
 * title label and panel are registered with FormDragMover.
 */
using AlcUtil.PurposeLogic;
using RecCore.Global;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeltaRel.Global;
using TDUtil.FormLogic;

namespace AlcUtil.SubForm
{
    public class Form_MeasureLimitLogin : Form
    {
        protected const int CS_DROPSHADOW = 0x00020000; // Windowsクラススタイル (ドロップシャドウ)
        protected const int CS_NOCLOSE = 0x00000200; // Windowsクラススタイル (閉じるボタンを無効とする)
        /// <summary>
        /// Counted in timer1 ticks of 1000 ms; the tick that makes the counter 31 closes the
        /// dialog.
        /// </summary>
        protected const int MAX_COUNTER = 30;

        protected string password = String.Empty;
        protected bool _isResult;
        protected int timerCounter;
        /// <summary>
        /// One message object is reused, and only its code changes for each message shown.
        /// </summary>
        protected MsgObject _msgObj = new MsgObject();
        protected MsgMonitorObject _moniObj;

        protected System.Windows.Forms.Panel panel_MainContent;
        protected System.Windows.Forms.TextBox textBox_InputPassword;
        protected System.Windows.Forms.Button button_LoginClose;
        protected System.Windows.Forms.Panel panel_WindowTitle;
        protected System.Windows.Forms.Label label_WindowTitle;
        protected System.Windows.Forms.Button button_Login;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;

        /// <summary>
        /// Adds the drop-shadow and no-close class styles to the window's creation parameters.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CS_DROPSHADOW;
                cp.ClassStyle = cp.ClassStyle | CS_NOCLOSE;

                return cp;
            }
        }

        public Form_MeasureLimitLogin()
        {
            InitializeComponent();

            SetFormCaption();

            this.ShowInTaskbar = false;
            Button dummyButton = new Button();
            FormDragMover fdm = new FormDragMover(this, 4, dummyButton);
            fdm.AddDragMoverControl(label_WindowTitle);
            fdm.AddDragMoverControl(panel_WindowTitle);
            // The countdown starts in the constructor, so it runs from creation, not from when the
            // dialog is shown.
            this.timer1.Start();
        }

        protected virtual void SetFormCaption()
        {
            this.label2.Text = "パスワード";
            this.label1.Text = "パスワード入力";
            this.button_LoginClose.Text = "キャンセル";
            this.label_WindowTitle.Text = "測定回数制限の解除";
            this.button_Login.Text = "測定開始";
        }

        public virtual bool isResult
        {
            get
            {
                return (this._isResult);
            }

            set
            {

                _isResult = value;
            }
        }

        public virtual string WindowTitle
        {
            set
            {
                label_WindowTitle.Text = value;
            }
        }

        public int InputPassword_MaxLength
        {
            get
            {
                return textBox_InputPassword.MaxLength;
            }
            set
            {
                textBox_InputPassword.MaxLength = value;
            }
        }

        protected virtual void Form_Load(object sender, EventArgs e)
        {
            this.MaximizedBounds = new Rectangle(this.Left, this.Top, this.Size.Width, this.Size.Height);

            // Replaces the placeholder caption set by SetFormCaption with message 75001021.
            _msgObj.cd = 75001021;
            _moniObj = MonitorMsgManageClass.ConvertMonitorMsg(_msgObj);
            this.label1.Text = _moniObj.msg;

            this.TopMost = true;            // フォーカスが外されても最前面に戻す
        }

        protected virtual void button_Login_Click(object sender, EventArgs e)
        {
            this.LoginExecute();
        }

        protected virtual void LoginExecute()
        {
            password = this.textBox_InputPassword.Text;

            if (!this.CheckLoginPassword())
            {
                this.textBox_InputPassword.Text = "";
                this.textBox_InputPassword.Focus();

                // Shows the wrong-password message and blocks for three seconds. The Forms timer's
                // Tick handler runs on the same UI thread, so it cannot run during that wait.
                this.dispStillMsg(1);
                return;
            }
            this.isResult = true;
            // The timer is stopped before Close so that no further tick handles a closing form.
            this.timer1.Stop();
            this.Close();
        }

        protected virtual bool CheckLoginPassword()
        {
            CheckPasswordClass cPass = new CheckPasswordClass();
            return cPass.CheckPassword(this.password);
        }

        protected virtual void button_LoginClose_Click(object sender, EventArgs e)
        {
            this.timer1.Stop();
            this.Close();
        }

        protected virtual void textBox_InputPassword_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {
                LoginExecute();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timerCounter++;

            this.TopMost = true;            // フォーカスが外されても最前面に戻す

            // The counter reaches 1 on the first tick; on the 31st tick, about 31 seconds in, 31 >
            // 30 ends the dialog.
            if (this.timerCounter > MAX_COUNTER)
            {
                this.timer1.Stop();
                this.dispStillMsg(2);
                this.Close();
            }
        }

        /// <summary>
        /// Code 1 selects the wrong-password message and code 2 the timeout message; any other
        /// value keeps the previous code.
        /// </summary>
        private void dispStillMsg(int _errCd)
        {
            switch (_errCd)
            {
                case 1:
                    _msgObj.cd = 75001014;
                    break;
                case 2:
                    _msgObj.cd = 75001031;
                    break;
            }

            _moniObj = MonitorMsgManageClass.ConvertMonitorMsg(_msgObj);
            // Invoke runs the text update on label2's thread.
            label2.Invoke(new Action(() =>
            {
                label2.Text = _moniObj.msg;
            }));

            // Repaints immediately, because the loop below keeps the message loop from painting
            // the new text.
            this.Refresh();

            /// 3秒空ける
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

            sw.Start();

            // Spins until more than 3000 ms have passed, keeping the UI thread busy and the window
            // unresponsive for that time.
            do
            {
                // nop
            } while (sw.ElapsedMilliseconds <= 3000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a centered, borderless 300x300 form with title bar, message labels,
        /// masked four-character input and two buttons. timer1 has a 1000 ms interval and is placed
        /// in components, so it is disposed with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_MainContent = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_InputPassword = new System.Windows.Forms.TextBox();
            this.button_LoginClose = new System.Windows.Forms.Button();
            this.panel_WindowTitle = new System.Windows.Forms.Panel();
            this.label_WindowTitle = new System.Windows.Forms.Label();
            this.button_Login = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_MainContent.SuspendLayout();
            this.panel_WindowTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_MainContent
            // 
            this.panel_MainContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel_MainContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_MainContent.Controls.Add(this.label2);
            this.panel_MainContent.Controls.Add(this.label1);
            this.panel_MainContent.Controls.Add(this.textBox_InputPassword);
            this.panel_MainContent.Controls.Add(this.button_LoginClose);
            this.panel_MainContent.Controls.Add(this.panel_WindowTitle);
            this.panel_MainContent.Controls.Add(this.button_Login);
            this.panel_MainContent.Location = new System.Drawing.Point(3, 3);
            this.panel_MainContent.Name = "panel_MainContent";
            this.panel_MainContent.Size = new System.Drawing.Size(294, 294);
            this.panel_MainContent.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(67)))), ((int)(((byte)(54)))));
            this.label2.Location = new System.Drawing.Point(15, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(264, 28);
            this.label2.TabIndex = 15;
            this.label2.Text = "パスワード";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(15, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 70);
            this.label1.TabIndex = 14;
            this.label1.Text = "パスワード入力";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_InputPassword
            // 
            this.textBox_InputPassword.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.textBox_InputPassword.Location = new System.Drawing.Point(96, 160);
            this.textBox_InputPassword.MaxLength = 4;
            this.textBox_InputPassword.Name = "textBox_InputPassword";
            this.textBox_InputPassword.PasswordChar = '*';
            this.textBox_InputPassword.ShortcutsEnabled = false;
            this.textBox_InputPassword.Size = new System.Drawing.Size(100, 28);
            this.textBox_InputPassword.TabIndex = 13;
            this.textBox_InputPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_InputPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_InputPassword_KeyPress);
            // 
            // button_LoginClose
            // 
            this.button_LoginClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.button_LoginClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_LoginClose.FlatAppearance.BorderSize = 0;
            this.button_LoginClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_LoginClose.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.button_LoginClose.Location = new System.Drawing.Point(152, 230);
            this.button_LoginClose.Margin = new System.Windows.Forms.Padding(5);
            this.button_LoginClose.Name = "button_LoginClose";
            this.button_LoginClose.Size = new System.Drawing.Size(107, 44);
            this.button_LoginClose.TabIndex = 7;
            this.button_LoginClose.Text = "キャンセル";
            this.button_LoginClose.UseVisualStyleBackColor = false;
            this.button_LoginClose.Click += new System.EventHandler(this.button_LoginClose_Click);
            // 
            // panel_WindowTitle
            // 
            this.panel_WindowTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(150)))), ((int)(((byte)(243)))));
            this.panel_WindowTitle.Controls.Add(this.label_WindowTitle);
            this.panel_WindowTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_WindowTitle.ForeColor = System.Drawing.Color.White;
            this.panel_WindowTitle.Location = new System.Drawing.Point(0, 0);
            this.panel_WindowTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_WindowTitle.Name = "panel_WindowTitle";
            this.panel_WindowTitle.Size = new System.Drawing.Size(292, 29);
            this.panel_WindowTitle.TabIndex = 6;
            // 
            // label_WindowTitle
            // 
            this.label_WindowTitle.AutoSize = true;
            this.label_WindowTitle.Font = new System.Drawing.Font("Meiryo UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_WindowTitle.Location = new System.Drawing.Point(7, 4);
            this.label_WindowTitle.Name = "label_WindowTitle";
            this.label_WindowTitle.Size = new System.Drawing.Size(141, 19);
            this.label_WindowTitle.TabIndex = 2;
            this.label_WindowTitle.Text = "測定回数制限の解除";
            // 
            // button_Login
            // 
            this.button_Login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
            this.button_Login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Login.FlatAppearance.BorderSize = 0;
            this.button_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Login.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.button_Login.Location = new System.Drawing.Point(35, 230);
            this.button_Login.Margin = new System.Windows.Forms.Padding(5);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(107, 44);
            this.button_Login.TabIndex = 0;
            this.button_Login.Text = "測定開始";
            this.button_Login.UseVisualStyleBackColor = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_MeasureLimitLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(165)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.panel_MainContent);
            this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_MeasureLimitLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_EmergencyModeLogin";
            this.Load += new System.EventHandler(this.Form_Load);
            this.panel_MainContent.ResumeLayout(false);
            this.panel_MainContent.PerformLayout();
            this.panel_WindowTitle.ResumeLayout(false);
            this.panel_WindowTitle.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
