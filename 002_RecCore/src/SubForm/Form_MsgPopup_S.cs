/*
 * Builds a fixed 410 by 200 borderless popup with a message label and an OK button, then hands
 * those controls to PopupBase before calling its shared ReadyToShow step.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RecCore.SubForm
{
	/// <summary>
	/// メッセージポップアップフォームクラス（OKボタンのみ、秒数経過で自動クローズ）
	/// </summary>
	public class Form_MsgPopup_S : RecCore.SubForm.PopupBase
	{
		public System.Windows.Forms.Button button_OK;
		protected System.Windows.Forms.Label label_Msg;
		protected System.Windows.Forms.Label label_WindowTitle;

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="dispTime">自動クローズまでの秒数（0以下は自動クローズなし）</param>
		/// <param name="dispMessage">表示メッセージ</param>
		/// <param name="dispTitle">表示タイトル</param>
		public Form_MsgPopup_S(int dispTime, string dispMessage, string dispTitle)
			: base(dispTime, dispMessage, dispTitle)
		{
			// The three fields stay null until InitializeComponent runs, so the base properties
			// must be set after it and before ReadyToShow.
			InitializeComponent();
			base.WindowTitle = label_WindowTitle;
			base.MessageLabel = label_Msg;
			base.OkButton = button_OK;
			//共通処理
			ReadyToShow();
		}

		/// <summary>
		/// panel_FormBase starts at (3, 30) and is 404 by 167, so on the 410 by 200 client area it
		/// leaves a 3 pixel edge of the form background on the sides and bottom, and a 30 pixel
		/// strip on top for label_WindowTitle; AcceptButton lets Enter press OK.
		/// </summary>
		private void InitializeComponent()
		{
			Font font = new Font("Meiryo UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
			Color gray = Color.FromArgb(189, 189, 189);
			Panel panel_FormBase = new Panel { BackColor = Color.WhiteSmoke, Location = new Point(3, 30), Size = new Size(404, 167) };
			Panel panel_PopUpBottom = new Panel { BackColor = gray, Dock = DockStyle.Bottom, Size = new Size(404, 45) };
			this.label_Msg = new Label { Font = new Font("Meiryo UI", 16F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128))), ForeColor = Color.Black, Location = new Point(6, 6), Size = new Size(392, 110), Name = "label_Msg" };
			this.button_OK = new Button { BackColor = gray, FlatStyle = FlatStyle.Flat, Font = font, Location = new Point(299, 8), Size = new Size(95, 30), Text = "OK", Name = "button_OK" };
			this.label_WindowTitle = new Label { AutoSize = true, Font = font, ForeColor = Color.White, Location = new Point(6, 6), Name = "label_WindowTitle", Text = "" };
			panel_PopUpBottom.Controls.Add(this.button_OK);
			panel_FormBase.Controls.Add(this.label_Msg);
			panel_FormBase.Controls.Add(panel_PopUpBottom);
			this.BackColor = Color.FromArgb(33, 150, 243);
			this.ClientSize = new Size(410, 200);
			this.Controls.Add(this.label_WindowTitle);
			this.Controls.Add(panel_FormBase);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.AcceptButton = this.button_OK;
			this.Name = "Form_MsgPopup_S";
			this.Text = "Form_MsgPopup_S";
		}
	}
}
