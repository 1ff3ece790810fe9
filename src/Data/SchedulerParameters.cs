/*
 * Builds a typed DataSet by hand. The constructor creates the single table and registers it in
 * Tables. The table class adds a connection-string column plus thirteen numbered parameter
 * columns, all strings. The table overrides GetRowType and NewRowFromBuilder so that NewRow, and
 * so NewtblSchedulerParametersRow, hands out tblSchedulerParametersRow objects, which is what lets
 * the indexer and the factory method cast safely. Each row property reads through Get, so a column
 * must hold a value before it is read, while setters write straight into the row.
 */
using System;
using System.Data;

namespace SelreTor.Data
{
    /// <summary>
    /// Typed DataSet behind schedulerparameter.xml: one table, tblSchedulerParameters, with the
    /// string columns connectionStringMS and parameter1 to parameter13. As in a generated typed
    /// DataSet, reading a column that holds no value (DBNull) throws StrongTypingException.
    /// </summary>
    public class SchedulerParameters : DataSet
    {
        public SchedulerParameters()
        {
            DataSetName = "SchedulerParameters";
            // The table is kept in the property before it is added, so the property and
            // Tables["tblSchedulerParameters"] are the same instance.
            tblSchedulerParameters = new tblSchedulerParametersDataTable();
            Tables.Add(tblSchedulerParameters);
        }

        /// <summary>
        /// Set only by the constructor, so it always points at the table held in Tables.
        /// </summary>
        public tblSchedulerParametersDataTable tblSchedulerParameters { get; private set; }

        public class tblSchedulerParametersDataTable : DataTable
        {
            public tblSchedulerParametersDataTable() : base("tblSchedulerParameters")
            {
                Columns.Add("connectionStringMS", typeof(string));
                // Runs i = 1 to 13 inclusive, giving parameter1 to parameter13 after
                // connectionStringMS: fourteen columns in all. The row properties below depend on
                // these exact names.
                for (int i = 1; i <= 13; i++)
                {
                    Columns.Add("parameter" + i, typeof(string));
                }
            }

            /// <summary>
            /// The cast holds because every row the table creates comes from NewRowFromBuilder. An
            /// index outside 0 to Rows.Count - 1 throws from Rows.
            /// </summary>
            public tblSchedulerParametersRow this[int index]
            {
                get { return (tblSchedulerParametersRow)Rows[index]; }
            }

            public tblSchedulerParametersRow NewtblSchedulerParametersRow()
            {
                // The new row is detached; it joins the table only when passed to
                // AddtblSchedulerParametersRow.
                return (tblSchedulerParametersRow)NewRow();
            }

            public void AddtblSchedulerParametersRow(tblSchedulerParametersRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblSchedulerParametersRow);
            }

            /// <summary>
            /// DataTable creates each of its rows through this override, so each row it holds is a
            /// tblSchedulerParametersRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblSchedulerParametersRow(builder);
            }
        }

        public class tblSchedulerParametersRow : DataRow
        {
            internal tblSchedulerParametersRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// IsNull is checked first because casting DBNull.Value to string would fail with a
            /// plain InvalidCastException; this way the message names the column. An empty string
            /// is not DBNull and is returned as it is.
            /// </summary>
            private string Get(string column)
            {
                if (IsNull(column))
                {
                    throw new StrongTypingException("The value for column '" + column + "' in table 'tblSchedulerParameters' is DBNull.", null);
                }
                return (string)this[column];
            }

            /// <summary>
            /// Assigning null through a setter stores DBNull, so the matching getter then throws.
            /// </summary>
            public string connectionStringMS { get { return Get("connectionStringMS"); } set { this["connectionStringMS"] = value; } }
            public string parameter1 { get { return Get("parameter1"); } set { this["parameter1"] = value; } }
            public string parameter2 { get { return Get("parameter2"); } set { this["parameter2"] = value; } }
            public string parameter3 { get { return Get("parameter3"); } set { this["parameter3"] = value; } }
            public string parameter4 { get { return Get("parameter4"); } set { this["parameter4"] = value; } }
            public string parameter5 { get { return Get("parameter5"); } set { this["parameter5"] = value; } }
            public string parameter6 { get { return Get("parameter6"); } set { this["parameter6"] = value; } }
            public string parameter7 { get { return Get("parameter7"); } set { this["parameter7"] = value; } }
            public string parameter8 { get { return Get("parameter8"); } set { this["parameter8"] = value; } }
            public string parameter9 { get { return Get("parameter9"); } set { this["parameter9"] = value; } }
            public string parameter10 { get { return Get("parameter10"); } set { this["parameter10"] = value; } }
            public string parameter11 { get { return Get("parameter11"); } set { this["parameter11"] = value; } }
            public string parameter12 { get { return Get("parameter12"); } set { this["parameter12"] = value; } }
            public string parameter13 { get { return Get("parameter13"); } set { this["parameter13"] = value; } }
        }
    }
}
