using PriviZo.Plugin;
using PriviZo.Plugin.vCalendar;
using Xunit;

namespace Tests
{
    public class CalendarTests
    {
        [Fact]
        public void ConvertColorSplitsArgb()
        {
            // The value exceeds int.MaxValue and so becomes negative. getAlpha must still give
            // 0x80 and not a sign-extended -128.
            int color = unchecked((int)0x80FF4020);
            Assert.Equal(0x80, ConvertColor.getAlpha(color));
            Assert.Equal(0xFF, ConvertColor.GetRed(color));
            Assert.Equal(0x40, ConvertColor.GetGreen(color));
            Assert.Equal(0x20, ConvertColor.GetBlue(color));
        }

        [Fact]
        public void VCalendarGetsAndSetsByNameAndParameters()
        {
            var cal = new vCalendar();
            Assert.Equal(string.Empty, cal.getValue("SUMMARY"));
            Assert.True(cal.setValue("SUMMARY", "Meeting"));
            Assert.True(cal.setValue(new VNode("DESCRIPTION", new[] { "CHARSET=UTF-8" }), "Room 1"));
            // Property names match regardless of case, so this replaces SUMMARY instead of adding
            // a third entry.
            Assert.True(cal.setValue("summary", "Lunch"));
            Assert.Equal("Lunch", cal.getValue("SUMMARY"));
            Assert.Equal(2, cal.alVCalendar.Count);
            Assert.Equal("Room 1", cal.getValue(new VNode("DESCRIPTION", new[] { "CHARSET=UTF-8" })));
            // Parameters are part of the lookup: a different parameter list finds nothing and
            // gives an empty string.
            Assert.Equal(string.Empty, cal.getValue(new VNode("DESCRIPTION", new[] { "ENCODING=QUOTED-PRINTABLE" })));
            Assert.False(cal.setValue("NOTAPROPERTY", "x"));
        }

        [Fact]
        public void PartsTakeTheControlsFontAndItemsOwnTheirs()
        {
            var calendar = new ndMonthCalendar { Font = new System.Drawing.Font("DejaVu Sans", 14f) };
            var header = new Header(calendar);
            Assert.Equal(calendar.Font.FontFamily.Name, header.Font.FontFamily.Name);
            // Only the font family comes from the calendar. The size stays 8.25 whatever the
            // calendar's font size is.
            Assert.Equal(8.25f, header.Font.Size);
            Assert.Equal(8.25f, new eFooter(new ndMonthEvent()).Font.Size);

            var item = new ndScheduleListItem("a", "b");
            // A new item spans 30 minutes.
            Assert.Equal(30, (int)System.Math.Round((item.EndDate - item.StartDate).TotalMinutes));
            item.Dispose();
            Assert.Null(item.Font);
        }
    }
}
