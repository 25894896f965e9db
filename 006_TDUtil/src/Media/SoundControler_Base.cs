/*
 * Wraps a WMPLib.WindowsMediaPlayer supplied by the owning form so one sound file can be played,
 * paused, resumed and stopped. Volume, balance and mute pass straight through to the player's
 * settings. The WMPlayer setter must run before any other member that touches _wmp, because it
 * both stores the player and subscribes to its PlayStateChange and MediaError events. Play copies
 * MediaFile and LoopMode into the player through init and then starts it. After that, the player's
 * state events drive Close, which clears Status, and they call empty virtual hooks that a derived
 * class can override. _isPause links Pause and Replay, so Replay resumes only after a Pause.
 */
using System.Windows.Forms;
using VeltaRel.FileIO;
using VeltaRel.Global;

namespace TDUtil.Media
{
    /// <summary>
    /// WMP7以降のバージョンに対応したWMPLayer基底クラス 
    /// 
    /// オーナーフォーム(親フォーム)において
    /// WMPLibのシンプルプレイヤー等を貼り付けて下記のようにします。
    /// wmp1.Enabled = false;
    /// </summary>
    public class SoundControler_Base
    {
        /// <summary>WindowsMediaPlayer </summary>
        protected WMPLib.WindowsMediaPlayer _wmp;

        /// <summary>システムログクラス</summary>
        protected SystemLogClass SLC = new SystemLogClass();

        /// <summary>サウンドファイルパス</summary>
        protected string _mediaFile;

        /// <summary>ループ再生指示値</summary>
        protected bool _loopMode;

        /// <summary>一時停止制御値</summary>
        protected bool _isPause;

        /// <summary>再生ステータス</summary>
        protected bool _isPlaying;

        /// <summary>ファイルパス</summary>
        public string MediaFile
        {
            get { return _mediaFile; }
            set { _mediaFile = value; }
        }

        /// <summary>ループ再生モード</summary>
        public bool LoopMode
        {
            get { return _loopMode; }
            set { _loopMode = value; }
        }

        /// <summary>再生ステータス（リードオンリー）</summary>
        public bool Status
        {
            // Status is true from Play until Close runs after a stop, a non-looping media end or a
            // media error. Stop itself does not clear it: the stopped event that follows does.
            get { return _isPlaying; }
        }

        /// <summary>音量値</summary>
        public int Volume
        {
            //音量範囲0～100
            get { return _wmp.settings.volume; }
            set
            {
                // Out-of-range values are not clamped to the nearest bound. For example, both 150
                // and -5 set the volume to 50.
                if (value >= 0 && value <= 100)
                {
                    _wmp.settings.volume = value;
                }
                else
                {
                    _wmp.settings.volume = 50;
                }
            }
        }

        /// <summary>左右バランス</summary>
        public int Balance
        {
            //バランス範囲-50～50
            get { return _wmp.settings.balance; }
            set
            {
                // Likewise, a balance of 80 or -80 resets to 0 rather than to the nearest limit of
                // 50 or -50.
                if (value >= -50 && value <= 50)
                {
                    _wmp.settings.balance = value;
                }
                else
                {
                    _wmp.settings.balance = 0;
                }
            }
        }

        /// <summary>ミュート</summary>
        public bool Mute
        {
            get { return _wmp.settings.mute; }
            set { _wmp.settings.mute = value; }
        }

        /// <summary>プレイヤー オブジェクト</summary>
        public WMPLib.WindowsMediaPlayer WMPlayer
        {
            get { return _wmp; }
            set
            {
                _wmp = value;
                // Handlers are attached on assignment, so the player's events reach this class
                // only when the player is set through this property.
                _wmp.PlayStateChange += WMPlayer_PlayStateChange;
                _wmp.MediaError += WMPlayer_MediaError;
            }
        }

        /// <summary>
        /// 再生データをセット
        /// </summary>
        protected virtual void init()
        {
            // Setting URL loads the file. Loop mode is applied on every Play, so a change to
            // LoopMode takes effect at the next Play.
            _wmp.URL = _mediaFile;
            _wmp.settings.setMode("loop", _loopMode);  //ループモード

            // Clearing the flag here means that after a fresh Play, Replay does nothing until
            // Pause is called again.
            _isPause = false;
        }

