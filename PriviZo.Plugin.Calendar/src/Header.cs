/*
 * Defines the parts of ndMonthCalendar: Header, WeekNumber, Week, Month, Footer and the Day cells
 * that fill Month. Each part keeps a reference to the calendar and builds its own 8.25-point Font
 * from the family of the calendar's Font. It also keeps colors, an alignment and a Region covering
 * its area. IsVisible tests a clip rectangle (or, for Day, a point) against that Region. Dispose
 * releases the Region and the part's own Font, so the Region must be assigned before either method
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
namespace PriviZo.Plugin
{
    /// <summary>
    /// Holds the caption text, a date string, year and month selector flags, and rectangles and
    /// states for its buttons. Only getters are exposed here.
    /// </summary>
    internal class Header : IDisposable
    {
        /// <summary>
        /// The constructor reads this calendar's Font only for its family name. A later change to
        /// the calendar's Font does not reach the header's own Font.
        /// </summary>
        private ndMonthCalendar m_calendar;
        /// <summary>
        /// These SystemColors values are replaced in the constructor, so a header always starts
        /// with RGB(0,84,227) behind white text.
        /// </summary>
        private Color m_backColor = SystemColors.ActiveCaption;
        private Color m_foreColor = SystemColors.ActiveCaptionText;
        private Font m_font;
        private string m_text;
        private string m_dateString;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Both selector flags default to true and have only getters here.
        /// </summary>
        private bool m_yearSelector = true;
        private bool m_monthSelector = true;
        /// <summary>
        /// IsVisible and Dispose both dereference this field without a null check, so it must be
        /// set before either is called.
        /// </summary>
        private Region m_region;

        /// <summary>
        /// Holds a rectangle and a state for each of four buttons. All rectangles start empty (all
        /// zeros) and all states start as ButtonState.Flat.
        /// </summary>
        private Rectangle m_prevYearBtnRect = new Rectangle();
        private Rectangle m_nextYearBtnRect = new Rectangle();
        private ButtonState m_prevYearBtnState = ButtonState.Flat;
        private ButtonState m_nextYearBtnState = ButtonState.Flat;
        private Rectangle m_prevBtnRect = new Rectangle();
        private Rectangle m_nextBtnRect = new Rectangle();
        private ButtonState m_prevBtnState = ButtonState.Flat;
        private ButtonState m_nextBtnState = ButtonState.Flat;
        private Rectangle m_textRect = new Rectangle();
        private Rectangle m_rect = new Rectangle();

        /// <summary>
        /// Starts false; nothing shown here changes it.
        /// </summary>
        private bool isMouseDown = false;

        public Header(ndMonthCalendar calendar)
        {
            m_calendar = calendar;

            m_backColor = Color.FromArgb(0, 84, 227);
            m_foreColor = Color.White;
            // Builds a separate bold Font that this header owns and releases in Dispose. The
            // calendar's own Font is never disposed here.
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Bold);
        }

        internal Color BackColor
        {
            get { return m_backColor; }
        }
        internal Color ForeColor
        {
            get { return m_foreColor; }
        }
        internal Font Font
        {
            get { return m_font; }
        }
        internal string Text
        {
            get { return m_text; }
        }
        internal string DateString
        {
            get { return m_dateString; }
        }
        internal ContentAlignment TextAlign
        {
            get { return m_textAlign; }
        }
        internal bool YearSelector
        {
            get { return m_yearSelector; }
        }
        internal bool MonthSelector
        {
            get { return m_monthSelector; }
        }
        /// <summary>
        /// Returns true when any part of clip lies inside the header region.
        /// </summary>
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// Disposes the Region first, then the Font. After this, neither Font nor IsVisible may be
        /// used.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }

    /// <summary>
    /// Uses the same Font setup as Header, but with black regular text on white. It stores the week
    /// numbers in one list and their rectangles in another.
    /// </summary>
    internal class WeekNumber:IDisposable
    {
        private ndMonthCalendar m_calendar;
        private Color m_backColor;
        private Color m_foreColor;
        private Font m_font;
        private System.Drawing.ContentAlignment m_textAlign
            = System.Drawing.ContentAlignment.MiddleCenter;
        private List<int> m_weekNumberList = new List<int>();
        private List<Rectangle> m_weekNumberRectList = new List<Rectangle>();
        private Rectangle m_rect = new Rectangle();
        private System.Drawing.Region m_region;

        public WeekNumber(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        internal Color BackColor
        {
            get { return m_backColor; }
        }
        internal Color ForeColor
        {
            get { return m_foreColor; }
        }
        internal Font Font
        {
            get { return m_font; }
        }
        internal ContentAlignment TextAlign
        {
            get { return m_textAlign; }
        }
        /// <summary>
        /// Returns a read-only wrapper over the live list, not a copy. Later changes to the list
        /// show through it, but callers cannot add or remove items.
        /// </summary>
        internal ReadOnlyCollection<int> WeekNumberList
        {
            get { return m_weekNumberList.AsReadOnly(); }
        }
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }

    /// <summary>
    /// Follows the same pattern with a list of strings and a list of rectangles, black regular text
    /// on white. Its IsVisible and Dispose both depend on m_region being assigned.
    /// </summary>
    internal class Week:IDisposable
    {
        private ndMonthCalendar m_calendar;
        private Color m_backColor;
        private Color m_foreColor;
        private Font m_font;
        private System.Drawing.ContentAlignment m_textAlign
            = System.Drawing.ContentAlignment.MiddleCenter;
        private List<string> m_weekTextList = new List<string>();
        private List<Rectangle> m_weekRectList = new List<Rectangle>();
        private Rectangle m_rect = new Rectangle();
        private Region m_region;

        public Color BackColor
        {
            get { return m_backColor; }
        }
        public Color ForeColor
        {
            get { return m_foreColor; }
        }
        public Font Font
        {
            get { return m_font; }
        }
        public ContentAlignment TextAlign
        {
            get { return m_textAlign; }
        }

        public Week(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }
        //现在为全局日历,周显示区可见性
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }

    internal partial class Month:IDisposable
    {
        /// <summary>
        /// Month owns its Font and its Region, just like the other parts.
        /// </summary>
        private ndMonthCalendar m_calendar;
        private Color m_backColor;
        private Color m_foreColor;
        private Font m_font;
        private System.Drawing.ContentAlignment m_textAlign
            = System.Drawing.ContentAlignment.MiddleCenter;
        /// <summary>
        /// Allocates 42 slots, six rows of seven. The array holds only nulls until Day objects are
        /// stored in it.
        /// </summary>
        private Day[] m_days = new Day[42];
        private Rectangle m_rect = new Rectangle();
        private Region m_region;
       /// <summary>
       /// Holds the grid's mouse and selection state: a focused index, the last mouse location,
       /// selection and mouse-down flags, a selection start index and rectangle, cell size and
       /// padding, and the list of selected dates.
       /// </summary>
       private int focusedIndex;
       private Point oldMouseLocation = new Point();
       private bool isSelectEmpty;
       private Rectangle m_SelectionRect = new Rectangle();
       private bool isMouseDown;
       private int selectionStart;
       private int cellWidth;
       private int cellHeight;
       private int paddingX;
       private int paddingY;
       private List<DateTime> dateSelectionList = new List<DateTime>();


       /// <summary>
       /// Both trailing flags default to true and expose only getters here.
       /// </summary>
       private bool m_trailingSmallerDateVisiable = true;
       public bool TrailingSmallerDateVisiable
       {
           get { return m_trailingSmallerDateVisiable; }
       }

       private bool m_trailingLagerDateVisiable = true;
       public bool TrailingLagerDateVisiable
       {
           get { return m_trailingLagerDateVisiable; }
       }
        #region public interface

       public Color BackColor
       {
           get { return m_backColor; }
       }
       public Color ForeColor
       {
           get { return m_foreColor; }
       }
       public Font Font
       {
           get { return m_font; }
       }
       public ContentAlignment TextAlign
       {
           get { return m_textAlign; }
       }

        #endregion public interface

        public Month(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        

        /// <summary>
        /// Returns true when clip intersects the month grid's region; m_region must be assigned
        /// first.
        /// </summary>
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }
    }

    /// <summary>
    /// Unlike the other parts, aligns its text MiddleLeft. It keeps one rectangle for a color area
    /// and another for the text.
    /// </summary>
    internal class Footer:IDisposable
    {
        private ndMonthCalendar m_calendar;
        private Color m_backColor;
        private Color m_foreColor;
        private Font m_font;
        private string m_text;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
        private Rectangle m_colorRect = new Rectangle();
        private Rectangle m_textRect = new Rectangle();
        private Rectangle m_rect = new Rectangle();
        private Region m_region;

        public Footer(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_foreColor = Color.Black;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        internal Color BackColor
        {
            get { return m_backColor; }
        }
        internal Color ForeColor
        {
            get { return m_foreColor; }
        }
        internal Font Font
        {
            get { return m_font; }
        }
        internal string Text
        {
            get { return m_text; }
        }
        internal ContentAlignment TextAlign
        {
            get { return m_textAlign; }
        }

        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }

    /// <summary>
    /// One grid cell. Its date and its selection, focus, alignment and visibility flags can be
    /// written by the calendar, while its rectangle can only be read.
    /// </summary>
    internal class Day:IDisposable
    {
        private ndMonthCalendar m_calendar;
        private Font m_font;
        private Color m_backColor = Color.White;
        private Color m_textColor = Color.Black;
        private DateTime m_date;
        /// <summary>
        /// A new cell starts unselected, unfocused and visible.
        /// </summary>
        private bool m_selection = false;
        private bool m_focused = false;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        private bool m_visible = true;
        private Rectangle m_rect = new Rectangle();
        private Region m_region;

        internal Rectangle Rect
        {
            get { return m_rect; }
        }

        internal DateTime Date
        {
            set { m_date = value; }
            get { return m_date; }
        }

        internal bool Selection
        {
            set { m_selection = value; }
            get { return m_selection; }
        }

        internal bool Focused
        {
            set { m_focused = value; }
            get { return m_focused; }
        }

        internal ContentAlignment TextAlign
        {
            set { m_textAlign = value; }
            get { return m_textAlign; }
        }

        internal bool Visible
        {
            set { m_visible = value; }
            get { return m_visible; }
        }

        public Day(ndMonthCalendar calendar)
        {
            m_calendar = calendar;
            m_backColor = Color.White;
            m_textColor = Color.Black;
            // Each Day creates its own Font. A full 42-cell Month therefore holds 42 of them
            // besides its own, and each is released only by that Day's Dispose.
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }

        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// This overload tests a single point against the cell region instead of a rectangle.
        /// </summary>
        internal bool IsVisible(Point p)
        {
            return m_region.IsVisible(p);
        }

        /// <summary>
        /// Disposes the region and the Day's own Font.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }
}
