/*
 * Detects changes to measurement picture files by recording a few bytes at a fixed offset in each
 * file and later re-reading and comparing them. SetPictureCode stores those baseline bytes on each
 * object. CheckStart arms a one-second timer that runs the comparison over the whole list after
 * the requested number of ticks, unless the run is cancelled. Changed objects are flagged and
 * queued, then handed out one at a time through alcMeasObj, and CheckCompleted is raised after a
 * pass that was not cancelled. checkOffset and checkCount must stay the same between
 * SetPictureCode and the check, because both reads use them.
 */
using RecCore.Common;
using RecCore.Object;
using System;
using System.Collections.Generic;
using System.IO;
using VeltaRel.FileIO;

namespace AlcUtil.PurposeLogic
{
    public class CheckFalsification_Base
    {
        /// <summary>
        /// Upper limit, in timer ticks, that CheckStart accepts for the delay; at the 1000 ms
        /// interval this is 60 seconds.
        /// </summary>
        protected const int MAX_DELAY_TIME = 60;

        protected SystemLogClass _SLC;

        protected bool _isCancel;

        /// <summary>
        /// Byte position in the picture file where the compared bytes start; the setter keeps it
        /// within 0..4096.
        /// </summary>
        protected int _checkOffset = 1280;

        /// <summary>
        /// Number of bytes read and compared; the setter keeps it within 1..10.
        /// </summary>
        protected int _checkCount = 3;

        protected List<AlcMeasureObject> _testObjLst = new List<AlcMeasureObject>();

        protected List<AlcMeasureObject> _resultObjLst;

        protected System.Timers.Timer _timer;

        protected int _delayTime;

        protected int _timerCounter;

        protected bool _isTimerProc;

        public CheckFalsification_Base()
        {
            _SLC = new SystemLogClass();

            _timer = new System.Timers.Timer();
            // One tick per second, so _delayTime and _timerCounter count seconds.
            _timer.Interval = 1000;
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(_TimerElapsed);

        }

        public virtual int checkOffset
        {
            get
            {
                return this._checkOffset;
            }
            set
            {
                // An out-of-range value is ignored silently and the previous offset stays in
                // effect.
                if (0 <= value && value <= 4096)
                {
                    this._checkOffset = value;
                }
            }
        }

        public virtual int checkCount
        {
            get
            {
                return this._checkCount;
            }
            set
            {
                if (0 < value && value <= 10)
                {
                    this._checkCount = value;
                }
            }
        }


        /// <summary>
        /// Stops at the first object whose file cannot be read and returns false; objects earlier
        /// in the list keep the codes already written to them.
        /// </summary>
        public virtual bool SetPictureCode(List<AlcMeasureObject> _objList)
        {
            foreach (AlcMeasureObject _alcMeasObj in _objList)
            {
                if (!SetPictureCode(_alcMeasObj))
                {
                    return false;
                }
            }

            return true;
        }

