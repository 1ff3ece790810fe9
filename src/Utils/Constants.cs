/*
 * Keeps the process-wide login state in static properties, names the calendar view and refresh
 * interval keywords, and builds a fixed label colour palette once in a static constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SelreTor.Utils
{
    /// <summary>
    /// All members are static, so a single token, user name and password are shared by the whole
    /// process; WebAPICalls.Authenticate sets all three together on success and every request reads
    /// the token.
    /// </summary>
    public static class AuthenticationToken
    {
        public static string authenticationToken
        {
            get;
            set;
        }
        public static string userName
        {
            get;
            set;
        }
        public static string password
        {
            get;
            set;
        }
    }
    public class Constants
    {
        /// <summary>
        /// View keywords; SetupXML's default row stores Day as the default calendar view.
        /// </summary>
        public const String Day = "day";
        public const String WorkWeek = "workweek";
        public const String Week = "week";
        public const String Month = "month";
        public const String Timeline = "timeline";
        /// <summary>
        /// Refresh keywords; the default row stores None as the auto refresh interval.
        /// </summary>
        public const String None = "none";
        public const String One = "one";
        public const String Five = "five";
        public const String Ten = "ten";
        /// <summary>
        /// Public and mutable; after the static constructor it holds 22 colours in a fixed order,
        /// so a given index picks the same colour on every run unless a caller changes the list.
        /// </summary>
        public static List<Color> labelColorList = new List<Color>();

        static Constants()
        {
            labelColorList.Add(Color.FromArgb(255, 194, 190));
            labelColorList.Add(Color.FromArgb(168, 213, 255));
            labelColorList.Add(Color.FromArgb(193, 244, 156));
            labelColorList.Add(Color.FromArgb(243, 228, 199));
            labelColorList.Add(Color.FromArgb(244, 206, 147));
            labelColorList.Add(Color.FromArgb(199, 244, 255));
            labelColorList.Add(Color.FromArgb(207, 219, 152));
            labelColorList.Add(Color.FromArgb(224, 207, 233));
            labelColorList.Add(Color.FromArgb(141, 233, 223));
            labelColorList.Add(Color.FromArgb(255, 247, 165));
            labelColorList.Add(Color.FromArgb(128, 128, 255));
            labelColorList.Add(Color.FromArgb(0, 0, 160));
            labelColorList.Add(Color.FromArgb(61, 124, 121));
            labelColorList.Add(Color.FromArgb(145, 83, 21));
            labelColorList.Add(Color.FromArgb(255, 128, 0));
            labelColorList.Add(Color.FromArgb(128, 0, 0));
            labelColorList.Add(Color.FromArgb(0, 128, 192));
            labelColorList.Add(Color.FromArgb(64, 128, 128));
            labelColorList.Add(Color.FromArgb(0, 128, 255));
            labelColorList.Add(Color.FromArgb(255, 216, 176));
            labelColorList.Add(Color.FromArgb(255, 140, 198));
            labelColorList.Add(Color.FromArgb(106, 255, 181));
        }
    }
}
