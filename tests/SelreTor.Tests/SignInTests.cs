/*
 * Checks the sign-in that the Service fixture performs. It also checks how a settings list cut
 * short is written to the settings file beside the executable.
 */
using System.IO;
using System.Windows.Forms;
using SelreTor.Data;
using SelreTor.Utils;
using Xunit;

namespace SelreTor.Tests
{
    public class SignInTests
    {
        [Fact]
        public void SignsInWithThePasswordGrantAndSendsTheTokenAfterwards()
        {
            using (var service = new Service())
            {
                Assert.True(service.SignedIn);
                Assert.NotNull(AuthenticationToken.authenticationToken);
                // This call comes after sign-in and must return the three task types.
                Assert.Equal(new[] { "Installation", "Repair", "Maintenance" }, SQLMapping.LabelTaskTypeList());
            }
        }

        [Fact]
        public void ShortSettingsListResetsDaysBackAndKeepsTheLaterValues()
        {
            using (new Service())
            {
                var full = Service.Settings();
                full[8] = "30";
                full[11] = "[TASK ID]";
                SetupXML.UpdateSchedulerParameters(full);

                // Only the first eight values are passed, so index 8 (days back) returns to 90
                // while indices 9 and 11 keep the values from the full save above.
                SetupXML.UpdateSchedulerParameters(full.GetRange(0, 8));

                var file = new SchedulerParameters();
                // Reads the file back from the executable's folder, so the stored values are
                // checked and not only the static properties.
                file.ReadXml(string.Format("{0}\\schedulerparameter.xml", Path.GetDirectoryName(Application.ExecutablePath)));
                Assert.Equal("90", file.tblSchedulerParameters[0].parameter8);
                Assert.Equal("[TASK ID]", file.tblSchedulerParameters[0].parameter11);
                Assert.Equal("(UTC-05:00) Eastern Time (US & Canada)", file.tblSchedulerParameters[0].parameter9);
                Assert.Equal("90", SetupXML.DaysBack);
            }
        }
    }
}