        public virtual bool SetPictureCode(AlcMeasureObject _alcMeasObj)
        {
            byte[] _code = new byte[this._checkCount];
            if (_GetPictureCode(_alcMeasObj.sokutei_picFileName, ref _code))
            {
                _alcMeasObj.sokutei_picCheckCd = _code;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false without starting when the list is empty or the delay is outside 0..60.
        /// With delay 5 the check runs on the fifth tick; with delay 0 the first tick makes the
        /// counter 1, which is &gt;= 0, so the check runs after about one second.
        /// </summary>
        public virtual bool CheckStart(List<AlcMeasureObject> _objLst, int _delay)
        {
            if (_objLst.Count == 0)
            {
                return false;
            }

            if (_delay < 0 || MAX_DELAY_TIME < _delay)
            {
                return false;
            }

            // A new result list is created, so flagged objects from a previous run that were not
            // yet read through alcMeasObj are dropped.
            _resultObjLst = new List<AlcMeasureObject>();

            // The caller's list is kept by reference and is walked later on the timer thread.
            this._testObjLst = _objLst;

            _delayTime = _delay;
            _isCancel = false;
            _timerCounter = 0;
            _isTimerProc = false;


            _timer.Start();

            return true;
        }

        /// <summary>
        /// Only sets the flag, and returns false if it was already set. The timer stops on its next
        /// tick, or _CheckExec leaves before the next object. CheckStart clears the flag again.
        /// </summary>
        public virtual bool CheckCancel()
        {
            if (!_isCancel)
            {
                _isCancel = true;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// タイマー起動処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void _TimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer can raise Elapsed on a thread-pool thread while an earlier call
            // is still running, so this flag skips ticks that overlap a running tick.
            if (!_isTimerProc)
            {
                _isTimerProc = true;

                if (_isCancel)
                {
                    _timer.Stop();
                    return;
                }
                _timerCounter++;
                if (_timerCounter >= _delayTime)
                {
                    _timer.Stop();
                    /// 画像表示判定処理
                    this._CheckExec();
                }
                _isTimerProc = false;
            }

        }

        public event EventHandler CheckCompleted;

        protected virtual void _CheckExec()
        {
            // Cancellation is checked before each object, and a cancelled pass returns without
            // raising CheckCompleted.
            for (int i = 0; i < _testObjLst.Count; i++)
            {
                if (_isCancel == true)
                {
                    return;
                }

                _CheckPictureCode(_testObjLst[i]);
            }

            this.CheckCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Compares the fresh bytes with the stored code one by one. The first mismatch flags the
        /// object, queues it once, logs and returns false. A file that cannot be read returns true,
        /// so it is not counted as changed. The stored code must hold at least _checkCount bytes,
        /// which holds when SetPictureCode ran with the same count.
        /// </summary>
        protected virtual bool _CheckPictureCode(AlcMeasureObject _alcMeasObj)
        {
            byte[] _code = new byte[this._checkCount];

            if (_GetPictureCode(_alcMeasObj.sokutei_picFileName, ref _code))
            {
                byte[] measCode = _alcMeasObj.sokutei_picCheckCd;

                for (int i = 0; i < this._checkCount; i++)
                {
                    if (_code[i] != measCode[i])
                    {
                        _alcMeasObj.isSokutei_picCheckResult = true;
                        this._resultObjLst.Add(_alcMeasObj);
                        _SLC.Info(63201012);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Dequeues the oldest flagged object and returns a clone of it, or null when the queue is
        /// empty.
        /// </summary>
        public virtual AlcMeasureObject alcMeasObj
        {
            get
            {
                if (_resultObjLst.Count > 0)
                {
                    AlcMeasureObject _obj = (AlcMeasureObject)this._resultObjLst[0].Clone();
                    this._resultObjLst.RemoveAt(0);
                    return _obj;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns false when the resolved path is empty, the file is missing, the read throws, or
        /// the file is too short. For example, offset 1280 and count 3 need a file of at least 1283
        /// bytes, and bytes 1280..1282 are copied.
        /// </summary>
        protected virtual bool _GetPictureCode(string _picFile, ref byte[] _retCode)
        {
            byte[] _retCd = new byte[this._checkCount];
            string _fullPath = ConvertUtil.ConvertSerch_Sokutei_PicFile_FullPath(_picFile);

            if (_fullPath.Equals(string.Empty))
            {
                return false;
            }

            if (!File.Exists(_fullPath))
            {
                _SLC.DebugFormat(63202013, _fullPath);
                return false;
            }

            byte[] fileImage = null;
            try
            {
                fileImage = System.IO.File.ReadAllBytes(_fullPath);
            }
            catch (Exception e)
            {
                _SLC.Warn(63201993, e);
                return false;
            }

            // A file that ends before the offset is logged as Info. A file that reaches the offset
            // but not the full count is logged as Warn, with the same message code.
            if (fileImage.Length < this._checkOffset)
            {
                _SLC.Info(63201022);
                return false;
            }

            if (fileImage.Length < this._checkOffset + this._checkCount)
            {
                _SLC.Warn(63201022);
                return false;
            }

            /// Offset + checkCount
            Buffer.BlockCopy(fileImage, _checkOffset, _retCd, 0, _checkCount);

            _retCode = _retCd;
            return true;
        }
    }


    /// <summary>
    /// Adds nothing to the base class; it only provides a concrete type to create.
    /// </summary>
    public class CheckFalsification : CheckFalsification_Base
    {

        public CheckFalsification()
        {

        }
    }
}
