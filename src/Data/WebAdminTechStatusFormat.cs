/*
 * Pairs an icon list with tech status format entries; neither list exists until assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelreTor.Data
{
	public class WebAdminTechStatusFormat
	{
		public List<String> iconList { get; set; }
		public List<WebAdminColumnFormat> jobTechStatusSettings { get; set; }
	}
}
