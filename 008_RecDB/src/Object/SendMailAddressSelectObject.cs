/*
 * Holds a group switch and an optional date for a send-mail-address select. As with the member
 * dates, assigning the date raises a read-only flag, and nothing here lowers it.
 */
using System;
using CommonSection = VeltaRel.Global.TDUtilGlobalConstClass.CommonSection;

namespace RecDB.Object
{
    public class SendMailAddressSelectObject
    {
        /// <summary>
        /// Starts at Switch.All (-1), not at default(Switch), which is None (0). A zero value or a
        /// default-initialized Switch field therefore means None, not All.
        /// </summary>
        protected Switch _cd_sw = Switch.All;
        public virtual Switch cd_sw
        {
            get { return _cd_sw; }
            set { _cd_sw = value; }
        }

        protected bool _isSmail_Date = false;
        public virtual bool isSmail_Date
        {
            get { return _isSmail_Date; }
        }

        protected DateTime _Smail_DateTime = CommonSection.MIN_DATE;
        public virtual DateTime Smail_DateTime
        {
            get { return this._Smail_DateTime; }
            set
            {
                this._Smail_DateTime = value;
                _isSmail_Date = true;
            }

            
        }

        public enum Switch
        {
            /// <summary>
            /// none
            /// </summary>
            None = 0,
            All = -1,
            /// <summary>
            /// グループ1
            /// </summary>
            Group1 = 1,
            /// <summary>
            /// グループ2
            /// </summary>
            Group2 = 2,
            /// <summary>
            /// 送信マスタ用SendMailAddressGroupCD
            /// </summary>
            SednMailAddressGroupCD = 3

        }

    }
}
