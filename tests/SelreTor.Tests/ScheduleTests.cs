/*
 * Checks what a Load fills from the data the Service fixture serves: the provider list, the task
 * rows and the additional-info list. It also checks the per-day free intervals that
 * ResourceIntervals derives for a technician, which are read only after a Load.
 */
using System;
using System.Linq;
using SelreTor.Data;
using Xunit;

namespace SelreTor.Tests
{
    public class ScheduleTests
    {
        [Fact]
        public void LoadsTheTasksOfTheZoneAndOfTheUnassignedRow()
        {
            using (var service = new Service())
            {
                service.Load();

                // The provider list starts with "unknown", followed by the technicians T1 and T2.
                Assert.Equal(new[] { "unknown", "T1", "T2" }, frmMiracleServiceScheduler.sqllistproviders.Select(p => p.strProvider));
                Assert.Equal(new[] { 1, 2, 3 }, service.Tasks.Select(t => t.lngServiceTaskID));
                var first = service.Task(1);
                // The subject and location are the default templates in Service.Settings() filled
                // in: "[CUSTOMER NAME], TASK ID: [TASK ID] - [PRIORITY]" becomes "Acme Ltd, TASK
                // ID: ST-1001 - High".
                Assert.Equal("Acme Ltd, TASK ID: ST-1001 - High", first.Subject);
                Assert.Equal("1 Main St Springfield", first.Location);
                Assert.Equal(new DateTime(2026, 12, 15, 9, 0, 0), first.StartDate);
                Assert.Equal(new DateTime(2026, 12, 15, 11, 0, 0), first.EndDate);
                Assert.Equal(1, first.Label);
                Assert.Equal(2, first.Status);
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='2' /></ResourceIds>", first.ResourcesID);
                // The "[TASK DESCRIPTION]" template fills an entry in a separate list keyed by
                // appUniqueID, not a field on the row.
                Assert.Equal("Install the new boiler", SQLMapping.ListAdditionalInfo.Single(i => i.appUniqueID == 1).additionalInfo);

                var second = service.Task(2);
                Assert.Equal(2, second.Label);
                Assert.Equal(4, second.Status);
                // Task 2 has two technicians, so both ids appear in the order 2, 3.
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='2' /><ResourceId Type='System.Int32' Value='3' /></ResourceIds>", second.ResourcesID);

                var unassigned = service.Task(3);
                Assert.Equal(3, unassigned.Label);
                Assert.Equal(0, unassigned.Status);
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='1' /></ResourceIds>", unassigned.ResourcesID);
            }
        }

        [Fact]
        public void TimeOffFollowedByOneOnALaterDayLeavesTheRestOfTheFirstDayFree()
        {
            using (var service = new Service())
            {
                service.Load();

                // timeOn is indexed by resource id and then by day, and each day gives a list of
                // free intervals.
                var technician = new ResourceIntervals().timeOn[2];

                // The 15th has a gap from 13:00 to 14:00, and the day's end shows as
                // 23:59:59.9999999, one tick before midnight.
                Assert.Equal(new[] { "00:00:00-13:00:00", "14:00:00-23:59:59.9999999" }, technician[new DateTime(2026, 12, 15)].Select(i => i.Start + "-" + i.End));
                // The intervals for the 16th are not in time order: 12:00 to the day's end comes
                // before 00:00-08:00, and the sequence comparison checks that order.
                Assert.Equal(new[] { "12:00:00-23:59:59.9999999", "00:00:00-08:00:00" }, technician[new DateTime(2026, 12, 16)].Select(i => i.Start + "-" + i.End));
            }
        }

        [Fact]
        public void TimeOffOverSeveralDaysFreesOnlyTheTimeAfterItOnItsEndDay()
        {
            using (var service = new Service())
            {
                service.Load();

                var technician = new ResourceIntervals().timeOn[3];

                // Time off spanning days leaves the 17th free only until 22:00.
                Assert.Equal(new[] { "00:00:00-22:00:00" }, technician[new DateTime(2026, 12, 17)].Select(i => i.Start + "-" + i.End));
                // A day wholly inside the time off still has an entry, but its list is empty.
                Assert.Empty(technician[new DateTime(2026, 12, 18)]);
                Assert.Equal(new[] { "06:00:00-23:59:59.9999999" }, technician[new DateTime(2026, 12, 19)].Select(i => i.Start + "-" + i.End));
            }
        }
    }
}
