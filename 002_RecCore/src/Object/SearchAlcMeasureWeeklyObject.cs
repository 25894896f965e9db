/*
 * Plain holder of a monitor order and a date; the date defaults to DateTime.Now at creation, with
 * the time included.
 */
using System;

namespace RecCore.Object
{
    public class SearchAlcMeasureWeeklyObject
    {
        protected int _monitor_order;
        protected DateTime _monitor_date = DateTime.Now;

        public virtual int monitor_order
        {
            get { return _monitor_order; }
            set { _monitor_order = value; }

        }

        public virtual DateTime Monitor_date
        {
            get { return _monitor_date; }
            set { _monitor_date = value; }
        }
    }
}
