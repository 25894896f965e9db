/*
 * Borderless password dialog: the button or the Enter key checks the input through
 * CheckPasswordClass. On success it sets isResult and closes; on failure it clears the box and
 * shows an error message. Cancel closes the dialog with isResult left false, and the caller reads
 * isResult once the dialog has closed.
 */
using AlcUtil.PurposeLogic;
using RecCore.Global;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeltaRel.Global;

namespace AlcUtil.SubForm
{
    public class Form_EmergencyModeLogin : Form
    {
        /// <summary>
        /// Stays false unless a password is accepted, so closing in any other way reports failure.
        /// </summary>
        protected bool _isResult;

        protected System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Panel panel_WindowTitle;
        protected System.Windows.Forms.Label label_WindowTitle;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox_InputPassword;
        public System.Windows.Forms.Label label_LoginError;
        public System.Windows.Forms.Button button_LoginClose;
        public System.Windows.Forms.Button button_Login;
        public System.Windows.Forms.Panel panel_MainContent;

        public Form_EmergencyModeLogin()
        {
            InitializeComponent();
            SetFormCaption();
        }

        protected virtual void SetFormCaption()
        {
            this.label2.Text = "パスワードを入力してください。";
            this.button_LoginClose.Text = "キャンセル";
            this.button_Login.Text = "ログイン";
            this.label_WindowTitle.Text = "ログイン";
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

        public virtual string LoginBottonName
        {
            set
            {
                button_Login.Text = value;
            }
        }

        /// <summary>
        /// The designer sets this to 4, which matches the length of the date-derived password.
        /// </summary>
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

        protected string password = String.Empty;

        protected virtual void button_Login_Click(object sender, EventArgs e)
        {
            this.LoginExecute();
        }

        protected virtual void LoginExecute()
        {
            // Copied into the field because CheckLoginPassword reads the field, not the text box.
            password = this.textBox_InputPassword.Text;

            if (!this.CheckLoginPassword())
            {
                // The wrong entry is cleared and focus returned, and message 75001014 is converted
                // through MonitorMsgManageClass for the error label.
                this.textBox_InputPassword.Text = "";
                this.textBox_InputPassword.Focus();
                MsgObject msgObj = new MsgObject(75001014, new string[0]);
                MsgMonitorObject moniObj = MonitorMsgManageClass.ConvertMonitorMsg(msgObj);
                this.label_LoginError.Text = moniObj.msg;
                return;
            }
            this.isResult = true;
            this.Close();
        }

        protected virtual bool CheckLoginPassword()
        {
            CheckPasswordClass cPass = new CheckPasswordClass();
            return cPass.CheckPassword(this.password);
        }

        protected virtual void button_LoginClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected virtual void textBox_InputPassword_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Enter, seen as a carriage return, behaves like pressing the login button.
            if (e.KeyChar == '\r')
            {
                LoginExecute();
            }
        }

        protected virtual void Form_EmergencyModeLogin_Load(object sender, EventArgs e)
        {
            // Limits the maximized bounds to the current position and size, so maximizing does not
            // enlarge the borderless window.
            this.MaximizedBounds = new Rectangle(this.Left, this.Top, this.Size.Width, this.Size.Height);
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
        /// Designer layout: a 300x300 borderless form holding a 294x294 panel with the title bar,
        /// prompt, error label, masked four-character input, and the login and cancel buttons,
        /// whose events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_MainContent = new System.Windows.Forms.Panel();
            this.label_LoginError = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_InputPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button_LoginClose = new System.Windows.Forms.Button();
            this.panel_WindowTitle = new System.Windows.Forms.Panel();
            this.label_WindowTitle = new System.Windows.Forms.Label();
            this.button_Login = new System.Windows.Forms.Button();
            this.panel_MainContent.SuspendLayout();
            this.panel_WindowTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_MainContent
            // 
            this.panel_MainContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel_MainContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_MainContent.Controls.Add(this.label_LoginError);
            this.panel_MainContent.Controls.Add(this.label1);
            this.panel_MainContent.Controls.Add(this.textBox_InputPassword);
            this.panel_MainContent.Controls.Add(this.label2);
            this.panel_MainContent.Controls.Add(this.button_LoginClose);
            this.panel_MainContent.Controls.Add(this.panel_WindowTitle);
            this.panel_MainContent.Controls.Add(this.button_Login);
            this.panel_MainContent.Location = new System.Drawing.Point(3, 3);
            this.panel_MainContent.Name = "panel_MainContent";
            this.panel_MainContent.Size = new System.Drawing.Size(294, 294);
            this.panel_MainContent.TabIndex = 0;
            // 
            // label_LoginError
            // 
            this.label_LoginError.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_LoginError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_LoginError.Location = new System.Drawing.Point(17, 125);
            this.label_LoginError.Name = "label_LoginError";
            this.label_LoginError.Size = new System.Drawing.Size(265, 23);
            this.label_LoginError.TabIndex = 6;
            this.label_LoginError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(17, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(265, 40);
            this.label1.TabIndex = 5;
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
            this.textBox_InputPassword.TabIndex = 0;
            this.textBox_InputPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_InputPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_InputPassword_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(65, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "パスワードを入力してください。";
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
            this.button_LoginClose.TabIndex = 2;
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
            this.panel_WindowTitle.TabIndex = 3;
            // 
            // label_WindowTitle
            // 
            this.label_WindowTitle.AutoSize = true;
            this.label_WindowTitle.Font = new System.Drawing.Font("Meiryo UI", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_WindowTitle.Location = new System.Drawing.Point(7, 4);
            this.label_WindowTitle.Name = "label_WindowTitle";
            this.label_WindowTitle.Size = new System.Drawing.Size(54, 19);
            this.label_WindowTitle.TabIndex = 0;
            this.label_WindowTitle.Text = "ログイン";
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
            this.button_Login.TabIndex = 1;
            this.button_Login.Text = "ログイン";
            this.button_Login.UseVisualStyleBackColor = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // Form_EmergencyModeLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(165)))), ((int)(((byte)(245)))));
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.panel_MainContent);
            this.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_EmergencyModeLogin";
            this.Text = "Form_EmergencyModeLogin";
            this.Load += new System.EventHandler(this.Form_EmergencyModeLogin_Load);
            this.panel_MainContent.ResumeLayout(false);
            this.panel_MainContent.PerformLayout();
            this.panel_WindowTitle.ResumeLayout(false);
            this.panel_WindowTitle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
