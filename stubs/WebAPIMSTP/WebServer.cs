// Replacement for the WebAPIMSTP web service that the scheduler talks to. It serves
// {address}/WebAPIMSTP/api/ with HttpListener from an in-memory copy of data.json; changes live
// in memory until it stops.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace WebAPIMSTP
{
    public class WebServer
    {
        private const string ApiPath = "/WebAPIMSTP/api";
        private readonly ServiceData data;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly HttpListener listener = new HttpListener();

        public WebServer(string dataFile)
        {
            data = JsonConvert.DeserializeObject<ServiceData>(File.ReadAllText(dataFile));
        }

        /// <summary>Starts serving; address is the server's root, such as http://localhost:13015/.</summary>
        public void Start(string address)
        {
            listener.Prefixes.Add(address.TrimEnd('/') + ApiPath + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    Handle(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            int status = 200;
            object reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string route = context.Request.Url.AbsolutePath.Substring(ApiPath.Length);
                if (route == "/token" && context.Request.HttpMethod == "POST")
                {
                    reply = Token(context.Request.ContentType == "application/x-www-form-urlencoded" ? body : "", out status);
                }
                else if (!tokens.Contains((context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", "")))
                {
                    status = 401;
                    reply = new { Message = "Authorization has been denied for this request." };
                }
                else
                {
                    reply = Route(context.Request.HttpMethod + " " + route, body);
                    if (reply == null)
                    {
                        status = 404;
                        reply = new { Message = "No route for " + route };
                    }
                }
            }
            catch (Exception error)
            {
                status = 500;
                reply = new { Message = error.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>The OAuth password grant, from the form fields that the client posts; a body not
        /// sent as a form has none.</summary>
        private object Token(string body, out int status)
        {
            var fields = body.Split('&').Select(f => f.Split(new[] { '=' }, 2))
                .ToDictionary(f => Uri.UnescapeDataString(f[0].Replace('+', ' ')), f => f.Length > 1 ? Uri.UnescapeDataString(f[1].Replace('+', ' ')) : "");
            string userName, password, grantType;
            fields.TryGetValue("username", out userName);
            fields.TryGetValue("password", out password);
            fields.TryGetValue("grant_type", out grantType);
            if (grantType != "password" || !data.users.Any(u => u.userName == userName && u.password == password))
            {
                status = 400;
                return new { error = "invalid_grant", error_description = "The user name or password is incorrect." };
            }
            string token = Guid.NewGuid().ToString("N");
            tokens.Add(token);
            status = 200;
            return new { access_token = token, token_type = "bearer", expires_in = 86399 };
        }

        private object Route(string route, string body)
        {
            // A trailing number, as in GetTaskProviders/{taskId}, is the route's id.
            int slash = route.LastIndexOf('/');
            int id;
            if (int.TryParse(route.Substring(slash + 1), out id))
            {
                route = route.Substring(0, slash);
            }
            switch (route)
            {
                case "GET /VisualScheduler/GetTaskTypes":
                    return new { TaskTypes = data.taskTypes.OrderBy(t => t.intSortOrder).Select(t => t.strDescription).ToList() };
                case "POST /VisualScheduler/GetProviders":
                    var zones = JsonConvert.DeserializeObject<VisualSchedulerRequest>(body).ProviderTechZones ?? new List<string>();
                    return new
                    {
                        Providers = data.providers.Where(p => p.ProviderID == "unknown" || zones.Contains(p.strZoneID))
                            .Select(p => new { p.UniqueID, p.ResourceID, ResourceName = p.ProviderName, strProvider = p.ProviderID }).ToList()
                    };
                case "GET /VisualScheduler/GetScheduledTasks":
                    return new { ScheduledTasks = ScheduledTasks() };
                case "GET /VisualScheduler/GetUnscheduledTasks":
                    return new
                    {
                        UnScheduledTasks = data.tasks.Where(t => t.ysnOpen && t.dtmServiceTaskScheduledDate == null)
                            .Select(t => new { TaskId = t.lngServiceTaskID, ServiceTaskNumber = t.strServiceTaskNumber, dtmServiceTaskScheduledDate = DateTime.Today, TaskScheduledTime = t.dblServiceTaskScheduledTime ?? 0 }).ToList()
                    };
                case "GET /VisualScheduler/GetTaskProviders":
                    return new { ServiceTaskTechs = Techs(id) };
                case "GET /VisualScheduler/GetServiceTask":
                    return new { ServiceTask = data.tasks.Single(t => t.lngServiceTaskID == id) };
                case "GET /VisualScheduler/GetTechZones":
                    return new { TechZones = data.zones };
                case "POST /VisualScheduler/MoveTask":
                    return MoveTask(JsonConvert.DeserializeObject<VisualSchedulerRequest>(body));
                case "POST /VisualScheduler/UpdateTask":
                    var update = JsonConvert.DeserializeObject<VisualSchedulerRequest>(body).ServiceTask;
                    var task = data.tasks.Single(t => t.lngServiceTaskID == update.lngServiceTaskID);
                    task.dtmServiceTaskScheduledDate = update.dtmServiceTaskScheduledDate;
                    task.dblServiceTaskScheduledTime = update.dblServiceTaskScheduledTime;
                    return new { ServiceTask = task };
                case "GET /technician/timeoffAll":
                    return data.timeOff.GroupBy(t => t.ProviderID)
                        .Select(g => new { ProviderID = g.Key, timeOffList = g.OrderBy(t => t.Start).Select(t => new { t.Start, t.End }).ToList() }).ToList();
                case "POST /VisualScheduler/logClientException":
                    Console.WriteLine("Client exception: " + body);
                    return new { };
            }
            return null;
        }

        private List<ServiceTaskTech> Techs(int taskId)
        {
            var techs = data.taskTechs.Where(t => t.lngServiceTaskID == taskId).ToList();
            foreach (var tech in techs)
            {
                tech.strZoneID = data.providers.Where(p => p.ProviderID == tech.strProviderID).Select(p => p.strZoneID).FirstOrDefault();
            }
            return techs;
        }

        /// <summary>The open, scheduled tasks as view rows: one row per technician, or one row for a task with none.</summary>
        private List<object> ScheduledTasks()
        {
            var rows = new List<object>();
            foreach (var task in data.tasks.Where(t => t.ysnOpen && t.dtmServiceTaskScheduledDate != null))
            {
                var request = data.requests.FirstOrDefault(r => r.lngServiceRequestID == task.lngServiceRequestID) ?? new ServiceRequest();
                var customer = data.customers.FirstOrDefault(c => c.CustomerID == request.strShipTo) ?? new Customer();
                var requester = data.requesters.FirstOrDefault(r => r.RequesterID == request.lngRequesterID) ?? new Requester();
                var techs = Techs(task.lngServiceTaskID).DefaultIfEmpty(new ServiceTaskTech());
                foreach (var tech in techs)
                {
                    rows.Add(new
                    {
                        TaskId = task.lngServiceTaskID,
                        TaskNumber = task.strServiceTaskNumber,
                        TaskTypeDescription = data.taskTypes.Where(t => t.lngServiceTaskTypeID == task.lngServiceTaskTypeID).Select(t => t.strDescription).FirstOrDefault(),
                        TaskPriorityDescription = data.priorities.Where(p => p.PriorityID == task.lngPriorityID).Select(p => p.PriorityDescription).FirstOrDefault(),
                        TaskScheduledDateTime = task.dtmServiceTaskScheduledDate.Value.AddMinutes(Math.Round((task.dblServiceTaskScheduledTime ?? 0) * 24 * 60)),
                        TaskDescription = task.memDescription,
                        TaskEttr = task.dblServiceTaskETTR,
                        RequesterFirstName = requester.FirstName,
                        RequesterLastName = requester.LastName,
                        RequesterPhoneNumber = requester.strPhoneNumber,
                        ProviderZoneID = tech.strZoneID,
                        tech.strProviderID,
                        TechnicianName = data.providers.Where(p => p.ProviderID == tech.strProviderID).Select(p => p.ProviderName).FirstOrDefault(),
                        customer.CompanyName,
                        CustomerAddress1 = customer.Address1,
                        CustomerCity = customer.City
                    });
                }
            }
            return rows;
        }

        private object MoveTask(VisualSchedulerRequest request)
        {
            var task = data.tasks.Single(t => t.lngServiceTaskID == request.ServiceTask.lngServiceTaskID);
            task.memDescription = request.ServiceTask.memDescription;
            task.dtmServiceTaskScheduledDate = request.ServiceTask.dtmServiceTaskScheduledDate;
            task.dblServiceTaskScheduledTime = request.ServiceTask.dblServiceTaskScheduledTime;
            task.dblServiceTaskETTR = request.ServiceTask.dblServiceTaskETTR;
            task.sTechStatus = request.ServiceTask.sTechStatus;
            data.taskTechs.RemoveAll(t => (request.RemoveProviders ?? new List<int>()).Contains(t.lngServiceTaskTechID));
            foreach (var tech in request.AddProviders ?? new List<ServiceTaskTech>())
            {
                tech.lngServiceTaskTechID = data.taskTechs.Select(t => t.lngServiceTaskTechID).DefaultIfEmpty(0).Max() + 1;
                tech.lngServiceTaskID = task.lngServiceTaskID;
                data.taskTechs.Add(tech);
            }
            return new { ServiceTask = task };
        }
    }
}
