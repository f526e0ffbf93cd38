using System.Collections;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace AccessLogic.Reporting
{
    /// <summary>The details of the chosen employees: number, name, initials, department and company contacts, and their count.</summary>
    public class EmployeesDetailXtraReport : AccessReport
    {
        public EmployeesDetailXtraReport(AccessTrack acTrack) : base(acTrack, "ReportSummaryEmployees")
        {
        }

        /// <summary>
        /// fields shows (true) or hides (false) a field of data, over the ones printed by default; a shown field's caption is
        /// its resource text (the field's name with a capital first letter). notes are lines printed under the title.
        /// </summary>
        public void addData(DataTable data, Dictionary<string, bool> fields, ArrayList notes)
        {
            Fill(data, null, "number", "Number", "name", "Name", "initials", "Initials", "department", "Department",
                "companyPhone", "CompanyPhone", "companyMobilePhone", "CompanyMobilePhone", "companyEmail", "CompanyEmail");
            foreach (KeyValuePair<string, bool> field in fields ?? new Dictionary<string, bool>())
            {
                this.Columns.RemoveAll(c => c.FieldName == field.Key);
                if (field.Value && field.Key.Length > 0)
                    this.Columns.Add(new ReportColumn(field.Key, Text(char.ToUpperInvariant(field.Key[0]) + field.Key.Substring(1))));
            }
            foreach (object note in notes ?? new ArrayList())
                this.Parameters.Add(new Parameter { Value = note });
            this.FooterLines.Clear();
            this.FooterLines.Add(Text("Total") + ": " + data.Rows.Count);
        }
    }
}
