// Replacement for the WebAPIMSTP web service: the shape of its data file, data.json.
using System;
using System.Collections.Generic;

namespace WebAPIMSTP
{
    public class ServiceData
    {
        public List<User> users { get; set; }
        public List<Zone> zones { get; set; }
        public List<Provider> providers { get; set; }
        public List<TaskType> taskTypes { get; set; }
        public List<Priority> priorities { get; set; }
        public List<Customer> customers { get; set; }
        public List<Requester> requesters { get; set; }
        public List<ServiceRequest> requests { get; set; }
        public List<ServiceTask> tasks { get; set; }
        public List<ServiceTaskTech> taskTechs { get; set; }
        public List<TimeOff> timeOff { get; set; }
    }

    public class User
    {
        public string userName { get; set; }
        public string password { get; set; }
    }

    public class Zone
    {
        public string strZoneID { get; set; }
        public string strDescription { get; set; }
    }

    public class Provider
    {
        public string ProviderID { get; set; }
        public string ProviderName { get; set; }
        public string strZoneID { get; set; }
        public int ResourceID { get; set; }
        public int UniqueID { get; set; }
    }

    public class TaskType
    {
        public int lngServiceTaskTypeID { get; set; }
        public string strDescription { get; set; }
        public int intSortOrder { get; set; }
    }

    public class Priority
    {
        public int PriorityID { get; set; }
        public string PriorityDescription { get; set; }
    }

    public class Customer
    {
        public string CustomerID { get; set; }
        public string CompanyName { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
    }

    public class Requester
    {
        public int RequesterID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string strPhoneNumber { get; set; }
    }

    public class ServiceRequest
    {
        public int lngServiceRequestID { get; set; }
        public string strShipTo { get; set; }
        public int lngRequesterID { get; set; }
    }

    public class ServiceTask
    {
        public int lngServiceTaskID { get; set; }
        public string strServiceTaskNumber { get; set; }
        public int lngServiceRequestID { get; set; }
        public int lngServiceTaskTypeID { get; set; }
        public int lngPriorityID { get; set; }
        public DateTime? dtmServiceTaskScheduledDate { get; set; }
        public double? dblServiceTaskScheduledTime { get; set; }
        public string memDescription { get; set; }
        public double? dblServiceTaskETTR { get; set; }
        public bool ysnOpen { get; set; }
        public string sTechStatus { get; set; }
    }

    public class ServiceTaskTech
    {
        public int lngServiceTaskTechID { get; set; }
        public int lngServiceTaskID { get; set; }
        public string strProviderID { get; set; }
        public DateTime? dtmAssignedDate { get; set; }
        public double? dblAssignedTime { get; set; }
        public DateTime? dtmTravelStartDate { get; set; }
        public DateTime? dtmTravelEndDate { get; set; }
        public DateTime? dtmLabourStartDate { get; set; }
        public DateTime? dtmLabourEndDate { get; set; }
        /// <summary>Not stored: filled from the provider when the row is sent.</summary>
        public string strZoneID { get; set; }
    }

    public class TimeOff
    {
        public string ProviderID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>Body of the VisualScheduler posts: only the members the routes read.</summary>
    public class VisualSchedulerRequest
    {
        public List<string> ProviderTechZones { get; set; }
        public ServiceTask ServiceTask { get; set; }
        public List<int> RemoveProviders { get; set; }
        public List<ServiceTaskTech> AddProviders { get; set; }
    }
}
