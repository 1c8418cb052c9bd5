/*
 * Defines ndScheduleListItem, a schedule entry with name, text, all-day and read-only flags, a
 * start and end date, and display settings. Every constructor chains down to the six-argument one,
 * with defaults of empty name and text, not all-day, not read-only, and a half-hour span starting
 * now. The visible settings are grouped for a PropertyGrid, while the dates, Tag and IsInOneDay
 * are hidden from it. Internal fields hold per-date layout data for whatever draws the item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace PriviZo.Plugin
{
    [Serializable]
    public partial class ndScheduleListItem : IDisposable
    {
        private string m_name = string.Empty;
        private string m_text = string.Empty;
        private bool m_allDay = false;
        private bool m_readonly = false;
        /// <summary>
        /// These initializers read DateTime.Now, but every constructor ends in the six-argument
        /// one, which overwrites both dates.
        /// </summary>
        private DateTime m_startDate = System.DateTime.Now;
        private DateTime m_endDate = System.DateTime.Now.AddHours(0.5);
        private ContentAlignment m_textAlign = ContentAlignment.TopLeft;
        /// <summary>
        /// Each item creates its own Arial 8-point Font at construction.
        /// </summary>
        private Font m_font = new Font("Arial", 8);
        private Color m_backColor = Color.White;
        private Color m_foreColor = Color.Black;
        private Color m_borderColor = Color.Blue;
        private object m_tag = null;

        /// <summary>
        /// Category puts these properties under one heading in a PropertyGrid. The Browsable(false)
        /// members further down are left out of it.
        /// </summary>
        [Category("ScheduleListItem")]
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        [Category("ScheduleListItem")]
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }
        [Category("ScheduleListItem")]
        public bool AllDay
        {
            get { return m_allDay; }
            set { m_allDay = value; }
        }
        [Category("ScheduleListItem")]
        public bool Readonly
        {
            get { return m_readonly; }
            set { m_readonly = value; }
        }
        [Category("ScheduleListItem")]
        public ContentAlignment TextAlign
        {
            get { return m_textAlign; }
            set { m_textAlign = value; }
        }
        [Category("ScheduleListItem")]
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; }
        }
        [Category("ScheduleListItem")]
        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }
        [Category("ScheduleListItem")]
        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; }
        }
        [Category("ScheduleListItem")]
        public Color BorderColor
        {
            get { return m_borderColor; }
            set { m_borderColor = value; }
        }

        #region hidden field

        [Browsable(false)]
        public bool IsInOneDay
        {
            get;
        }
        [Browsable(false)]
        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }
        [Browsable(false)]
        public DateTime EndDate
        {
            get { return m_endDate; }
            set { m_endDate = value; }
        }
        #endregion hidden field
        [Browsable(false)]
        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        /// <summary>
        /// Internal layout state. The two dictionaries are keyed by the full DateTime, time of day
        /// included, so dates that differ only by time are separate keys.
        /// </summary>
        internal int SortIndex;

        internal List<int> ConflictIndexList = new List<int>();
        internal Dictionary<DateTime, Rectangle> DateRectDic
            = new Dictionary<DateTime, Rectangle>();
        internal Dictionary<DateTime, int> DateConflictDic
            = new Dictionary<DateTime, int>();

        public ndScheduleListItem()
            : this("")
        {
        }

        public ndScheduleListItem(string text)
            : this("", text)
        {
        }

        public ndScheduleListItem(string name, string text)
            : this(name, text, false)
        {
        }

        /// <summary>
        /// Start reads DateTime.Now and end reads it a second time and adds 0.5 hours. The span is
        /// half an hour plus whatever time passed between the two readings.
        /// </summary>
        public ndScheduleListItem(string name, string text, bool allDay)
            : this(name, text, allDay, System.DateTime.Now, System.DateTime.Now.AddHours(0.5))
        {
        }

        public ndScheduleListItem(string name, string text,
            DateTime start, DateTime end)
            : this(name, text, false, start, end)
        {
        }

        public ndScheduleListItem(string name, string text, bool allDay,
         DateTime start, DateTime end)
            : this(name, text, allDay,
            start, end, false)
        {
        }

        /// <summary>
        /// Every other constructor ends here. It stores the values as given and checks neither that
        /// end follows start nor that name and text are non-null.
        /// </summary>
        public ndScheduleListItem(string name, string text, bool allDay,
            DateTime start, DateTime end, bool isReadonly)
        {
            m_name = name;
            m_text = text;
            m_allDay = allDay;
            m_startDate = start;
            m_endDate = end;
            m_readonly = isReadonly;
        }
    }

    public class ReapetWays
    {
    }
}
