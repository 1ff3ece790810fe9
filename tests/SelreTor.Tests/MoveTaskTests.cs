/*
 * Checks that a loaded schedule row, once edited and saved through SQLMapping, changes the stored
 * task. Each test loads through Service, edits a row's time or technicians, saves it with the same
 * provider list Load filled, then reloads and reads back both the row and the task the web service
 * stores.
 */
using System;
using SelreTor.Data;
using Xunit;

namespace SelreTor.Tests
{
    public class MoveTaskTests
    {
        /// <summary>
        /// Builds a row's resource-id XML with one ResourceId per id, in the order given, using
        /// double quotes and line breaks; ResourceIds(3, 2) yields ids 3 then 2.
        /// </summary>
        private static string ResourceIds(params int[] ids)
        {
            string xml = "<ResourceIds>" + Environment.NewLine;
            foreach (int id in ids)
            {
                xml += "<ResourceId Type=\"System.Int32\" Value=\"" + id + "\" />" + Environment.NewLine;
            }
            return xml + "</ResourceIds>";
        }

        [Fact]
        public void MovedTaskIsSavedWithItsNewTimeAndTechnicians()
        {
            using (var service = new Service())
            {
                service.Load();
                var row = service.Task(2);
                row.StartDate = new DateTime(2026, 12, 17, 10, 0, 0);
                row.EndDate = new DateTime(2026, 12, 17, 11, 30, 0);
                row.ResourcesID = ResourceIds(3);

                // The save takes the provider list that Load filled.
                SQLMapping.Update_DataRowServiceTaskToList(row, frmMiracleServiceScheduler.sqllistproviders);
                service.Load();

                var moved = service.Task(2);
                Assert.Equal(new DateTime(2026, 12, 17, 10, 0, 0), moved.StartDate);
                Assert.Equal(new DateTime(2026, 12, 17, 11, 30, 0), moved.EndDate);
                // The reloaded value uses single quotes and has no line breaks, so the expectation
                // is written in that form and not as the helper built it.
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='3' /></ResourceIds>", moved.ResourcesID);
                Assert.Equal("Assigned", service.Stored(2).sTechStatus);

                row = service.Task(2);
                // The second save starts from a fresh row read after the reload; the stored XML
                // keeps the order 3, 2.
                row.ResourcesID = ResourceIds(3, 2);
                SQLMapping.Update_DataRowServiceTaskToList(row, frmMiracleServiceScheduler.sqllistproviders);
                service.Load();
                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='3' /><ResourceId Type='System.Int32' Value='2' /></ResourceIds>", service.Task(2).ResourcesID);
            }
        }

        [Fact]
        public void TaskMovedOntoTheUnassignedRowHasNoTechnician()
        {
            using (var service = new Service())
            {
                service.Load();
                var row = service.Task(1);
                // Resource id 1 is the unassigned row, as task 3 in ScheduleTests also shows;
                // moving a task there gives status 0.
                row.ResourcesID = ResourceIds(1);

                SQLMapping.Update_DataRowServiceTaskToList(row, frmMiracleServiceScheduler.sqllistproviders);
                service.Load();

                Assert.Equal("<ResourceIds><ResourceId Type='System.Int32' Value='1' /></ResourceIds>", service.Task(1).ResourcesID);
                Assert.Equal(0, service.Task(1).Status);
                Assert.Equal("Unassigned", service.Stored(1).sTechStatus);
            }
        }
    }
}
