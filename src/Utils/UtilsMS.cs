using System;
using System.Xml.XPath;
using System.Net.Mail;


namespace SelreTor.Utils
{
    /// <summary>
    /// Time-of-day values stored as a fraction of a day, the MSTime format: 0.5 is 12:00 and 0.75
    /// is 18:00.
    /// </summary>
    public class UtilsMS
    {
        /// <summary>
        /// Returns the Microsoft Timespan from the double coming from SQL.
        /// </summary>
        /// <param name="dblTime"></param>
        /// <returns>Timespan correspondent to the Microoft MSTime</returns>
        public static TimeSpan getTimeSpanFromMSTimeFormat(double dblTime)
        {
            TimeSpan timespan = TimeSpan.Zero;
            double dblHours = Math.Truncate(dblTime * 24);
            double dblMins = Math.Round((dblTime * 24 - dblHours) * 60, MidpointRounding.AwayFromZero);
            try
            {
                timespan = new TimeSpan(Convert.ToInt32(dblHours), Convert.ToInt32(dblMins), 0);
            }
            catch { }
            return timespan;
        }
        /// <summary>
        /// It combines datetime with MSTime to form a date time that is in a readable format.
        /// </summary>
        /// <param name="dtmDateTime"></param>
        /// <param name="dblTime"></param>
        /// <returns>full date and time</returns>
        public static DateTime getDateTimeFromMSFormat(DateTime dtmDateTime, double dblTime)
        {
            try
            {
                TimeSpan mstime = getTimeSpanFromMSTimeFormat(dblTime);
                // The result of this conversion is discarded, so it only affects the outcome by
                // throwing when the date with its time is an invalid local time, in which case the
                // date comes back without the time added.
                TimeZoneInfo.ConvertTimeToUtc(dtmDateTime.Add(mstime));
                return dtmDateTime.Add(mstime);
            }
            catch { }
            return dtmDateTime;
        }

        /// <summary>
        /// This functions removes the components from the date in the schedule to be suitable for SQL.
        /// </summary>
        /// <param name="datetime">dateTime taken from the schedule</param>
        /// <returns>
        /// clean date with no Hours and Mins. This is suitable for the SQL daqtabse date only .
        /// </returns>
        public static DateTime DeAssemblyDate(DateTime datetime)
        {
            return new DateTime(datetime.Year, datetime.Month, datetime.Day);
        }
        
        /// <summary>
        /// This function removes the components from the time i.e. returns the microsofttimespan
        /// </summary>
        /// <param name="datetime">dateTime taken from the schedule</param>
        /// <returns>
        /// the MSTime for the database only.
        /// </returns>
        public static double DeAssemblyTime(DateTime datetime)
        {
            double hr = datetime.Hour;
            double mins = datetime.Minute / 60d;
            return (hr + mins) / 24;
        }
        /// <summary>
        /// gets MSTime from a TimeSpan
        /// </summary>
        /// <param name="time">TimeSpan</param>
        /// <returns>Mstime</returns>
        public static double FromTimeSpanToMSTime(TimeSpan time)
        {
            double hr = time.Hours;
            double mins = time.Minutes / 60d;
            return (hr + mins) / 24;
        }
        
        /// <summary>
        /// gets TimeSpan from double.
        /// </summary>
        /// <param name="time">Double time</param>
        /// <returns>TimeSpan</returns>
        public static TimeSpan FromDoubleToTimespan(double time)
        {
            // The hour part is the input rounded down to an even number, and the minutes are the
            // remainder modulo 2 times 60. Example: 5.5 gives 4 hours plus (1.5 × 60) = 90
            // minutes, which is 5:30.
            return new TimeSpan((int)(time / 2) * 2, (int)((time) % 2 * 60), 0);
        }

    }
}
