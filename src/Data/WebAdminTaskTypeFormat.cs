/*
 * Pairs an icon list with task type format entries; both lists are null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelreTor.Data
{
	public class WebAdminTaskTypeFormat
	{
		public List<String> iconList { get; set; }
		public List<WebAdminColumnFormat> jobTaskTypeSettings { get; set; }
	}
}
