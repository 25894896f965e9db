// Stand-in for Windows Media Player (WMPLib.WindowsMediaPlayer, a Windows COM control): no sound device here,
// so play/pause/stop only move the play state and raise PlayStateChange; a missing file raises MediaError.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WMPLib
{
    [ComImport, Guid("94D55E95-3FAC-11D3-B155-00C04F79FAA6")]
    public interface IWMPMedia { }

    public enum WMPPlayState
    {
        wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3, wmppsScanForward = 4, wmppsScanReverse = 5,
        wmppsBuffering = 6, wmppsWaiting = 7, wmppsMediaEnded = 8, wmppsTransitioning = 9, wmppsReady = 10, wmppsReconnecting = 11
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);
    public delegate void _WMPOCXEvents_MediaErrorEventHandler(object pMediaObject);

    public class IWMPSettings
    {
        System.Collections.Generic.Dictionary<string, bool> _modes = new System.Collections.Generic.Dictionary<string, bool>();
        public int volume { get; set; } = 50;
        public int balance { get; set; }
        public bool mute { get; set; }
        public void setMode(string bstrMode, bool varfMode) { _modes[bstrMode] = varfMode; }
        public bool getMode(string bstrMode) { bool v; return _modes.TryGetValue(bstrMode, out v) && v; }
    }

    public class IWMPControls
    {
        readonly WindowsMediaPlayer _p;
        internal IWMPControls(WindowsMediaPlayer p) { _p = p; }
        public void play()
        {
            if (!File.Exists(_p.URL)) { _p.RaiseError(); return; }
            // This stub goes straight to wmppsPlaying, whereas Windows Media Player usually passes
            // through states such as wmppsTransitioning and wmppsBuffering first, raising
            // PlayStateChange for each.
            _p.SetState(WMPPlayState.wmppsPlaying);
        }
        public void pause() { if (_p.playState == WMPPlayState.wmppsPlaying) _p.SetState(WMPPlayState.wmppsPaused); }
        public void stop() { if (_p.playState != WMPPlayState.wmppsUndefined) _p.SetState(WMPPlayState.wmppsStopped); }
    }

    class Media : IWMPMedia2, IWMPErrorItem
    {
        public string sourceURL { get; set; }
        public IWMPErrorItem Error => this;
        public int errorCode => unchecked((int)0xC00D1197); // NS_E_FILE_NOT_FOUND
    }

    public class WindowsMediaPlayer
    {
        public WindowsMediaPlayer() { controls = new IWMPControls(this); }
        /// <summary>
        /// Setting URL here only stores the path; in Windows Media Player, with settings.autoStart
        /// at its default of true, setting URL also starts playback.
        /// </summary>
        public string URL { get; set; } = "";
        public IWMPSettings settings { get; } = new IWMPSettings();
        public IWMPControls controls { get; }
        public WMPPlayState playState { get; private set; }
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_MediaErrorEventHandler MediaError;
        internal void SetState(WMPPlayState s) { playState = s; PlayStateChange?.Invoke((int)s); }
        internal void RaiseError() { MediaError?.Invoke(new Media { sourceURL = URL }); }
        public void close() { playState = WMPPlayState.wmppsUndefined; }
    }
}
