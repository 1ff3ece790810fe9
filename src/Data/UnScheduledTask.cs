/*
 * Holds one unscheduled task: its id, its number, a date and a time kept in a number format that
 * UtilsMS converts. UpdateServiceTask saves changes by passing the object to
 * SQLMapping.UpdateServiceTask, which reads GetTaskId, ServiceTaskScheduledDate and Time.
 */
using System;
using SelreTor.Utils;
using DevExpress.XtraScheduler;
using Newtonsoft.Json;



namespace SelreTor.Data
{
    public class UnScheduledTask
    {
        private int _lngServiceTask;
        private double _dblServiceTaskScheduledTime;
        private string _serviceTaskNumber;


        public int GetTaskId()
        {
            return this._lngServiceTask;
        }

        public string ServiceTaskNumber { get { return _serviceTaskNumber; } }

        public DateTime ServiceTaskScheduledDate { get; set; }

        /// <summary>
        /// Read and written as a TimeSpan but stored as a number. The setter raises any converted
        /// value below 0.291 to 0.292; the constructor stores its value without that check.
        /// </summary>
        public TimeSpan Time
        {
            get { return UtilsMS.getTimeSpanFromMSTimeFormat(_dblServiceTaskScheduledTime); }
            set
            {
                var val = UtilsMS.FromTimeSpanToMSTime(value);
                if (val < 0.291)
                {
                    _dblServiceTaskScheduledTime = 0.292;
                }
                else
                {
                    _dblServiceTaskScheduledTime = val;
                }
            }
        }

        public bool AddToSchedule { get; set; }

        public UnScheduledTask(int TaskId, string ServiceTaskNumber, DateTime dtmServiceTaskScheduledDate, double TaskScheduledTime)
        {
            _lngServiceTask = TaskId;
            _serviceTaskNumber = ServiceTaskNumber;
            // The date starts as today.
            ServiceTaskScheduledDate = DateTime.Today;
            _dblServiceTaskScheduledTime = TaskScheduledTime;
        }

        public static void UpdateServiceTask(UnScheduledTask item)
        {
            SQLMapping.UpdateServiceTask(item);
        }

    }
}
