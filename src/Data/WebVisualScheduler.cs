/*
 * One envelope type for every VisualScheduler request and response; each call fills only what it
 * needs. Examples: TaskTypes for GetTaskTypes, ServiceTaskTechs for GetTaskProviders, and
 * ServiceTask with AddProviders and RemoveProviders for MoveTask.
 */
using System.Collections.Generic;

namespace SelreTor.Data
{
    public class WebVisualScheduler
    {
        public List<string> TaskTypes { get; set; }
        public tblServiceTaskType ServiceTaskType { get; set; }
        public List<string> ProviderTechZones { get; set; }
        public List<SqlProviderRow> Providers { get; set; }
        public List<UnScheduledTask> UnScheduledTasks { get; set; }
        public List<vuWebScheduler> ScheduledTasks { get; set; }
        public List<ServiceTaskTech> ServiceTaskTechs { get; set; }
        public ServiceTaskTech ServiceTaskTech { get; set; }
        public ServiceTask ServiceTask { get; set; }
        public tblServiceTask tblServiceTask { get; set; }
        public tblServiceTaskTech tblServiceTaskTech { get; set; }
        public List<TechnicianZone> TechZones { get; set; }
        public List<int> RemoveProviders { get; set; }
        public List<tblServiceTaskTech> AddProviders { get; set; }
    }
}
