/*
 * A password prompt that checks a typed code and reports the outcome through login_send. The
 * constructor builds the controls, sets the captions and waits for the first paint to focus the
 * text box. Login runs from the button or the Enter key. A wrong code shows an error and clears
 * the box for a retry, while success or cancel raises the event and then disposes the control, so
 * each prompt is used once.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using RecCore.Global;
using AlcUtil.Common;
using AlcUtil.PurposeLogic;


namespace AlcUtil.FormControl {
    public class Menu_LoginControl_Base : UserControl {
        [Browsable(true)]
        public delegate void FormLoginResEventHandler(object sender, LoginEventArgs e);
        public event FormLoginResEventHandler login_send;
        protected string password;

        protected System.ComponentModel.IContainer components = null;
        protected Panel panel_MainContent;
        protected Label label1;
        protected TextBox textBox_InputPassword;
        protected Label label2;
        protected Button button_LoginClose;
        protected Panel panel_WindowTitle;
        protected Label label_WindowTitle;
        protected Button button_Login;
        protected Label label_LoginError;

        public virtual bool settingChagne { get; set; }
        public virtual string Label1_txt {
            set => label1.Text = value;
        }
        /// <summary>
        /// The getter reads the text box but the setter only stores the field that
        /// CheckLoginPassword checks, so setting a value and reading it back does not return the
        /// same value.
        /// </summary>
        public virtual string Password {
            get => textBox_InputPassword.Text;
            set => password = value; 
        }
        public virtual string ErrorMassage {
            set => label_LoginError.Text = value;
        }

        public Menu_LoginControl_Base() {
            InitializeComponent();
            this.SetFormCaption();
            this.settingChagne = false;
            // Focus has no effect before the control is visible, so it is done on the first paint,
            // and the handler then removes itself.
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Shown);
        }
        protected virtual void SetFormCaption() {
            label2.Text = "パスワードを入力してください。";
            button_LoginClose.Text = "キャンセル";
            button_Login.Text = "ログイン";
            label_WindowTitle.Text = "ログイン";
        }
        protected virtual void Shown(object sender, PaintEventArgs e) {
            textBox_InputPassword.Focus();
            this.Paint -= new System.Windows.Forms.PaintEventHandler(this.Shown);
        }
        protected virtual void button_LoginClose_Click(object sender, System.EventArgs e) {
            SendKeys.Send("%");
            LoginEventArgs e1 = new LoginEventArgs();
            e1.loginResult = false;
            this.OnLogin(e1);
            // The event is raised before disposing, so handlers still see a live control.
            this.Dispose();
        }
        protected virtual void button_Login_Click(object sender, System.EventArgs e) {
            this.LoginExecute();
        }
        protected virtual void textBox_InputPassword_KeyPress(object sender, KeyPressEventArgs e) {
            // '\r' is the Enter key.
            if (e.KeyChar == '\r') {
                this.LoginExecute();
            }
        }
        protected virtual void LoginExecute() {
            // Copies the typed text into the field that CheckLoginPassword reads. Without this
            // step the check would use a stale value.
            this.Password = textBox_InputPassword.Text;
            if (this.CheckLoginPassword() == false) {
                var LoginRes = RecCore.Global.MonitorMsgManageClass.ConvertMonitorMsg(new VeltaRel.Global.MsgObject(75001014));
                label_LoginError.Text = LoginRes.msg;
                // Clears the rejected entry so the user can try again in the same prompt.
                textBox_InputPassword.Text = "";
                textBox_InputPassword.Focus();
                return;
            }
            LoginEventArgs e1 = new LoginEventArgs();
            e1.loginResult = true;
            this.OnLogin(e1);
            this.Dispose();
        }
        protected virtual bool CheckLoginPassword() {
            return new CheckPasswordClass().CheckPassword(this.password);
        }
        protected virtual void OnLogin(LoginEventArgs e) {
            // With no subscriber the result is dropped, but the control still disposes itself
            // afterwards.
            if (login_send != null) {
                this.login_send(this, e);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this limits the password box to four masked characters and turns off its
        /// shortcuts such as paste. The captions set here are replaced by SetFormCaption.
        /// </summary>
        protected virtual void InitializeComponent() {
            this.panel_MainContent = new Panel();
            this.label_LoginError = new Label();
            this.label1 = new Label();
            this.textBox_InputPassword = new TextBox();
            this.label2 = new Label();
            this.button_LoginClose = new Button();
            this.panel_WindowTitle = new Panel();
            this.label_WindowTitle = new Label();
            this.button_Login = new Button();
            this.panel_MainContent.SuspendLayout();
            this.panel_WindowTitle.SuspendLayout();
            SuspendLayout();
            this.panel_MainContent.BackColor = Color.FromArgb(238, 238, 238);
            this.panel_MainContent.BorderStyle = BorderStyle.FixedSingle;
            this.panel_MainContent.Controls.Add(this.label_LoginError);
            this.panel_MainContent.Controls.Add(this.label1);
            this.panel_MainContent.Controls.Add(this.textBox_InputPassword);
            this.panel_MainContent.Controls.Add(this.label2);
            this.panel_MainContent.Controls.Add(this.button_LoginClose);
            this.panel_MainContent.Controls.Add(this.panel_WindowTitle);
            this.panel_MainContent.Controls.Add(this.button_Login);
            this.panel_MainContent.Location = new Point(3, 3);
            this.panel_MainContent.Margin = new System.Windows.Forms.Padding(0);
            this.panel_MainContent.Name = "panel_MainContent";
            this.panel_MainContent.Size = new Size(294, 294);
            this.panel_MainContent.TabIndex = 0;
            this.label_LoginError.Font = new Font("Meiryo UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.label_LoginError.ForeColor = Color.FromArgb(192, 0, 0);
            this.label_LoginError.Location = new Point(15, 125);
            this.label_LoginError.Name = "label_LoginError";
            this.label_LoginError.Size = new Size(264, 23);
            this.label_LoginError.TabIndex = 6;
            this.label_LoginError.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Font = new Font("Meiryo UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.label1.Location = new Point(15, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(264, 40);
            this.label1.TabIndex = 5;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.textBox_InputPassword.Font = new Font("Meiryo UI", 16f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.textBox_InputPassword.Location = new Point(96, 160);
            this.textBox_InputPassword.MaxLength = 4;
            this.textBox_InputPassword.Name = "textBox_InputPassword";
            this.textBox_InputPassword.PasswordChar = '*';
            this.textBox_InputPassword.ShortcutsEnabled = false;
            this.textBox_InputPassword.Size = new Size(100, 28);
            this.textBox_InputPassword.TabIndex = 0;
            this.textBox_InputPassword.TextAlign = HorizontalAlignment.Center;
            this.textBox_InputPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_InputPassword_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Meiryo UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.label2.Location = new Point(65, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(171, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "パスワードを入力してください。";
            this.button_LoginClose.BackColor = Color.FromArgb(189, 189, 189);
            this.button_LoginClose.Cursor = Cursors.Hand;
            this.button_LoginClose.FlatAppearance.BorderSize = 0;
            this.button_LoginClose.FlatStyle = FlatStyle.Flat;
            this.button_LoginClose.Font = new Font("Meiryo UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.button_LoginClose.Location = new Point(152, 230);
            this.button_LoginClose.Margin = new System.Windows.Forms.Padding(5);
            this.button_LoginClose.Name = "button_LoginClose";
            this.button_LoginClose.Size = new Size(107, 44);
            this.button_LoginClose.TabIndex = 2;
            this.button_LoginClose.Text = "キャンセル";
            this.button_LoginClose.UseVisualStyleBackColor = false;
            this.button_LoginClose.Click += new System.EventHandler(this.button_LoginClose_Click);
            this.panel_WindowTitle.BackColor = Color.FromArgb(33, 150, 243);
            this.panel_WindowTitle.Controls.Add(this.label_WindowTitle);
            this.panel_WindowTitle.Dock = DockStyle.Top;
            this.panel_WindowTitle.ForeColor = Color.White;
            this.panel_WindowTitle.Location = new Point(0, 0);
            this.panel_WindowTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panel_WindowTitle.Name = "panel_WindowTitle";
            this.panel_WindowTitle.Size = new Size(292, 29);
            this.panel_WindowTitle.TabIndex = 3;
            this.label_WindowTitle.AutoSize = true;
            this.label_WindowTitle.Font = new Font("Meiryo UI", 15f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label_WindowTitle.Location = new Point(7, 4);
            this.label_WindowTitle.Name = "label_WindowTitle";
            this.label_WindowTitle.Size = new Size(54, 19);
            this.label_WindowTitle.TabIndex = 0;
            this.label_WindowTitle.Text = "ログイン";
            this.button_Login.BackColor = Color.FromArgb(189, 189, 189);
            this.button_Login.Cursor = Cursors.Hand;
            this.button_Login.FlatAppearance.BorderSize = 0;
            this.button_Login.FlatStyle = FlatStyle.Flat;
            this.button_Login.Font = new Font("Meiryo UI", 14f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.button_Login.Location = new Point(35, 230);
            this.button_Login.Margin = new System.Windows.Forms.Padding(5);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new Size(107, 44);
            this.button_Login.TabIndex = 1;
            this.button_Login.Text = "ログイン";
            this.button_Login.UseVisualStyleBackColor = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(66, 165, 245);
            this.Controls.Add(this.panel_MainContent);
            this.Font = new Font("Meiryo UI", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 128);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Menu_LoginControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new Size(300, 300);
            this.panel_MainContent.ResumeLayout(false);
            this.panel_MainContent.PerformLayout();
            this.panel_WindowTitle.ResumeLayout(false);
            this.panel_WindowTitle.PerformLayout();
            ResumeLayout(false);
        }
    }
}
