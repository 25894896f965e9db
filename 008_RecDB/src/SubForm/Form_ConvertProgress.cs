/*
 * Shows a small fixed dialog with no close box that runs a caller-supplied worker on a background
 * thread once the form is shown. It ends with OK when the worker returns true, and with Abort when
 * the worker returns false or throws. The worker and the form share one Progress object: the
 * worker writes Now and Max, and a 200 ms UI timer reads them to move the bar.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RecDB.SubForm
{
    /// <summary>
    /// DB変換の進捗画面。表示と同時に処理関数を別スレッドで実行し、成功でOK、失敗でAbortを返して閉じる。
    /// </summary>
    public class Form_ConvertProgress : Form
    {
        /// <summary>進捗(処理済み件数 / 全件数)</summary>
        public class Progress
        {
            public int Now { get; set; }
            public int Max { get; set; }
        }

        /// <summary>進捗画面で実行する処理</summary>
        public delegate bool ProgressWorkerFunc(object[] parameters, Progress progress);

        private readonly ProgressWorkerFunc _func;
        private readonly object[] _param;
        private readonly Progress _progress;
        /// <summary>
        /// Maximum 1000 gives the bar per-mille steps, so counts of any size map onto the same
        /// range.
        /// </summary>
        private readonly ProgressBar _bar = new ProgressBar { Dock = DockStyle.Fill, Maximum = 1000 };
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };

        public Form_ConvertProgress(ProgressWorkerFunc func, object[] param, Progress progress)
        {
            _func = func;
            _param = param;
            _progress = progress ?? new Progress();
            Text = "データ変換中";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(400, 30);
            Controls.Add(_bar);
            _timer.Tick += (s, e) => ShowProgress();
            Shown += (s, e) => Start();
        }

        private void ShowProgress()
        {
            // While Max is still 0 the worker has not set a total; skipping this case avoids a
            // division by zero.
            if (_progress.Max > 0)
                _bar.Value = (int)Math.Min(1000L, 1000L * _progress.Now / _progress.Max);
        }

        private void Start()
        {
            _timer.Start();
            new Thread(() =>
            {
                bool ok = false;
                // An exception from the worker counts as failure, so the dialog still closes with
                // Abort.
                try { ok = _func(_param, _progress); }
                catch (Exception) { ok = false; }
                // The result goes back through BeginInvoke because the timer and DialogResult
                // belong to the UI thread; setting DialogResult is what ends a ShowDialog call.
                BeginInvoke(new Action(() =>
                {
                    _timer.Stop();
                    DialogResult = ok ? DialogResult.OK : DialogResult.Abort;
                }));
            }) { IsBackground = true }.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
