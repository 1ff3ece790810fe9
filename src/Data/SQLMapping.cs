/*
 * Loads scheduler data from the VisualScheduler web API through one shared WebAPICalls instance
 * and writes appointment changes back. Every response is deserialized into WebVisualScheduler, and
 * the relevant property is then read. Fill_ServiceTaskFromViewToList fills the provider list
 * first, because the scheduled-task rows look up resource ids in it by provider code. It then
 * rebuilds the static task-type, unscheduled-task and additional-info lists.
 * Update_DataRowServiceTaskToList compares an edited row's resource ids with the task's current
 * technicians, using the same provider list, and posts the result to MoveTask. Caught errors are
 * serialized and posted to logClientException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using SelreTor.Utils;
using DevExpress.XtraScheduler;

namespace SelreTor.Data
{
    public class SQLMapping
    {
        /// <summary>
        /// Shared by every method here: all GET and POST calls, and all error logging, go through
        /// this one instance.
        /// </summary>
        public static WebAPICalls webAPIMapping = new WebAPICalls();
        /// <summary>
        /// Task type descriptions loaded by Fill_ServiceTaskFromViewToList; a row's Label is a
        /// description's position in this list plus one.
        /// </summary>
        private static List<string> labelTaskTypeList = new List<string>();
        /// <summary>
        /// Public and static, so readers see whatever the last Fill_ServiceTaskFromViewToList call
        /// loaded; that call clears and refills it.
        /// </summary>
        public static List<UnScheduledTask> ListUnScheduledTask = new List<UnScheduledTask>();
        /// <summary>
        /// Holds the text built from the description template, keyed by task id. It only gets an
        /// entry for tasks whose subject template did not throw.
        /// </summary>
        public static List<AppointmentAdditionalInfo> ListAdditionalInfo = new List<AppointmentAdditionalInfo>();
        /// <summary>
        /// Returns the TaskTypes list from the response as is, with no copy or sort, so its order
        /// decides each row's Label.
        /// </summary>
        public static List<string> LabelTaskTypeList()
        {
            var response = webAPIMapping.Get("/VisualScheduler/GetTaskTypes");
            var result = JsonConvert.DeserializeObject<WebVisualScheduler>(response);

            return result.TaskTypes;
        }

        /// <summary>
        /// Clears both lists passed in and refills them: providers first, then one
        /// SqlServiceTaskRow per distinct task number. Each row makes one more GetTaskProviders
        /// request to pick its resources and status, so the request count grows with the number of
        /// tasks. A task is added only if it ends up with at least one resource.
        /// </summary>
        public static void Fill_ServiceTaskFromViewToList(List<SqlServiceTaskRow> dtServiceTask, List<SqlProviderRow> dtProvider, bool isRefresh)
        {
            dtServiceTask.Clear();
            dtProvider.Clear();

            // Must run before the scheduled-task loop, because resource ids and the "unknown"
            // fallback are looked up in dtProvider.
            Fill_ProvidersToList(dtProvider);

            // Refreshes the shared list that sets each row's Label below.
            labelTaskTypeList = SQLMapping.LabelTaskTypeList();

            ListUnScheduledTask.Clear();  //Posible a llamar esta variable que se maneje desde otro lado, pero para tenerla actualizada es mejor asi

            var response = webAPIMapping.Get("/VisualScheduler/GetUnscheduledTasks");
            var responseClass = JsonConvert.DeserializeObject<WebVisualScheduler>(response);
            foreach (UnScheduledTask item in responseClass.UnScheduledTasks)
            {
                ListUnScheduledTask.Add(item);
            }

            #region ScheduledTasks

            response = webAPIMapping.Get("/VisualScheduler/GetScheduledTasks");

            responseClass = JsonConvert.DeserializeObject<WebVisualScheduler>(response);

            ListAdditionalInfo.Clear();  //Posible a llamar esta variable que se maneje desde otro lado, pero para tenerla actualizada es mejor asi

            // If the response holds several rows with the same task number, only the first becomes
            // an appointment.
            var ListoftaskNumbers = new List<string>();
            foreach (vuWebScheduler item in responseClass.ScheduledTasks)
            {
                if (!ListoftaskNumbers.Contains(item.TaskNumber))
                {
                    ListoftaskNumbers.Add(item.TaskNumber);
                    var dr = new SqlServiceTaskRow();

                    dr.Description = item.TaskDescription;
                    // Precondition: TaskScheduledDateTime is set. A null value throws here with no
                    // try around it and ends the whole fill.
                    dr.StartDate = item.TaskScheduledDateTime.Value;
                    double hours = item.TaskEttr ?? 0;
                    // Example: a TaskEttr of 1.5 puts the end 90 minutes after the start. A null,
                    // zero or negative value, or one above 2920, gives the 15-minute default.
                    if (hours > 0 && hours <= 2920)//Validate if the hours are in the maximum range
                    {
                        dr.EndDate = dr.StartDate.AddHours(hours);
                    }
                    else
                    {
                        dr.EndDate = dr.StartDate.AddMinutes(15);
                    }

                    string priorityDescription;
                    try
                    {
                        priorityDescription = item.TaskPriorityDescription;
                    }
                    catch
                    {
                        // This fallback applies only if reading the property throws; a null
                        // description passes through unchanged.
                        priorityDescription = "No priority defined";
                    }

                    try
                    {
                        // Subject, location and the additional-info entry come from three
                        // templates. If building the subject throws, the location and the info
                        // entry are skipped and only the fallback subject is set.
                        dr.Subject = GetTemplateForDisplayView(SetupXML.TaskSubjectTemplate, item, priorityDescription);
                        try
                        {
                            dr.Location = GetTemplateForDisplayView(SetupXML.TaskLocationTemplate, item, priorityDescription);
                        }
                        catch
                        {
                            dr.Location = "No Address Defined";
                        }
                        // Keyed by TaskId, the same id stored in lngServiceTaskID below.
                        ListAdditionalInfo.Add(new AppointmentAdditionalInfo() { appUniqueID = item.TaskId, additionalInfo = GetTemplateForDisplayView(SetupXML.TaskDescriptionTemplate, item, priorityDescription) });

                    }
                    catch
                    {
                        dr.Subject = "No Company Defined";
                    }

                    // responseClass is reused here, so after this point it holds this task's
                    // technicians, not the scheduled task list; the outer foreach already holds
                    // its own enumerator.
                    response = webAPIMapping.Get("/VisualScheduler/GetTaskProviders/" + item.TaskId.ToString());

                    responseClass = JsonConvert.DeserializeObject<WebVisualScheduler>(response);

                    // Resources are written as an XML fragment, e.g. <ResourceIds><ResourceId
                    // Type='System.Int32' Value='12' /></ResourceIds>.
                    var resourceIds = "<ResourceIds>";
                    var shownResources = string.Empty; //To Avoid multiple duplication of the eventId infornt show, devexpress doesnt support that
                    var hasTechnicians = false;
                    var taskAssigned = false;
                    foreach (var serviceTaskTech in responseClass.ServiceTaskTechs)
                    {
                        // hasTechnicians becomes true once any technician row exists, even if none of them
                        // pass the zone filter.
                        if (!hasTechnicians)
                        {
                            hasTechnicians = true;  //To know if this index has provider
                        }

                        try
                        {
                            // The setting is split on ';' for each technician. A value of "N;S"
                            // admits only technicians whose zone id is exactly N or S.
                            var validListZoneTechnician = SetupXML.TechnicianZones.Split(';');
                            var strProviderZoneID = serviceTaskTech.strZoneID;

                            //Verify if the provider belong to the defined zone in the XML file
                            if (validListZoneTechnician.Any(i => i == strProviderZoneID))
                            {
                                // Providers are matched by provider code. A technician missing
                                // from dtProvider throws on ResourceID; the error is logged and
                                // that technician is left out.
                                var sqlProviderRow = dtProvider.FirstOrDefault(p => p.strProvider == serviceTaskTech.strProviderID);
                                shownResources = shownResources + "<ResourceId Type='System.Int32' Value='" + sqlProviderRow.ResourceID.ToString() + "' />";
                                taskAssigned = true;
                            }
                        }
                        catch(Exception error)
                        {
                            webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
                        }
                    }
                    // There are three outcomes. If any technician is in a zone, the task gets
                    // those resources. If there are technicians but none in a zone, taskAssigned
                    // stays false and the row is dropped. If there are no technicians at all, the
                    // task goes to the "unknown" provider.
                    if (hasTechnicians)
                    {
                        resourceIds = resourceIds + shownResources + "</ResourceIds>";
                    }
                    else
                    {
                        // Precondition: dtProvider holds a provider whose strProvider is
                        // "unknown"; this lookup has no try around it.
                        var sqlProviderRow = dtProvider.FirstOrDefault(p => p.strProvider == "unknown");
                        resourceIds = resourceIds + "<ResourceId Type='System.Int32' Value='" + sqlProviderRow.ResourceID.ToString() + "' /></ResourceIds>";
                        taskAssigned = true;
                    }
                    dr.ResourcesID = resourceIds;

                    try
                    {
                        // IndexOf gives -1 for a type not in the list, so Label becomes 0; the
                        // first type in the list gives 1.
                        dr.Label = labelTaskTypeList.IndexOf(item.TaskTypeDescription) + 1;
                    }
                    catch
                    {
                        dr.Label = 0;
                    }

                    // Status is the furthest stage over all technicians. A labour end date gives 5
                    // and stops the scan, a labour start 4, a travel end 3, a travel start 2,
                    // anything else 1, and no technicians leaves 0. Example: one technician with
                    // travel started and one with labour started gives 2, then 4, so 4.
                    var status = 0;
                    try
                    {
                        foreach (var serviceTaskTech in responseClass.ServiceTaskTechs)
                        {
                            if (serviceTaskTech.dtmLabourEndDate != null)
                            {
                                status = 5;
                                break;
                            }
                            if (serviceTaskTech.dtmLabourStartDate != null)
                            {
                                // Set without the max check: only 5 ranks higher, and that value
                                // ends the loop, so nothing is lowered.
                                status = 4;
                            }
                            else
                            {
                                if (serviceTaskTech.dtmTravelEndDate != null)
                                {
                                    status = status > 3 ? status : 3;
                                }
                                else
                                {
                                    if (serviceTaskTech.dtmTravelStartDate != null)
                                    {
                                        status = status > 2 ? status : 2;
                                    }
                                    else
                                    {
                                        status = status > 1 ? status : 1;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        status = 0;
                    }
                    dr.Status = status;

                    dr.lngServiceTaskID = item.TaskId;

                    if (taskAssigned)
                    {
                        dtServiceTask.Add(dr);
                    }
                }
            }
            #endregion ScheduledTasks
        }

        /// <summary>
        /// Asks the API for providers in the configured zones and appends them to dtProvider
        /// without clearing it; Fill_ServiceTaskFromViewToList clears the list first.
        /// </summary>
        public static void Fill_ProvidersToList(List<SqlProviderRow> dtProvider)
        {
            List<string> validListZoneTechnician;
            try
            {
                validListZoneTechnician = SetupXML.TechnicianZones.Split(';').ToList();
            }
            catch
            {
                // If the zones can't be split (for example when TechnicianZones is null),
                // string.Empty.Split() yields one empty string, so the request carries a single
                // empty zone.
                validListZoneTechnician = string.Empty.Split().ToList(); // For Test Only
            }

            WebVisualScheduler oWeb = new WebVisualScheduler();
            oWeb.ProviderTechZones = validListZoneTechnician;

            var response = webAPIMapping.Post("/VisualScheduler/GetProviders", JsonConvert.SerializeObject(oWeb), "application/json", "POST");
            var result = JsonConvert.DeserializeObject<WebVisualScheduler>(response);

            foreach (SqlProviderRow provider in result.Providers)
            {
                dtProvider.Add(provider);
            }
        }

        /// <summary>
        /// Fills placeholders from separate customer, task and request objects. The task type costs
        /// one extra GetTaskType request per call. Replace swaps every occurrence. A throw in the
        /// outer block leaves the later placeholders in the text, which is returned partly filled
        /// after the error is logged.
        /// </summary>
        private static string GetTemplateForDisplay2(string template, tblServiceTask servicetask, tblCustomer customer, string priorityDescription, tblServiceRequest servicerequest)
        {
            var modifiedTemplate = template;

            try
            {
                modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER NAME]", customer.CompanyName);

                if (!string.IsNullOrEmpty(customer.Address1))
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER ADDRESS]", customer.Address1 ?? "");
                }
                else
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER ADDRESS]", "");
                }

                if (!string.IsNullOrEmpty(customer.City))
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER CITY]", customer.City ?? "");
                }
                else
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER CITY]", "");
                }

                modifiedTemplate = modifiedTemplate.Replace("[TASK ID]", servicetask.strServiceTaskNumber ?? "");
                modifiedTemplate = modifiedTemplate.Replace("[PRIORITY]", priorityDescription);

                if (!string.IsNullOrEmpty(servicetask.memDescription))
                {
                    modifiedTemplate = modifiedTemplate.Replace("[TASK DESCRIPTION]", servicetask.memDescription ?? "");
                }
                else
                {
                    modifiedTemplate = modifiedTemplate.Replace("[TASK DESCRIPTION]", "");
                }

                try
                {
                    var response = webAPIMapping.Get("/VisualScheduler/GetTaskType/" + servicetask.lngServiceTaskTypeID.ToString());
                    var result = JsonConvert.DeserializeObject<WebVisualScheduler>(response);
                    var tasktype = result.ServiceTaskType;

                    if (!string.IsNullOrEmpty(tasktype.strDescription))
                    {
                        modifiedTemplate = modifiedTemplate.Replace("[TASK TYPE]", tasktype.strDescription);
                    }
                    else
                    {
                        modifiedTemplate = modifiedTemplate.Replace("[TASK TYPE]", "");
                    }
                }
                catch
                {
                    modifiedTemplate = modifiedTemplate.Replace("[TASK TYPE]", "");
                }

                try
                {
                    // The requester block has its own try. If it throws, only [REQUESTER NAME]
                    // becomes "No Requester", and [REQUESTER PHONE] may stay in the text.
                    var requester = servicerequest.tblRequester;
                    if (!string.IsNullOrEmpty(requester.FirstName))
                    {
                        string requesterFirstName = requester.FirstName ?? "";
                        string requesterLastName = "";
                        if (!string.IsNullOrEmpty(requester.LastName))
                        {
                            requesterLastName = requester.LastName ?? "";
                        }
                        // With no last name the result ends in a space, e.g. "First ".
                        modifiedTemplate = modifiedTemplate.Replace("[REQUESTER NAME]", string.Format("{0} {1}", requesterFirstName, requesterLastName));
                    }
                    else
                    {
                        modifiedTemplate = modifiedTemplate.Replace("[REQUESTER NAME]", "No Requester");
                    }

                    modifiedTemplate = modifiedTemplate.Replace("[REQUESTER PHONE]", requester.strPhoneNumber ?? "");
                }
                catch (Exception)
                {
                    modifiedTemplate = modifiedTemplate.Replace("[REQUESTER NAME]", "No Requester");
                }
            }
            catch(Exception error)
            {
                webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
            }
            return modifiedTemplate;
        }

        /// <summary>
        /// Uses the same placeholders as GetTemplateForDisplay2, but every value comes from the
        /// flat vuWebScheduler row, so no extra requests are made. A null template throws on the
        /// first Replace; the error is logged and null is returned.
        /// </summary>
        private static string GetTemplateForDisplayView(string template, vuWebScheduler servicetask, string priorityDescription)
        {
            var modifiedTemplate = template;

            try
            {
                modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER NAME]", servicetask.CompanyName);

                if (!string.IsNullOrEmpty(servicetask.CustomerAddress1))
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER ADDRESS]", servicetask.CustomerAddress1 ?? "");
                }
                else
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER ADDRESS]", "");
                }

                if (!string.IsNullOrEmpty(servicetask.CustomerCity))
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER CITY]", servicetask.CustomerCity ?? "");
                }
                else
                {
                    modifiedTemplate = modifiedTemplate.Replace("[CUSTOMER CITY]", "");
                }

                modifiedTemplate = modifiedTemplate.Replace("[TASK ID]", servicetask.TaskNumber ?? "");
                // A null priorityDescription removes [PRIORITY], since string.Replace treats a
                // null new value as empty.
                modifiedTemplate = modifiedTemplate.Replace("[PRIORITY]", priorityDescription);

                if (!string.IsNullOrEmpty(servicetask.TaskDescription))
                {
                    modifiedTemplate = modifiedTemplate.Replace("[TASK DESCRIPTION]", servicetask.TaskDescription ?? "");
                }
                else
                {
                    modifiedTemplate = modifiedTemplate.Replace("[TASK DESCRIPTION]", "");
                }

                try
                {
                    if (!string.IsNullOrEmpty(servicetask.TaskTypeDescription))
                    {
                        modifiedTemplate = modifiedTemplate.Replace("[TASK TYPE]", servicetask.TaskTypeDescription);
                    }
                    else
                    {
                        modifiedTemplate = modifiedTemplate.Replace("[TASK TYPE]", "");
                    }
                }
                catch (Exception)
                {
                    modifiedTemplate = modifiedTemplate.Replace("[TASK TYPE]", "");
                }

                try
                {
                    if (!string.IsNullOrEmpty(servicetask.RequesterFirstName))
                    {
                        string requesterFirstName = servicetask.RequesterFirstName ?? "";
                        string requesterLastName = "";
                        if (!string.IsNullOrEmpty(servicetask.RequesterLastName))
                        {
                            requesterLastName = servicetask.RequesterLastName ?? "";
                        }
                        // The same trailing-space rule as in GetTemplateForDisplay2 applies when
                        // the last name is empty.
                        modifiedTemplate = modifiedTemplate.Replace("[REQUESTER NAME]", string.Format("{0} {1}", requesterFirstName, requesterLastName));
                    }
                    else
                    {
                        modifiedTemplate = modifiedTemplate.Replace("[REQUESTER NAME]", "No Requester");
                    }

                    modifiedTemplate = modifiedTemplate.Replace("[REQUESTER PHONE]", servicetask.RequesterPhoneNumber ?? "");
                }
                catch (Exception)
                {
                    modifiedTemplate = modifiedTemplate.Replace("[REQUESTER NAME]", "No Requester");
                }

            }
            catch(Exception error)
            {
                webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
            }
            return modifiedTemplate;
        }

        /// <summary>
        /// Writes an edited appointment back. It fetches the current service task and overwrites
        /// description, date, time and ETTR from the row. It then works out which technicians to
        /// add and remove from the row's resource ids and posts everything in one MoveTask request.
        /// </summary>
        public static void Update_DataRowServiceTaskToList(SqlServiceTaskRow servicetaskrow, List<SqlProviderRow> dtProvider)
        {
            var response = webAPIMapping.Get("/VisualScheduler/GetServiceTask/" + servicetaskrow.lngServiceTaskID.ToString());
            var result = JsonConvert.DeserializeObject<WebVisualScheduler>(response);
            var serviceTask = result.ServiceTask;

            serviceTask.memDescription = servicetaskrow.Description;
            serviceTask.dtmServiceTaskScheduledDate = UtilsMS.DeAssemblyDate(servicetaskrow.StartDate);
            serviceTask.dblServiceTaskScheduledTime = UtilsMS.DeAssemblyTime(servicetaskrow.StartDate);
            // ETTR is the appointment length in hours, e.g. 09:00 to 10:30 gives 1.5.
            var difference = servicetaskrow.EndDate - servicetaskrow.StartDate;
            serviceTask.dblServiceTaskETTR = difference.TotalHours;

            WebVisualScheduler oWeb = new WebVisualScheduler();
            oWeb.ServiceTask = serviceTask;
            oWeb.RemoveProviders = new List<int>();
            oWeb.AddProviders = new List<tblServiceTaskTech>();
            var techStatus = oWeb.ServiceTask.sTechStatus;
            var countProvider = 0;

            // Strips the XML wrapper so each resource becomes "id,". For example,
            // <ResourceIds><ResourceId Type="System.Int32" Value="7" /></ResourceIds> becomes
            // "7,", which splits into "7" and an empty entry that the loop below skips.
            var providerArray = servicetaskrow.ResourcesID.Replace("<ResourceIds>", "").Replace("</ResourceIds>", "").Replace("<ResourceId Type=\"System.Int32\" Value=\"", "").Replace("\" />", ",").Replace(Environment.NewLine, "").Replace("\n", "").Split(',');
            List<int> providerIDs = new List<int>();
            Array.ForEach(providerArray, item =>
            {
                try
                {
                    if (item != "")
                    {
                        // A piece that isn't a number throws in Convert.ToInt32 and is logged; the
                        // other ids are still read.
                        providerIDs.Add(Convert.ToInt32(item));
                    }
                }
                catch(Exception error)
                {
                    webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
                }
            });

            response = webAPIMapping.Get("/VisualScheduler/GetTaskProviders/" + serviceTask.lngServiceTaskID.ToString());

            var responseClass = JsonConvert.DeserializeObject<WebVisualScheduler>(response);

            // Counted before any removal, so the status check below can tell whether the removals
            // leave any technician in place.
            countProvider = responseClass.ServiceTaskTechs.Count();
            var existingProviders = false;

            // A current technician whose resource id is not in the row is queued for removal by
            // its lngServiceTaskTechID. One whose id is present is taken out of providerIDs, so
            // the ids left in providerIDs are new.
            foreach (var serviceTaskTech in responseClass.ServiceTaskTechs)
            {
                try
                { 
                    var sqlProviderRow = dtProvider.FirstOrDefault(p => p.strProvider == serviceTaskTech.strProviderID);
                    if (!providerIDs.Contains(sqlProviderRow.ResourceID))
                    {
                        oWeb.RemoveProviders.Add(serviceTaskTech.lngServiceTaskTechID);
                    }
                    else
                    {
                        providerIDs.Remove(sqlProviderRow.ResourceID);
                        existingProviders = true;
                    }
                }
                catch(Exception error)
                {
                    webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
                }
            }

            //Remove unassigned by default
            var unassignedID = dtProvider.FirstOrDefault(p => p.strProvider == "unknown").ResourceID;
            // Keeps the "unknown" placeholder resource out of AddProviders; Remove drops only its
            // first occurrence.
            providerIDs.Remove(unassignedID);

            foreach (var providerID in providerIDs)
            {
                // Each remaining resource id becomes a new technician record assigned now, with
                // zero hours and mileage.
                var sqlProviderRow = dtProvider.FirstOrDefault(p => p.ResourceID == providerID);
                var serviceTaskTech = new tblServiceTaskTech();
                serviceTaskTech.lngServiceTaskID = serviceTask.lngServiceTaskID;
                serviceTaskTech.strProviderID = sqlProviderRow.strProvider;
                serviceTaskTech.dtmAssignedDate = UtilsMS.DeAssemblyDate(DateTime.Now);
                serviceTaskTech.dblAssignedTime = UtilsMS.DeAssemblyTime(DateTime.Now);
                serviceTaskTech.ysnCalculateMileage = false;
                serviceTaskTech.dblBilledLabourHours = 0;
                serviceTaskTech.dblBilledTravelHours = 0;
                serviceTaskTech.dblOverTimeLabourHours = 0;
                serviceTaskTech.dblOverTimeTravelHours = 0;
                serviceTaskTech.intMileage = 0;
                try
                {
                    oWeb.AddProviders.Add(serviceTaskTech);
                }
                catch(Exception error)
                {
                    webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
                }
            }


            // The status is Assigned if anything is added, if removals still leave a technician
            // (e.g. 3 current, 2 removed) or if any current technician stays; otherwise it is
            // Unassigned.
            if (oWeb.AddProviders.Count() > 0)
            {
                techStatus = "Assigned";
            }
            else if (oWeb.RemoveProviders.Count() > 0 && countProvider > oWeb.RemoveProviders.Count())
            {
                techStatus = "Assigned";
            }
            else if (existingProviders)
            {
                techStatus = "Assigned";
            }
            else
            {
                techStatus = "Unassigned";
            }
            oWeb.ServiceTask.sTechStatus = techStatus;

            // One request carries the updated task and both lists; the response is not read.
            webAPIMapping.Post("/VisualScheduler/MoveTask", JsonConvert.SerializeObject(oWeb), "application/json", "POST");

        }

        /// <summary>
        /// Saves a new date and time for an unscheduled task. It fetches the current record, sets
        /// only those two fields and posts it to UpdateTask with empty add and remove lists.
        /// </summary>
        public static void UpdateServiceTask(UnScheduledTask unScheduledTask)
        {
            var response = webAPIMapping.Get("/VisualScheduler/GetServiceTask/" + unScheduledTask.GetTaskId().ToString());
            var result = JsonConvert.DeserializeObject<WebVisualScheduler>(response);

            var serviceTask = result.ServiceTask;
            serviceTask.dtmServiceTaskScheduledDate = unScheduledTask.ServiceTaskScheduledDate;
            // Converts the TimeSpan from the Time property back to the stored number format.
            serviceTask.dblServiceTaskScheduledTime = UtilsMS.FromTimeSpanToMSTime(unScheduledTask.Time);

            WebVisualScheduler oWeb = new WebVisualScheduler();
            oWeb.ServiceTask = serviceTask;
            oWeb.RemoveProviders = new List<int>();
            oWeb.AddProviders = new List<tblServiceTaskTech>();

            try
            {
                webAPIMapping.Post("/VisualScheduler/UpdateTask", JsonConvert.SerializeObject(oWeb), "application/json", "POST");
            }
            catch(Exception error)
            {
                webAPIMapping.Post("/VisualScheduler/logClientException", JsonConvert.SerializeObject(error), "application/json", "POST");
            }
        }
        /// <summary>
        /// Copies only the description and zone id of each returned zone into new tblTechnicianZone
        /// objects.
        /// </summary>
        public static List<tblTechnicianZone> GetTechZones()
        {
            var response = webAPIMapping.Get("/VisualScheduler/GetTechZones");
            var result = JsonConvert.DeserializeObject<WebVisualScheduler>(response);
            List<tblTechnicianZone> lTechnicianZone = new List<tblTechnicianZone>();
            foreach (var tech in result.TechZones)
            {
                lTechnicianZone.Add(new tblTechnicianZone() { strDescription = tech.strDescription, strZoneID = tech.strZoneID });
            }
            return lTechnicianZone;
        }
    }
}
