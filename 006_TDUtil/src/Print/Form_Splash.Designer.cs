namespace TDUtil.Print
{
    partial class Form_Splash
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label_main = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_main
            // 
            this.label_main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_main.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_main.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label_main.Location = new System.Drawing.Point(9, 9);
            this.label_main.Margin = new System.Windows.Forms.Padding(0);
            this.label_main.Name = "label_main";
            this.label_main.Size = new System.Drawing.Size(302, 102);
            this.label_main.TabIndex = 0;
            this.label_main.Text = "しばらくお待ちください...";
            this.label_main.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 120);
            this.Controls.Add(this.label_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Splash";
            this.Load += new System.EventHandler(this.Form_Splash_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_main;
    }
}
