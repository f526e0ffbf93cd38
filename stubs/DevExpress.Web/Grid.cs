// Stand-in for the DevExpress ASP.NET grid (DevExpress.Web: ASPxGridView, its columns and styles): binds a table,
// renders it as an HTML table of its visible columns and keeps the bound rows in the view state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public enum GridViewRowType { Data, Header, Footer, Group, Filter, EmptyDataRow, Title }

    public class GridViewColumn
    {
        public GridViewColumn() { Visible = true; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public virtual string Text(ASPxGridView grid, int row) { return ""; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public override string Text(ASPxGridView grid, int row) { return Convert.ToString(grid.GetRowValues(row, FieldName)); }
    }

    public class GridViewDataTextColumn : GridViewDataColumn { }

    public class GridViewColumnCollection : List<GridViewColumn>
    {
        public GridViewColumn this[string name]
        {
            get { return Find(c => c.Name == name || (c is GridViewDataColumn && ((GridViewDataColumn)c).FieldName == name)); }
        }
    }

    public class BorderSettings { public BorderStyle BorderStyle { get; set; } }
    public class GridViewCellStyle { public BorderSettings Border { get; } = new BorderSettings(); }
    public class GridViewStyles { public GridViewCellStyle Cell { get; } = new GridViewCellStyle(); }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : WebControl
    {
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        private List<Hashtable> rows = new List<Hashtable>();
        private List<string> autoColumns = new List<string>();

        public ASPxGridView() : base(HtmlTextWriterTag.Table) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }
        public object DataSource { get; set; }
        public string KeyFieldName { get; set; }
        public GridViewStyles Styles { get; } = new GridViewStyles();
        public int VisibleRowCount { get { return rows.Count; } }

        public List<GridViewColumn> VisibleColumns
        {
            get
            {
                var list = columns.FindAll(c => c.Visible);
                list.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
                return list;
            }
        }

        public object GetRowValues(int visibleIndex, string fieldName)
        {
            if (visibleIndex < 0 || visibleIndex >= rows.Count) return null;
            return rows[visibleIndex][fieldName];
        }

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            rows = new List<Hashtable>();
            var table = DataSource as DataTable ?? (DataSource is DataView ? ((DataView)DataSource).ToTable() : null);
            if (table == null) return;
            if (columns.Count == 0)
                foreach (DataColumn c in table.Columns) AddAutoColumn(c.ColumnName);
            foreach (DataRow r in table.Rows)
            {
                var values = new Hashtable(StringComparer.OrdinalIgnoreCase);
                foreach (DataColumn c in table.Columns) values[c.ColumnName] = r[c] is DBNull ? null : r[c];
                rows.Add(values);
            }
        }

        private void AddAutoColumn(string field)
        {
            columns.Add(new GridViewDataTextColumn { FieldName = field, Caption = field, Name = field });
            autoColumns.Add(field);
        }

        protected override object SaveViewState()
        {
            return new Triplet(base.SaveViewState(), rows.ConvertAll(h => (object)h).ToArray(), autoColumns.ToArray());
        }

        protected override void LoadViewState(object savedState)
        {
            var t = (Triplet)savedState;
            base.LoadViewState(t.First);
            rows = new List<Hashtable>();
            foreach (Hashtable h in (object[])t.Second) rows.Add(h);
            if (columns.Count == 0) foreach (string field in (string[])t.Third) AddAutoColumn(field);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var visible = VisibleColumns;
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            foreach (var c in visible)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                writer.WriteEncodedText(c.Caption ?? c.Name ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            for (int i = 0; i < rows.Count; i++)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (var c in visible)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    writer.WriteEncodedText(c.Text(this, i));
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }
}
