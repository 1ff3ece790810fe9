using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SelreTor.Data;
using SelreTor.Utils;
using WebAPIMSTP;
using Xunit;

// SetupXML, SQLMapping and the sign-in are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelreTor.Tests
{
    /// <summary>
    /// A fresh web service replacement on a free loopback port, signed in to as the program does,
    /// with the settings file at its defaults.
    /// </summary>
    public sealed class Service : IDisposable
    {
        private readonly WebServer server;

        public Service()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new WebServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));
            server.Start("http://localhost:" + port + "/");
            WebAPICalls.IPAddressPrefix = string.Format("http://localhost:{0}/WebAPIMSTP/api", port);
            AuthenticationToken.authenticationToken = null;
            SignedIn = new WebAPICalls().Authenticate("/token", "dispatcher", "secret");
            SetupXML.UpdateSchedulerParameters(Settings());
        }

        public bool SignedIn { get; private set; }

        public List<SqlServiceTaskRow> Tasks { get; } = new List<SqlServiceTaskRow>();

        /// <summary>The settings file's defaults, in column order.</summary>
        public static List<string> Settings()
        {
            return new List<string> { "Reserve for future development", "version 2.4", "day", "none", "Reserve for future development", "Reserve for future development", "DEF", "True", "90", "(UTC-05:00) Eastern Time (US & Canada)", "True", "[CUSTOMER NAME], TASK ID: [TASK ID] - [PRIORITY]", "[CUSTOMER ADDRESS] [CUSTOMER CITY]", "[TASK DESCRIPTION]" };
        }

        /// <summary>Loads the schedule into the lists the main form binds.</summary>
        public void Load()
        {
            SQLMapping.Fill_ServiceTaskFromViewToList(Tasks, frmMiracleServiceScheduler.sqllistproviders, true);
        }

        public SqlServiceTaskRow Task(int id)
        {
            return Tasks.Find(t => t.lngServiceTaskID == id);
        }

        public SelreTor.Data.ServiceTask Stored(int id)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<WebVisualScheduler>(SQLMapping.webAPIMapping.Get("/VisualScheduler/GetServiceTask/" + id)).ServiceTask;
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}
