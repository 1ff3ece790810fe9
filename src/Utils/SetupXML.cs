/*
 * Loads scheduler settings from a schedulerparameter.xml file into static properties and writes
 * changes back to it. The static constructor picks the folder and reads the file into a typed
 * dataset. It then either copies row 0 into the properties or builds and saves a default row.
 * UpdateSchedulerParameters copies a positional string list into row 0, saves the file and reloads
 * the properties, so the dataset, the file and the properties agree after each call. Within this
 * class, the properties other than SchedulerParametersXMLCreated are set only by
 * RefreshSchedulerParameters, which reads the in-memory dataset, not the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace SelreTor.Utils
{
    public class SetupXML
    {
        /// <summary>
        /// Holds the loaded settings for the life of the process; only row 0 of its table is read
        /// or written, even if the file supplied more rows.
        /// </summary>
        private static SelreTor.Data.SchedulerParameters datasetSchedulerParameters;
            
        public static string DataBasePath
        {
            get;
            set;
        }

        public static string VersionMSScheduler
        {
            get;
            set;
        }

        public static string DefaultCalendarView
        {
            get;
            set;
        }

        public static string AutoRefreshInterval
        {
            get;
            set;
        }

        public static string UserID
        {
            get;
            set;
        }

        public static string UserPass
        {
            get;
            set;
        }

        public static string TechnicianZones
        {
            get;
            set;
        }

        public static string LocalDatabaseMode
        {
            get;
            set;
        }
        public static string DaysBack
        {
            get;
            set;
        }
        public static string TimeZoneVS
        {
            get;
            set;
        }
        public static bool DayLightSavingTime
        {
            get;
            set;
        }
        public static string TaskSubjectTemplate
        {
            get;
            set;
        }
        public static string TaskLocationTemplate
        {
            get;
            set;
        }
        public static string TaskDescriptionTemplate
        {
            get;
            set;
        }
        /// <summary>
        /// Set to true only after a default file has been written and loaded; stays false when an
        /// existing file was read.
        /// </summary>
        public static bool SchedulerParametersXMLCreated
        {
            get;
            set;
        }

        /// <summary>
        /// Copies row 0 into the properties in declaration order. With no row, the first read
        /// throws and the outer catch leaves every property as it was. If one of the first eight
        /// values throws, the ones before it are updated and the rest keep their old values. The
        /// last six each have their own try, so one failing value gets its default without stopping
        /// the others.
        /// </summary>
        private static void RefreshSchedulerParameters()
        {
            try
            {
                DataBasePath = datasetSchedulerParameters.tblSchedulerParameters[0].connectionStringMS;
                VersionMSScheduler = datasetSchedulerParameters.tblSchedulerParameters[0].parameter1;
                DefaultCalendarView = datasetSchedulerParameters.tblSchedulerParameters[0].parameter2;
                AutoRefreshInterval = datasetSchedulerParameters.tblSchedulerParameters[0].parameter3;
                UserID = datasetSchedulerParameters.tblSchedulerParameters[0].parameter4;
                UserPass = datasetSchedulerParameters.tblSchedulerParameters[0].parameter5;
                TechnicianZones = datasetSchedulerParameters.tblSchedulerParameters[0].parameter6;
                LocalDatabaseMode = datasetSchedulerParameters.tblSchedulerParameters[0].parameter7;
                // Example: a row whose parameter8 cannot be read still yields DaysBack "90", the
                // same value the default row writes.
                try
                {
                    DaysBack = datasetSchedulerParameters.tblSchedulerParameters[0].parameter8;
                }
                catch (Exception)
                {
                    DaysBack = "90";
                }
                try
                {
                    TimeZoneVS = datasetSchedulerParameters.tblSchedulerParameters[0].parameter9;
                }
                catch (Exception)
                {
                    // Matches the time zone text written by the default row, so a failed read and
                    // a fresh file give the same zone.
                    TimeZoneVS = "(UTC-05:00) Eastern Time (US & Canada)";
                }
                try
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case and returns false
                    // for null; any other text throws, and the catch then turns daylight saving
                    // on.
                    DayLightSavingTime = Convert.ToBoolean(datasetSchedulerParameters.tblSchedulerParameters[0].parameter10);
                }
                catch (Exception)
                {
                    DayLightSavingTime = true;
                }
                try
                {
                    TaskSubjectTemplate = datasetSchedulerParameters.tblSchedulerParameters[0].parameter11;
                }
                catch (Exception)
                {
                    // These three fallbacks repeat the default row's templates with their
                    // bracketed placeholders unchanged.
                    TaskSubjectTemplate = "[CUSTOMER NAME], TASK ID: [TASK ID] - [PRIORITY]";
                }
                try
                {
                    TaskLocationTemplate = datasetSchedulerParameters.tblSchedulerParameters[0].parameter12;
                }
                catch (Exception)
                {
                    TaskLocationTemplate = "[CUSTOMER ADDRESS] [CUSTOMER CITY]";
                }
                try
                {
                    TaskDescriptionTemplate = datasetSchedulerParameters.tblSchedulerParameters[0].parameter13;
                }
                catch (Exception)
                {
                    TaskDescriptionTemplate = "[TASK DESCRIPTION]";
                }                
                
            }
            catch { }
        }
        /// <summary>
        /// Items 0 to 7 of parameters go to connectionStringMS and parameter1 to parameter7 with no
        /// guard, so a list shorter than eight items throws to the caller after changing part of
        /// the in-memory row but before the file is written. Items 8 to 13 are optional: a missing
        /// item 8 stores "90", and a missing item from 9 to 13 leaves that column as it was.
        /// </summary>
        public static void UpdateSchedulerParameters(List<string> parameters)
        {
            // A file that gave no row gets one here, so the values below have a row to go to.
            if (datasetSchedulerParameters.tblSchedulerParameters.Rows.Count == 0)
            {
                datasetSchedulerParameters.tblSchedulerParameters.AddtblSchedulerParametersRow(datasetSchedulerParameters.tblSchedulerParameters.NewtblSchedulerParametersRow());
            }
            datasetSchedulerParameters.tblSchedulerParameters[0].connectionStringMS = parameters[0];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter1 = parameters[1];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter2 = parameters[2];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter3 = parameters[3];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter4 = parameters[4];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter5 = parameters[5];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter6 = parameters[6];
            datasetSchedulerParameters.tblSchedulerParameters[0].parameter7 = parameters[7];
            // Example: an eight-item list makes parameters[8] throw ArgumentOutOfRangeException,
            // so the catch stores "90".
            try
            {
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter8 = parameters[8];  
            }
            catch (Exception)
            {
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter8 = "90";
            }
            try
            {
                // Turns an escaped "&amp;" back into "&", so a value such as "(UTC-05:00) Eastern
                // Time (US & Canada)" is stored once-escaped by WriteXml and not double-escaped.
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter9 = parameters[9].Replace("&amp;","&");
            }
            catch (Exception) { }
            // Empty catches for items 10 to 13 leave the row's earlier value in place when the
            // item is missing.
            try
            {
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter10 = parameters[10];
            }
            catch (Exception) { }
            try
            {
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter11 = parameters[11];
            }
            catch (Exception) { }
            try
            {
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter12 = parameters[12];
            }
            catch (Exception) { }
            try
            {
                datasetSchedulerParameters.tblSchedulerParameters[0].parameter13 = parameters[13];
            }
            catch (Exception) { }

            // Must choose the same folder as the static constructor, which prefers the home-folder
            // directory when it exists, so the saved file is the one read at the next start.
            string setupFileLocation = Path.GetDirectoryName(Application.ExecutablePath);

            if (Directory.Exists(@"C:\Users\PhotonUser\My Files\Home Folder"))
            {
                setupFileLocation = @"C:\Users\PhotonUser\My Files\Home Folder";
            }

            // WriteXml overwrites the whole file with the dataset, including any rows beyond row
            // 0.
            datasetSchedulerParameters.WriteXml(String.Format("{0}\\schedulerparameter.xml", setupFileLocation));
            // Reloads the properties from the row just changed, so readers see the new values
            // without a restart.
            RefreshSchedulerParameters();
        }

        /// <summary>
        /// Writes a single default row and then loads it into the properties: the day view and no
        /// auto refresh.
        /// </summary>
        private static void CreateDefaultSchedulerParameterXML(string setupFileLocation)
        {
            // Called only when the table has no rows, so the row added below becomes row 0.
            SelreTor.Data.SchedulerParameters.tblSchedulerParametersRow tblSchedulerParametersRow = datasetSchedulerParameters.tblSchedulerParameters.NewtblSchedulerParametersRow();

            //Creating default schedulerparameter.xml
            tblSchedulerParametersRow.connectionStringMS = "Reserve for future development";
            tblSchedulerParametersRow.parameter1 = "version 2.4";
            tblSchedulerParametersRow.parameter2 = Constants.Day;
            tblSchedulerParametersRow.parameter3 = Constants.None;
            tblSchedulerParametersRow.parameter4 = "Reserve for future development";
            tblSchedulerParametersRow.parameter5 = "Reserve for future development";
            tblSchedulerParametersRow.parameter6 = "DEF";
            tblSchedulerParametersRow.parameter7 = "True";
            tblSchedulerParametersRow.parameter8 = "90";
            tblSchedulerParametersRow.parameter9 = "(UTC-05:00) Eastern Time (US & Canada)";
            tblSchedulerParametersRow.parameter10 = "True";
            tblSchedulerParametersRow.parameter11 = "[CUSTOMER NAME], TASK ID: [TASK ID] - [PRIORITY]";
            tblSchedulerParametersRow.parameter12 = "[CUSTOMER ADDRESS] [CUSTOMER CITY]";
            tblSchedulerParametersRow.parameter13 = "[TASK DESCRIPTION]";

            // The row is added before WriteXml so that it is part of the saved file.
            datasetSchedulerParameters.tblSchedulerParameters.AddtblSchedulerParametersRow(tblSchedulerParametersRow);
            datasetSchedulerParameters.WriteXml(String.Format("{0}\\schedulerparameter.xml", setupFileLocation));
            RefreshSchedulerParameters();
            SchedulerParametersXMLCreated = true;
        }

        /// <summary>
        /// Runs once per process. A file that fails to read leaves every property at null or false
        /// and only shows a message; a file with no rows shows a message and then gets the
        /// defaults, as a missing file does.
        /// </summary>
        static SetupXML()
        {
            // A fresh dataset with an empty table, filled below by ReadXml or by the default row.
            datasetSchedulerParameters = new SelreTor.Data.SchedulerParameters();
            
            string setupFileLocation = Path.GetDirectoryName(Application.ExecutablePath);

            // The fixed home-folder directory wins over the executable's folder whenever it
            // exists; UpdateSchedulerParameters repeats this choice.
            if (Directory.Exists(@"C:\Users\PhotonUser\My Files\Home Folder"))
            {
                setupFileLocation = @"C:\Users\PhotonUser\My Files\Home Folder";
            }

            string setupFileName = String.Format("{0}\\schedulerparameter.xml", setupFileLocation);

            if (File.Exists(setupFileName))
            {
                try
                {
                    // ReadXml loads rows into the existing typed table; if there are several, only
                    // the first is used by RefreshSchedulerParameters.
                    datasetSchedulerParameters.ReadXml(setupFileName);
                    if (datasetSchedulerParameters.tblSchedulerParameters.Rows.Count > 0)
                    {
                        RefreshSchedulerParameters();
                    }
                    else
                    {
                        MessageBox.Show("There is no parameters defined in the schedulerparameter.xml file. Please specify this values by clicking the Setup button.", "Miracle Service Scheduler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // This call sits inside the try, so a failure writing the default file
                        // shows the error message rather than escaping.
                        CreateDefaultSchedulerParameterXML(setupFileLocation);
                    }
                }
                catch
                {
                    MessageBox.Show("Default Error", "Miracle Service Scheduler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                CreateDefaultSchedulerParameterXML(setupFileLocation);
            }
            
        }
    }
}
