/*
 * Builds a borderless yes/no confirmation dialog on top of PopupBase. The constructor lays out the
 * controls, hands the title label, message label and both buttons to the base class, then calls
 * ReadyToShow, which wires up clicks and dragging. That order is required: the base properties
 * must be set before SetFormCaption and ReadyToShow use them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RecCore.SubForm
{
	/// <summary>
	/// ポップアップフォームクラス
	/// </summary>
	public class Form_PopUp_YesNo_S : RecCore.SubForm.PopupBase
	{
		#region "メンバー"

		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		protected System.ComponentModel.IContainer components = null;
		protected System.Windows.Forms.Panel panel_FormBase;
		protected System.Windows.Forms.Label label_Msg;
		protected System.Windows.Forms.Panel panel_PopUpBottom;
		public System.Windows.Forms.Button button_No;
		public System.Windows.Forms.Button button_Yes;
		protected System.Windows.Forms.Label label_WindowTitle;
		#endregion

        #region "コンストラクタ／デストラクタ"
        /// <summary>
        /// 初期化処理
        /// </summary>
        public Form_PopUp_YesNo_S()
		{
			InitializeComponent();
			// These assignments must come before SetFormCaption and ReadyToShow, which read the
			// base fields and would otherwise hit null.
			base.WindowTitle = label_WindowTitle;
			base.MessageLabel = label_Msg;
			base.YesButton = button_Yes;
			base.NoButton = button_No;
			// ReadyToShow then copies the base class's empty _dispMessage into label_Msg, so the
			// designer text is cleared. Message and title must be set through txtDetail and
			// LblTitleName after construction.
			SetFormCaption();

			//共通処理
			ReadyToShow();
		}

		/// <summary>
		/// フォーム キャプションを設定する
		/// </summary>
		protected virtual void SetFormCaption()
		{
			// Repeats the designer captions. A subclass can override this to relabel the buttons.
			base.YesButton.Text = "はい";
			base.NoButton.Text = "いいえ";
		}

        /// <summary>
        /// 使用中のリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion

        #region "フォーム IDE"

		/// <summary>
		/// デザイナのサポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel_FormBase = new System.Windows.Forms.Panel();
			this.label_Msg = new System.Windows.Forms.Label();
			this.panel_PopUpBottom = new System.Windows.Forms.Panel();
			this.button_No = new System.Windows.Forms.Button();
			this.button_Yes = new System.Windows.Forms.Button();
			this.label_WindowTitle = new System.Windows.Forms.Label();
			this.panel_FormBase.SuspendLayout();
			this.panel_PopUpBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_FormBase
			// 
			this.panel_FormBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel_FormBase.AutoSize = true;
			this.panel_FormBase.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel_FormBase.Controls.Add(this.label_Msg);
			this.panel_FormBase.Controls.Add(this.panel_PopUpBottom);
			this.panel_FormBase.Location = new System.Drawing.Point(3, 30);
			this.panel_FormBase.Name = "panel_FormBase";
			this.panel_FormBase.Size = new System.Drawing.Size(404, 167);
			this.panel_FormBase.TabIndex = 4;
			// 
			// label_Msg
			// 
			this.label_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Msg.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label_Msg.ForeColor = System.Drawing.Color.Black;
			this.label_Msg.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label_Msg.Location = new System.Drawing.Point(6, 6);
			this.label_Msg.Margin = new System.Windows.Forms.Padding(0);
			this.label_Msg.Name = "label_Msg";
			this.label_Msg.Size = new System.Drawing.Size(392, 110);
			this.label_Msg.TabIndex = 22;
			this.label_Msg.Text = "アプリケーションを終了します";
			// 
			// panel_PopUpBottom
			// 
			this.panel_PopUpBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
			this.panel_PopUpBottom.Controls.Add(this.button_No);
			this.panel_PopUpBottom.Controls.Add(this.button_Yes);
			this.panel_PopUpBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel_PopUpBottom.Location = new System.Drawing.Point(0, 122);
			this.panel_PopUpBottom.Name = "panel_PopUpBottom";
			this.panel_PopUpBottom.Size = new System.Drawing.Size(404, 45);
			this.panel_PopUpBottom.TabIndex = 21;
			// 
			// button_No
			// 
			this.button_No.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_No.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
			this.button_No.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_No.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.button_No.ForeColor = System.Drawing.Color.Black;
			this.button_No.Location = new System.Drawing.Point(299, 8);
			this.button_No.Name = "button_No";
			this.button_No.Size = new System.Drawing.Size(95, 30);
			this.button_No.TabIndex = 2;
			this.button_No.Text = "いいえ";
			this.button_No.UseVisualStyleBackColor = false;
			// 
			// button_Yes
			// 
			this.button_Yes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(189)))));
			this.button_Yes.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Yes.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.button_Yes.ForeColor = System.Drawing.Color.Black;
			this.button_Yes.Location = new System.Drawing.Point(198, 8);
			this.button_Yes.Name = "button_Yes";
			this.button_Yes.Size = new System.Drawing.Size(95, 30);
			this.button_Yes.TabIndex = 0;
			this.button_Yes.Text = "はい";
			this.button_Yes.UseVisualStyleBackColor = false;
			// 
			// label_WindowTitle
			// 
			this.label_WindowTitle.AutoSize = true;
			this.label_WindowTitle.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
			this.label_WindowTitle.ForeColor = System.Drawing.Color.White;
			this.label_WindowTitle.Location = new System.Drawing.Point(6, 6);
			this.label_WindowTitle.Name = "label_WindowTitle";
			this.label_WindowTitle.Size = new System.Drawing.Size(50, 18);
			this.label_WindowTitle.TabIndex = 15;
			this.label_WindowTitle.Text = "label1";
			// 
			// Form_PopUp_YesNo_S
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(150)))), ((int)(((byte)(243)))));
			this.ClientSize = new System.Drawing.Size(410, 200);
			this.Controls.Add(this.label_WindowTitle);
			this.Controls.Add(this.panel_FormBase);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_PopUp_YesNo_S";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Form_PopUp_YesNo_S";
			this.panel_FormBase.ResumeLayout(false);
			this.panel_PopUpBottom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion	
    }
}
