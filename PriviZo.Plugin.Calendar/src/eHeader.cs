/*
 * Defines the parts of ndMonthEvent, parallel to those of ndMonthCalendar: header, week-number
 * column, week strip and footer. Each part keeps a reference to the event calendar and its own
 * 8.25-point Font built from the family of the calendar's Font. Each also keeps colors, an
 * alignment and a Region. IsVisible and Dispose use that Region, so it must be assigned before
 * either is called. Dispose releases the Region and the part's Font, and eWeekNumber also releases
 * the Images it holds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
namespace PriviZo.Plugin
{
    public class eHeader : IDisposable
    {
        /// <summary>
        /// Only the Font family of this calendar is read here; its Font is never disposed by the
        /// header.
        /// </summary>
        private ndMonthEvent m_calendar;
        private Color m_backColor = SystemColors.ActiveCaption;
        private Color m_foreColor = SystemColors.ActiveCaptionText;
        /// <summary>
        /// Replaced, and first disposed, by the constructor, so this initial Font is never used by
        /// the header.
        /// </summary>
        private Font m_font = new Font("Arial", 18, FontStyle.Bold);
        private string m_text;
        private string m_dateString;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Both selector flags default to true and have only getters here.
        /// </summary>
        private bool m_yearSelector = true;
        private bool m_monthSelector = true;
        private Region m_region;

        /// <summary>
        /// Holds a rectangle and a state for each of four buttons. All rectangles start empty and
        /// all states start as ButtonState.Flat.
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

        private bool isMouseDown = false;

        public eHeader(ndMonthEvent calendar)
        {
            m_calendar = calendar;

            // Replaces the SystemColors defaults from the field initializers, so every eHeader
            // starts with RGB(0,84,227) behind white text.
            m_backColor = Color.FromArgb(0, 84, 227);
            m_foreColor = Color.White;
            m_font.Dispose();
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
        /// Returns true when clip intersects the header region.
        /// </summary>
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// Releases the region and the header's own Font.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }

    /// <summary>
    /// Colors come from field initializers, not the constructor: black text on white. Beside the
    /// week numbers and their rectangles, it keeps a list of Images that it owns.
    /// </summary>
    public class eWeekNumber : IDisposable
    {
        private ndMonthEvent m_calendar;
        private Color m_backColor = Color.White;
        private Color m_fontColor = Color.Black;
        private System.Drawing.Font m_font;
        private System.Drawing.ContentAlignment m_textAlign
            = System.Drawing.ContentAlignment.MiddleCenter;
        private List<int> m_weekNumberList = new List<int>();
        private List<Rectangle> m_weekNumberRectList = new List<Rectangle>();
        private Rectangle m_rect = new Rectangle();
        private System.Drawing.Region m_region;

        /// <summary>
        /// Dispose disposes every Image in this list, so an Image added here must not be used
        /// anywhere else afterwards.
        /// </summary>
        private List<Image> m_listImage = new List<Image>();

        public eWeekNumber(ndMonthEvent calendar)
        {
            m_calendar = calendar;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
          
        }

        internal Color BackColor
        {
            get { return m_backColor; }
        }
        internal Color ForeColor
        {
            get { return m_fontColor; }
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
        /// Returns a read-only wrapper over the live list, so later changes show through it.
        /// </summary>
        internal ReadOnlyCollection<int> WeekNumberList
        {
            get { return m_weekNumberList.AsReadOnly(); }
        }
        /// <summary>
        /// Releases the Region, then the Font, then every Image in the list. The list keeps its
        /// entries after the Images are disposed.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
            foreach (Image image in m_listImage) image.Dispose();
        }
    }

    /// <summary>
    /// Its background comes from a field initializer and is LightCyan, unlike Week's white.
    /// </summary>
    public class eWeek : IDisposable
    {
        private ndMonthEvent m_calendar;
        private Color m_backColor = Color.LightCyan;
        private Color m_fontColor = Color.Black;
        private System.Drawing.Font m_font;
        private System.Drawing.ContentAlignment m_textAlign
            = System.Drawing.ContentAlignment.MiddleCenter;
        private List<string> m_weekTextList = new List<string>();
        private List<Rectangle> m_weekRectList = new List<Rectangle>();
        private Rectangle m_rect = new Rectangle();

        public Color BackColor
        {
            get { return m_backColor; }
        }
        public Color ForeColor
        {
            get { return m_fontColor; }
        }
        public Font Font
        {
            get { return m_font; }
        }
        public ContentAlignment TextAlign
        {
            get { return m_textAlign; }
        }
        /// <summary>
        /// Declared after the properties, but used the same way as in the other parts: by IsVisible
        /// and Dispose, both of which need it set.
        /// </summary>
        private System.Drawing.Region m_region;
        public eWeek(ndMonthEvent calendar)
        {
            m_calendar = calendar;
            m_font = new Font(m_calendar.Font.FontFamily.Name, 8.25f, FontStyle.Regular);
        }
        //现在为全局日历,周显示区可见性
        internal bool IsVisible(Rectangle clip)
        {
            return m_region.IsVisible(clip);
        }

        /// <summary>
        /// Releases the Region before the Font; the eWeek must not be used afterwards.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }

    /// <summary>
    /// Mirrors Footer: MiddleLeft text, black on white, with separate rectangles for a color area
    /// and the text.
    /// </summary>
    public class eFooter : IDisposable
    {
        private ndMonthEvent m_calendar;
        private Color m_backColor;
        private Color m_foreColor;
        private Font m_font;
        private string m_text;
        private ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
        private Rectangle m_colorRect = new Rectangle();
        private Rectangle m_textRect = new Rectangle();
        private Rectangle m_rect = new Rectangle();
        private System.Drawing.Region m_region;

        public eFooter(ndMonthEvent calendar)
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

        /// <summary>
        /// Releases the Region, then the Font.
        /// </summary>
        public void Dispose()
        {
            m_region.Dispose();
            m_font.Dispose();
        }
    }
}
