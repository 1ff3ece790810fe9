using System;
using System.Collections.Generic;
using SelreTor.Utils;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Sql;
using DevExpress.XtraScheduler;

namespace SelreTor.Data
{
	/// <summary>
	/// Builds per-day time off for all technicians and per-resource free hours from one web call
	/// made in the constructor, so creating an instance always hits the web service.
	/// </summary>
	public class ResourceIntervals
	{
		public static WebAPICalls webAPIMapping = new WebAPICalls();

		/// <summary>
		/// Keyed by calendar date of each interval's start; intervals from every technician on that
		/// date share one list.
		/// </summary>
		public Dictionary<DateTime, List<TimeInterval>> timeOff { get; set; }
		/// <summary>
		/// Outer key is the scheduler resource ID, inner key the date, with the free time after a
		/// time off under the date it ends; technicians not found in the provider list all land
		/// under resource 0.
		/// </summary>
		public Dictionary<int, Dictionary<DateTime, List<TimeOfDayInterval>>> timeOn { get; set; }

		public ResourceIntervals()
		{
			timeOff = new Dictionary<DateTime, List<TimeInterval>>();
			timeOn = new Dictionary<int, Dictionary<DateTime, List<TimeOfDayInterval>>>();
			populateResourceIntervals();
		}

		public void populateResourceIntervals()
		{
			// A null or empty response makes rtoi null and the loops below throw; an empty JSON
			// array just leaves both dictionaries empty.
			var rtoi = JsonConvert.DeserializeObject<List<ResourceTimeOffIntervals>>(webAPIMapping.Get("/technician/timeoffAll"));
			
			
			for (var k = 0; k < rtoi.Count; k++)
			{
				// A technician whose timeOffList is null throws here, so the service must always
				// send a list.
				for (var i = 0; i < rtoi[k].timeOffList.Count; i++)
				{
					DateTime key = rtoi[k].timeOffList[i].Start.Date;

					if (!timeOff.ContainsKey(key))
					{
						timeOff[key] = new List<TimeInterval>();
					}
					timeOff[key].Add(new TimeInterval(rtoi[k].timeOffList[i].Start, rtoi[k].timeOffList[i].End));
				}
			}

			foreach (var rtoiItem in rtoi)
			{
				String providerID = rtoiItem.ProviderID;
				int resourceID = getResourceIDfromProviderID(providerID);

				if (!timeOn.ContainsKey(resourceID))
				{
					timeOn[resourceID] = new Dictionary<DateTime, List<TimeOfDayInterval>>();
				}

				for (int i = 0; i < rtoiItem.timeOffList.Count; i++)
				{
					var timeOffStartDate = rtoiItem.timeOffList[i].Start;
					var timeOffEndDate = rtoiItem.timeOffList[i].End;
					var timeOffStartTime = rtoiItem.timeOffList[i].Start.TimeOfDay;
					var timeOffEndTime = rtoiItem.timeOffList[i].End.TimeOfDay;

					TimeSpan minDateTimeTime = DateTime.MinValue.TimeOfDay;
					TimeSpan maxDateTimeTime = DateTime.MaxValue.TimeOfDay;
					var key = rtoiItem.timeOffList[i].Start.Date;
					if (!timeOn[resourceID].ContainsKey(key))
					{
						timeOn[resourceID][key] = new List<TimeOfDayInterval>();
					}
					// The free time after an interval is on the day it ends, and the days it spans
					// in between have none.
					var endKey = timeOffEndDate.Date;
					for (var day = key.AddDays(1); day <= endKey; day = day.AddDays(1))
					{
						timeOn[resourceID][day] = new List<TimeOfDayInterval>();
					}
					// The first interval opens the day: free from midnight (MinValue's time of day
					// is zero) until the time off starts.
					if (i == 0)
					{
						timeOn[resourceID][key].Add(new TimeOfDayInterval(minDateTimeTime, timeOffStartTime));
					}
					// The last interval closes the day: free from its end until 23:59:59.9999999,
					// the time of day of DateTime.MaxValue.
					if (i == rtoiItem.timeOffList.Count - 1)
					{
						timeOn[resourceID][endKey].Add(new TimeOfDayInterval(timeOffEndTime, maxDateTimeTime));
					}
					// The upper bound always holds inside the loop, so this only tests for a
					// non-first interval; the gaps here assume the list is sorted by Start.
					if (i > 0 && i <= rtoiItem.timeOffList.Count - 1)
					{
						var previousTimeOffEndDate = rtoiItem.timeOffList[i - 1].End;
						var previousTimeOffEndTime = rtoiItem.timeOffList[i - 1].End.TimeOfDay;

						// Same-day neighbours leave a free gap between them, e.g. off 09:00-10:00
						// then 13:00-14:00 gives free 10:00-13:00.
						if (previousTimeOffEndDate.Date == timeOffStartDate.Date)
						{
							// The constructor may throw when the gap is reversed, which happens
							// with overlapping intervals; that gap is then dropped.
							try
							{
								var toid = new TimeOfDayInterval(previousTimeOffEndTime, timeOffStartTime);
								timeOn[resourceID][key].Add(toid);
							}
							catch (Exception)
							{
								// previous break in time off is in the same timeslot as the current one and we want to ignore this one
							}
						}
						else
						{
							// time off break is multiple days as per the database
							var toid = new TimeOfDayInterval(minDateTimeTime, timeOffStartTime);
							timeOn[resourceID][key].Add(toid);
						}
					}
					// The free gap after an interval, for the first interval too. This gap is added
					// again when the next interval runs its own previous-gap step, so same-day gaps
					// can appear twice in the list.
					if (i < rtoiItem.timeOffList.Count - 1)
					{
						var nextTimeOffStartDate = rtoiItem.timeOffList[i + 1].Start;
						var nextTimeOffStartTime = rtoiItem.timeOffList[i + 1].Start.TimeOfDay;

						if (nextTimeOffStartDate.Date == timeOffEndDate.Date)
						{
							try
							{
								var toid = new TimeOfDayInterval(timeOffEndTime, nextTimeOffStartTime);
								timeOn[resourceID][endKey].Add(toid);
							}
							catch (Exception)
							{
								// Skips to the next interval; nothing follows in this
								// iteration anyway.
								continue;    // next break in time off is in the same timeslot as the current one and we want to ignore this one
							}
						}
						else
						{
							// time off break is multiple days as per the database
							var toid = new TimeOfDayInterval(timeOffEndTime, maxDateTimeTime);
							timeOn[resourceID][endKey].Add(toid);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns 0 when no provider matches; on duplicate provider IDs the last match wins.
		/// </summary>
		private int getResourceIDfromProviderID(String providerID)
		{
			int resourceID = 0;
			foreach (var c in frmMiracleServiceScheduler.sqllistproviders)
			{
				if (c.strProvider == providerID)
				{
					resourceID = c.ResourceID;
				}
			}
			return resourceID;
		}
	}

	public class ResourceTimeOffIntervals
	{
		public string ProviderID { get; set; }
		public List<TimeIntervalTech> timeOffList { get; set; }

		public class TimeIntervalTech
		{
			public DateTime Start { get; set; }
			public DateTime End { get; set; }
		}
	}
}
