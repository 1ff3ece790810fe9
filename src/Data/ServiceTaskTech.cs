/*
 * Holds one technician's assignment to a service task, linked by task ID and provider ID, as plain
 * auto-properties with no behaviour. The assigned, labour and travel moments are each split into a
 * nullable date and a separate nullable double time.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelreTor.Data
{
	public class ServiceTaskTech
	{
		public int lngServiceTaskTechID { get; set; }
		public int lngServiceTaskID { get; set; }
		public string strProviderID { get; set; }
		public DateTime? dtmAssignedDate { get; set; }
		public double? dblAssignedTime { get; set; }
		public DateTime? dtmLabourStartDate { get; set; }
		public double? dblLabourStartTime { get; set; }
		public DateTime? dtmTravelStartDate { get; set; }
		public double? dblTravelStartTime { get; set; }
		public DateTime? dtmLabourEndDate { get; set; }
		public double? dblLabourEndTime { get; set; }
		public DateTime? dtmTravelEndDate { get; set; }
		public double? dblTravelEndTime { get; set; }
		/// <summary>
		/// The hour and overtime totals are non-nullable, so an unset value reads as 0.
		/// </summary>
		public double dblBilledLabourHours { get; set; }
		public double dblBilledTravelHours { get; set; }
		public double dblOverTimeTravelHours { get; set; }
		public double dblOverTimeLabourHours { get; set; }
		public short intMileage { get; set; }
		public bool ysnCalculateMileage { get; set; }
		public bool ysnWebClosed { get; set; }
		public string strZoneID { get; set; }
	}
}
