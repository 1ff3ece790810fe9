/*
 * Plain settings holder: theme, date and time formats, day and workday hours, and lists of formats
 * and options for tech status, priority and history timeline. Nothing here checks or converts the
 * values.
 */
using System.Collections.Generic;

namespace SelreTor.Data
{
    public class WebBasicSettings
    {
        public string ThemeName { get; set; }
        public string VersionNumber { get; set; }
        public string InternalBuildNumber { get; set; }
        public string LogoImg { get; set; }
        public string PageTitle { get; set; }
        public string CurrencyCode { get; set; }
        public string DateFormat { get; set; }
        public string TimeFormat { get; set; }
        public double StartDayHour { get; set; }
        public double EndDayHour { get; set; }
        public double BeginWorkDay { get; set; }
        public double EndWorkDay { get; set; }
        public string CheckListLabel { get; set; }
        public List<WebAdminColumnFormat> jobTechStatusSettings { get; set; }
        public List<WebAdminColumnFormat> jobPrioritySettings { get; set; }
        public List<WebAdminOption> jobHistoryTimeline { get; set; }
        public string CPjobHistoryTimeline { get; set; }
        public List<object> slaSettings { get; set; }
    }
}
