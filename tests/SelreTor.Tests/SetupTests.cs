/*
 * Checks that the settings list given to SetupXML.UpdateSchedulerParameters drives the calendar
 * view, the refresh interval, the zones and the subject template used by the next load. It also
 * checks that a save succeeds when the settings table has no row; indices are positions in
 * Service.Settings().
 */
using System.Linq;
using System.Reflection;
using SelreTor.Data;
using SelreTor.Utils;
using Xunit;

namespace SelreTor.Tests
{
    public class SetupTests
    {
        [Fact]
        public void SavedSettingsAreWhatTheLoadUses()
        {
            using (var service = new Service())
            {
                var settings = Service.Settings();
                // Index 2 is the calendar view, 3 the refresh interval, 6 the semicolon-separated
                // zone list and 11 the subject template.
                settings[2] = Constants.Week;
                settings[3] = Constants.Five;
                settings[6] = "DEF;NTH";
                settings[11] = "[TASK ID] [TASK TYPE]";
                SetupXML.UpdateSchedulerParameters(settings);

                service.Load();

                Assert.Equal(Constants.Week, SetupXML.DefaultCalendarView);
                Assert.Equal(Constants.Five, SetupXML.AutoRefreshInterval);
                // GetTechZones yields DEF then NTH, so the reversed sequence is NTH, DEF.
                Assert.Equal(new[] { "NTH", "DEF" }, SQLMapping.GetTechZones().Select(z => z.strZoneID).Reverse());
                // Adding zone NTH brings task 4 into the load.
                Assert.Equal(new[] { 1, 2, 3, 4 }, service.Tasks.Select(t => t.lngServiceTaskID));
                // "[TASK ID] [TASK TYPE]" fills to "ST-1004 Repair".
                Assert.Equal("ST-1004 Repair", service.Task(4).Subject);
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='4' /></ResourceIds>", service.Task(4).ResourcesID);
            }
        }

        [Fact]
        public void SettingsThatGaveNoRowAreSavedFromTheSetup()
        {
            using (new Service())
            {
                // Reaches the private static dataset by reflection and empties its table, so the
                // save finds no row to update.
                var file = (SchedulerParameters)typeof(SetupXML).GetField("datasetSchedulerParameters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                file.tblSchedulerParameters.Clear();
                var settings = Service.Settings();
                settings[2] = Constants.Week;

                SetupXML.UpdateSchedulerParameters(settings);

                Assert.Equal(Constants.Week, SetupXML.DefaultCalendarView);
                // The save adds exactly one row.
                Assert.Equal(1, file.tblSchedulerParameters.Rows.Count);
            }
        }
    }
}