        /// <summary>
        /// 再生を開始
        /// </summary>
        public void Play()
        {
            //再生ステータスに値をインスタンス
            _isPlaying = true;
            //データセット
            init();
            //再生メソッドをコール
            _wmp.controls.play();
        }

        /// <summary>
        /// 再生を中止（停止）
        /// </summary>
        public void Stop()
        {
            //再生メソッドをコール
            _wmp.controls.stop();
        }

        /// <summary>
        /// 再生を中止（一時停止）
        /// </summary>
        public void Pause()
        {
            //一時停止制御値に値をインスタンス
            _isPause = true;
            //再生メソッドをコール
            _wmp.controls.pause();
        }

        /// <summary>
        /// 一時停止中なら再開する
        /// </summary>
        public void Replay()
        {
            //一時停止中なら判定
            if (_isPause)
            {
                //一時停止中以外に変更
                _isPause = false;
                //手前で停止した所から再生
                //最後まで再生した後では、最初から再生してしまう
                _wmp.controls.play();
            }
        }

        /// <summary>
        /// コンポーネントの廃棄（COM登録解除）
        /// </summary>
        public void Terminate()
        {
            //登録解除
            MessageFilter.Revoke();
        }

        /// <summary>
        /// サウンドメディアスレンダリングを閉じてクリーンアップする
        /// </summary>
        private void Close()
        {
            //サウンドメディアスレンダリングを閉じてクリーンアップする
            _wmp.close();
            //再生ステータスに値をインスタンス
            _isPlaying = false;
        }







        /// <summary>
        /// ステートの変化があったときに発生するイベント（_wmp.PlayStateChange）
        /// 派生クラスでイベントの処理を継承できるように処理してあります
        /// </summary>
        /// <param name="state">再生ステート</param>
        protected virtual void WMPlayer_PlayStateChange(int state)
        {
            // The event delivers the state as an int, which is cast to WMPPlayState. States not
            // listed here, such as buffering or transitioning, are ignored.
            switch ((WMPLib.WMPPlayState)state)
            {
                case WMPLib.WMPPlayState.wmppsMediaEnded:
                    // With LoopMode on, the player's loop setting restarts the file, so the player
                    // is left open and Status stays true. The ended hook still runs on each pass.
                    if (!LoopMode)
                    {
                        Close();
                    }
                    StateChangeMediaEnded();
                    break;

                case WMPLib.WMPPlayState.wmppsPaused:
                    StateChangePaused();
                    break;

                case WMPLib.WMPPlayState.wmppsPlaying:
                    StateChangePlaying();
                    break;

                case WMPLib.WMPPlayState.wmppsStopped:
                    // Both Stop and a stop started by the player end up here, which is how Stop
                    // comes to clear Status.
                    Close();
                    StateChangeStopped();
                    break;
            }
        }

        /// <summary>
        /// メソッドの処理を派生クラスで定義してます
        /// </summary>
        protected virtual void StateChangeMediaEnded()
        {
        }

        /// <summary>
        /// 処理を派生クラスで定義してます
        /// </summary>
        protected virtual void StateChangePaused()
        {
        }

        /// <summary>
        /// 処理を派生クラスで定義してます
        /// </summary>
        protected virtual void StateChangePlaying()
        {
        }

        /// <summary>
        /// メソッドの処理を派生クラスで定義してます
        /// </summary>
        protected virtual void StateChangeStopped()
        {
        }




        /// <summary>
        /// エラー発生時のイベント
        /// </summary>
        /// <param name="pMediaObject">エラーの発生したメディア</param>
        protected virtual void WMPlayer_MediaError(object pMediaObject)
        {
            // The media object is cast to IWMPMedia2 to reach its error item. The error code is
            // logged in hexadecimal together with the source URL, and then the player is closed.
            WMPLib.IWMPMedia2 mediaObject = (WMPLib.IWMPMedia2)pMediaObject;
            WMPLib.IWMPErrorItem errorItem = (WMPLib.IWMPErrorItem)mediaObject.Error;

            SLC.DebugFormat(19001011, errorItem.errorCode.ToString("X"), mediaObject.sourceURL);

            // Closing resets Status to false, so a file that fails to play leaves the wrapper in
            // the not-playing state.
            Close();
        }
    }
}
