/*
 * Base form for the app's popups. It holds references to title, message and button controls that a
 * subclass assigns, an optional countdown that closes the form, and the value of the chosen
 * button. Subclasses build their controls, set WindowTitle, MessageLabel and the button
 * properties, and then call ReadyToShow. That call applies the stored title and message, hooks the
 * Click handlers and enables dragging. A Yes or No click records BTNCD_YES or BTNCD_NO in BtnValue
 * and then closes or hides the form, depending on isCloseForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TDUtil;
using TDUtil.FormLogic;

namespace RecCore.SubForm
{
	/// <summary>
	/// フォーム共通処理
	/// </summary>
	public class PopupBase : System.Windows.Forms.Form
	{
		#region "変数"
        /// <summary>
        /// Win32 window-class style bits OR-ed into CreateParams.ClassStyle: 131072 is 0x20000 and
        /// 512 is 0x200.
        /// </summary>
        protected const int CS_DROPSHADOW = 131072;
        protected const int CS_NOCLOSE = 512;
        /// <summary>
        /// ボタン選択値　キャンセル
        /// </summary>
        public const int BTNCD_CANCEL = 0;
        /// <summary>
        /// ボタン選択値　はい
        /// </summary>
        public const int BTNCD_YES = 1;
        /// <summary>
        /// ボタン選択値　いいえ
        /// </summary>
        public const int BTNCD_NO = 2;
#endregion
        #region  "共通変数"

        protected Label _labelTitle;

        protected Label _labelMessage;

        protected Button _buttonOK;

        protected Button _buttonYES;

        protected Button _buttonNO;

        /// <summary>
        /// ウィンドウタイトル
        /// </summary>
        public virtual Label WindowTitle
        {
            get { return _labelTitle; }
            set { _labelTitle = value; }
        }

        /// <summary>
        /// メッセージ
        /// </summary>
        public virtual Label MessageLabel
        {
            get { return _labelMessage; }
            set { _labelMessage = value; }
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        public virtual Button OkButton
        {
            get { return _buttonOK; }
            set { _buttonOK = value; }
        }

        /// <summary>
        /// Yesボタン
        /// </summary>
        public virtual Button YesButton
        {
            get { return _buttonYES; }
            set { _buttonYES = value; }
        }

        /// <summary>
        /// Noボタン
        /// </summary>
        public virtual Button NoButton
        {
            get { return _buttonNO; }
            set { _buttonNO = value; }
        }

        /// <summary>
        /// OKボタン表示名
        /// </summary>
        public virtual string OkButtonCaption
        {
            // This setter, like YesButtonCaption, NoButtonCaption, LblTitleName and txtDetail,
            // dereferences the control directly. The matching control property must be assigned
            // first, or the setter throws NullReferenceException.
            set { _buttonOK.Text = value; }
        }

        /// <summary>
        /// Yesボタン表示名
        /// </summary>
        public virtual string YesButtonCaption
        {
            set { _buttonYES.Text = value; }
        }

        /// <summary>
        /// Noボタン表示名
        /// </summary>
        public virtual string NoButtonCaption
        {
            set { _buttonNO.Text = value; }
        }

        /// <summary>
        /// フォームを消すまでのフラグ
        /// </summary>
        public virtual bool isCloseForm
        {
            set { _isCloseForm = value; }
        }

        /// <summary>
        /// ウィンドウタイトル(設定用)
        /// </summary>
        public virtual string LblTitleName
        {
            set { _labelTitle.Text = value; }
        }

        /// <summary>
        /// メッセージ(設定用)
        /// </summary>
        public virtual string txtDetail
        {
            set { _labelMessage.Text = value; }
        }

        /// <summary>
        /// 選択ボタンの値
        /// </summary>
        public virtual int BtnValue
        {
            // Stays -1 until Yes or No is clicked. OK clicks and the countdown close do not change
            // it.
            get { return _btnValue; }
            set { _btnValue = value; }
        }

        #endregion

        #region "非公開変数"

        /// <summary>
        /// 退室までの時間
        /// </summary>
        protected int _dispTime = -1;

        /// <summary>
        /// タイトル文字
        /// </summary>
        protected string _dispTitle = "";

        /// <summary>
        /// メッセージ
        /// </summary>
        protected string _dispMessage = "";

        /// <summary>
        /// カウントダウン用タイマー
        /// </summary>
        protected Timer _timer = new Timer();

        /// <summary>
        /// フォームを消すかどうか
        /// </summary>
        protected bool _isCloseForm = true;

        /// <summary>
        /// 選択ボタンの値
        /// </summary>
        protected int _btnValue = -1;

        #endregion

        #region "コンストラクタ／デストラクタ"

        /// <summary>
        /// 初期化処理
        /// </summary>
        public PopupBase()
        {
            // No countdown is started, so the form stays open until a button closes it.
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="dispTime">退室までの時間</param>
        /// <param name="dispMessage">表示メッセージ</param>
        /// <param name="dispTitle">表示タイトル</param>
        public PopupBase(int dispTime, string dispMessage, string dispTitle)
        {

            this.ShowInTaskbar = false;
            // A value of zero or less means no auto-close. The timer is never hooked or enabled in
            // that case.
            if (dispTime > 0)
            {
                _dispTime = dispTime;
                _timer.Tick += new EventHandler(Timer_Tick);
                // One tick per second, so dispTime counts seconds. For example, 5 closes the form
                // on the fifth tick, about 5 seconds after construction.
                _timer.Interval = 1000;
                _timer.Enabled = true;
            }
            // Only stored here. They reach the labels in ReadyToShow, after the subclass has
            // assigned those labels.
            _dispMessage = dispMessage;
            _dispTitle = dispTitle;
           
        }
        #endregion

        #region "ユーザー定義関数"

        protected override CreateParams CreateParams
        {
            get
            {
                // Styles are added to the base parameters, so the window keeps its other settings.
                CreateParams cp = base.CreateParams;

                // ドロップシャドー付きになるようにする 
                cp.ClassStyle |= CS_DROPSHADOW;

                // 親フォームの閉じるボタンを押せないようにする 
                cp.ClassStyle |= CS_NOCLOSE;

                return cp;
            }
        }

        /// <summary>
        /// 準備完了後処理
        /// </summary>
        protected virtual void ReadyToShow()
        {
            //ドラッグでのフォーム移動ロジック登録（タイトルバー4pixはドラッグ不可）
            new FormDragMover(this, 4).AddDragMoverControl(_labelTitle);

            //タイトル
            if (!string.IsNullOrEmpty(_dispTitle))
            {
                // A title is applied only when one was given, so an empty _dispTitle leaves the
                // label's current text. The message, by contrast, is always written, even when
                // empty.
                this.WindowTitle.Text = _dispTitle;
            }

            //メッセージ
            this.MessageLabel.Text = _dispMessage;

            //各ボタンのイベントを登録する
            if (this._buttonOK != null)
            {
                // Each handler is hooked only for a button the subclass assigned. For example, a
                // yes/no dialog without an OK button gets just the Yes and No handlers.
                this._buttonOK.Click += new System.EventHandler(this.button_OK_Click);
            }
            if (this._buttonYES != null)
            {
                this._buttonYES.Click += new System.EventHandler(this.button_Yes_Click);
            }
            if (this._buttonNO != null)
            {
                this._buttonNO.Click += new System.EventHandler(this.button_No_Click);
            }

            // Captures the location and size the form has at this point. Maximizing then keeps
            // those bounds instead of filling the screen.
            this.MaximizedBounds = new Rectangle(
                this.Left,
                this.Top,
                this.Size.Width,
                this.Size.Height);
        }


        /// <summary>
        /// カウントダウン用Timerイベント
        /// </summary>
        protected virtual void Timer_Tick(object sender, EventArgs e)
        {
            _dispTime--;
            // Checks for exactly zero. A start value of 3 closes on the third tick, and the timer
            // is turned off so it never goes below zero.
            if (_dispTime == 0)
            {
                _timer.Enabled = false;
                this.Close();
            }
        }

        /// <summary>
        /// ボタンOKクリック時処理
        /// </summary>
        protected virtual void button_OK_Click(object sender, EventArgs e)
        {
            // The default, true, disposes the window. False only hides it, so the same instance
            // can be shown again.
            if (_isCloseForm)
            {
                this.Close();
            }
            else
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// ボタンYesクリック時処理
        /// </summary>
        protected virtual void button_Yes_Click(object sender, EventArgs e)
        {
            // The value is recorded before closing, so BtnValue can be read once the dialog has
            // returned.
            _btnValue = BTNCD_YES;
            if (_isCloseForm)
            {
                this.Close();
            }
            else
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// ボタンNoクリック時処理
        /// </summary>
        protected virtual void button_No_Click(object sender, EventArgs e)
        {
            // Mirrors button_Yes_Click, but stores BTNCD_NO.
            _btnValue = BTNCD_NO;
            if (_isCloseForm)
            {
                this.Close();
            }
            else
            {
                this.Visible = false;
            }
        }

#endregion

    }
}
