/*
 * Checks that an unscheduled task given a date and time, then saved through
 * UnScheduledTask.UpdateServiceTask, appears on the schedule's unassigned row after the next load
 * and leaves the unscheduled list.
 */
using System;
using System.Linq;
using SelreTor.Data;
using Xunit;

namespace SelreTor.Tests
{
    public class UnscheduledTaskTests
    {
        [Fact]
        public void TickedTaskGoesOnTheScheduleOnTheUnassignedRow()
        {
            using (var service = new Service())
            {
                service.Load();
                var task = SQLMapping.ListUnScheduledTask.Single(t => t.ServiceTaskNumber == "ST-1005");
                task.ServiceTaskScheduledDate = new DateTime(2026, 12, 18);
                // The date and the time of day combine into the row's start: the 18th plus 10:30
                // gives 10:30 that day.
                task.Time = new TimeSpan(10, 30, 0);

                UnScheduledTask.UpdateServiceTask(task);
                service.Load();

                var row = service.Task(5);
                Assert.Equal(new DateTime(2026, 12, 18, 10, 30, 0), row.StartDate);
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='1' /></ResourceIds>", row.ResourcesID);
                // After the reload only ST-1006 is still unscheduled.
                Assert.Equal(new[] { "ST-1006" }, SQLMapping.ListUnScheduledTask.Select(t => t.ServiceTaskNumber));
            }
        }
    }
}
