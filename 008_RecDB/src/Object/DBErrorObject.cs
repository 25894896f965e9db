/*
 * Carries the outcome of one database call as an error number plus error, exception, inner
 * exception and SQL text strings, all readable and writable through virtual properties.
 */
using System;

namespace RecDB.Object
{
    public class DBErrorObject
    {
        /// <summary>エラーコード：0　は正常</summary>
        public const int ERRNO_NON_ERR = 0;
        
        /// <summary>
        /// Starts at ERRNO_NON_ERR (0), and every string starts empty, so a newly created instance
        /// reads as no error until a caller sets err_No.
        /// </summary>
        protected int _err_No = ERRNO_NON_ERR;
        public virtual int err_No
        {
            get { return _err_No; }
            set { _err_No = value; }
        }

        protected string _err_message = "";
        public virtual string err_message
        {
            get { return _err_message; }
            set { _err_message = value; }
        }
        protected string _ex_message = "";
        public virtual string ex_message
        {
            get { return _ex_message; }
            set { _ex_message = value; }
        }
        protected string _ex_in_message = "";
        public virtual string ex_in_message
        {
            get { return _ex_in_message; }
            set { _ex_in_message = value; }
        }
        protected string _err_sql = "";
        public virtual string err_sql
        {
            get { return _err_sql; }
            set { _err_sql = value; }
        }

    }
}
