/*
 * Holds event data for three calendar changes: a new first displayed date, a new number of
 * displayed days, and a new selection range. The first two carry a writable new value next to a
 * read-only old one, plus a Cancel flag that starts false. A handler can therefore replace the new
 * value or set Cancel, while the old value stays as it was at construction.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
namespace PriviZo.Plugin
{
    public class FirstDateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// There is no setter, so only the two-argument constructor fills this in. After the
        /// parameterless constructor it stays DateTime.MinValue.
        /// </summary>
        public DateTime OldFirstDate
        {
            get{return oldFirstDate;}
        }
        public DateTime NewFirstDate
        {
            set{newFirstDate = value;}
            get{return newFirstDate;}
        }
        public bool Cancel
        {
            set{cancel = value;}
            get{return cancel;}
        }

        private DateTime oldFirstDate;
        private DateTime newFirstDate;
        private bool cancel;

        /// <summary>
        /// Leaves both dates at DateTime.MinValue and Cancel at false.
        /// </summary>
        public FirstDateChangedEventArgs() {}
     
        public FirstDateChangedEventArgs(DateTime oldDate, DateTime newDate)
        {
            oldFirstDate = oldDate;
            newFirstDate = newDate;
            cancel = false;
        }
    }

    public class DisplayDaysChangedEventArgs : EventArgs
    {
        public int OldDisplayDays
        {
            get{return oldDisplayDays;}
        }
        public int NewDisplayDays
        {
            set{newDisplayDays = value;}
            get{return newDisplayDays;}
        }
        /// <summary>
        /// Read-only; only the three-argument constructor sets it, together with the old and new
        /// day counts.
        /// </summary>
        public DateTime FirstDate
        {
            get{return firstDate;}
        }
        public bool Cancel
        {
            set{cancel = value;}
            get{return cancel;}
        }

        private int oldDisplayDays;
        private int newDisplayDays;
        private DateTime firstDate;
        private bool cancel;

        /// <summary>
        /// Leaves both day counts at 0 and FirstDate at DateTime.MinValue.
        /// </summary>
        public DisplayDaysChangedEventArgs(){}
        public DisplayDaysChangedEventArgs(DateTime firstDate, int oldDays, int newDays)
        {
            this.firstDate = firstDate;
            oldDisplayDays = oldDays;
            newDisplayDays = newDays;
            cancel = false;
        }
    }

    public class SelectionRangeChangedEventArgs : EventArgs
    {
        public DateTime Start
        {
            set{start = value;}
            get{return start;}
        }
        public DateTime End
        {
            set{end = value;}
            get{return end;}
        }

        private DateTime start;
        private DateTime end;

        public SelectionRangeChangedEventArgs(){}
        /// <summary>
        /// Stores start and end as given; nothing checks that start comes before end.
        /// </summary>
        public SelectionRangeChangedEventArgs(DateTime start, DateTime end)
        {
            this.start = start;
            this.end = end;
        }
    }
}
