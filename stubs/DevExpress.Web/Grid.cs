// Stand-in for the DevExpress ASP.NET grid (DevExpress.Web: ASPxGridView, its columns, settings, selection and row
// events): binds a table or a list, renders a page of it as an HTML table (template cells, selection and focus boxes,
// edit links, a pager), keeps the bound rows, the selection and the focused row in the view state, and raises
// HtmlRowCreated/HtmlRowPrepared for each row it renders and RowUpdating when an edited row is saved.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;

namespace DevExpress.Web
{
    public enum GridViewRowType { Data, Header, Footer, Group, Filter, EmptyDataRow, Title }

    public enum GridViewSelectAllCheckBoxMode { None, Page, AllPages }

    public class GridViewColumn
    {
        public GridViewColumn() { Visible = true; Name = ""; Caption = ""; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public virtual string Text(ASPxGridView grid, int row) { return ""; }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer)), Browsable(false)]
        public ITemplate DataItemTemplate { get; set; }

        public override string Text(ASPxGridView grid, int row) { return Convert.ToString(grid.GetRowValues(row, FieldName)); }
    }

    public class GridViewDataTextColumn : GridViewDataColumn { }

    /// <summary>The column of the selection box and the edit links.</summary>
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
        public bool ShowEditButton { get; set; }
        public bool ShowClearFilterButton { get; set; }
        public GridViewSelectAllCheckBoxMode SelectAllCheckboxMode { get; set; }
    }

    public class GridViewColumnCollection : List<GridViewColumn>
    {
        public GridViewColumn this[string name]
        {
            get { return Find(c => c.Name == name || (c is GridViewDataColumn && ((GridViewDataColumn)c).FieldName == name)); }
        }
    }

    /// <summary>Holds one template cell: its data item is the bound row.</summary>
    public class GridViewDataItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, GridViewDataColumn column, int visibleIndex, object dataItem)
        {
            Grid = grid; Column = column; VisibleIndex = visibleIndex; DataItem = dataItem;
        }

        public ASPxGridView Grid { get; private set; }
        public GridViewDataColumn Column { get; private set; }
        public int VisibleIndex { get; private set; }
        public object DataItem { get; private set; }
        public object KeyValue { get { return Grid.GetRowValues(VisibleIndex, Grid.KeyFieldName); } }
        int IDataItemContainer.DataItemIndex { get { return VisibleIndex; } }
        int IDataItemContainer.DisplayIndex { get { return VisibleIndex; } }
    }

    public class BorderSettings { public BorderStyle BorderStyle { get; set; } }
    public class GridViewCellStyle { public BorderSettings Border { get; } = new BorderSettings(); }
    public class GridViewStyles { public GridViewCellStyle Cell { get; } = new GridViewCellStyle(); }

    public class PagerButtonSettings { public string Text { get; set; } }

    public class PagerSummarySettings
    {
        /// <summary>{0} page, {1} pages, {2} rows.</summary>
        public string Text { get; set; } = "Page {0} of {1} ({2} items)";
        public string AllPagesText { get; set; } = "Pages: {0} ({2} items)";
    }

    public class ASPxGridViewPagerSettings
    {
        public int PageSize { get; set; } = 10;
        public PagerSummarySettings Summary { get; } = new PagerSummarySettings();
        public PagerButtonSettings AllButton { get; } = new PagerButtonSettings { Text = "All" };
        public PagerButtonSettings NextPageButton { get; } = new PagerButtonSettings { Text = "Next" };
        public PagerButtonSettings PrevPageButton { get; } = new PagerButtonSettings { Text = "Prev" };
    }

    public class ASPxGridViewTextSettings
    {
        public string GroupPanel { get; set; }
        public string EmptyDataRow { get; set; } = "No data to display";
    }

    public class ASPxGridViewBehaviorSettings
    {
        public bool AllowFocusedRow { get; set; }
    }

    /// <summary>The selected rows, by key (by index when the grid has no KeyFieldName).</summary>
    public class GridViewSelection
    {
        private readonly ASPxGridView grid;
        internal HashSet<string> Keys = new HashSet<string>();

        internal GridViewSelection(ASPxGridView grid) { this.grid = grid; }

        public int Count
        {
            get
            {
                int n = 0;
                for (int i = 0; i < grid.VisibleRowCount; i++) if (IsRowSelected(i)) n++;
                return n;
            }
        }

        public bool IsRowSelected(int visibleIndex)
        {
            return visibleIndex >= 0 && visibleIndex < grid.VisibleRowCount && Keys.Contains(grid.RowKey(visibleIndex));
        }
    }

    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        internal ASPxGridViewTableRowEventArgs(GridViewRowType rowType, int visibleIndex, TableRow row)
        {
            RowType = rowType; VisibleIndex = visibleIndex; Row = row;
        }

        public GridViewRowType RowType { get; private set; }
        public int VisibleIndex { get; private set; }
        /// <summary>The row about to be rendered: its attributes and style go onto the tr element.</summary>
        public TableRow Row { get; private set; }
    }

    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : ASPxDataWebControl, INamingContainer, IPostBackDataHandler, IPostBackEventHandler
    {
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        private List<Hashtable> rows = new List<Hashtable>();
        private List<string> fields = new List<string>();
        private List<GridViewColumn> declared = new List<GridViewColumn>();
        private readonly Dictionary<string, GridViewDataItemTemplateContainer> cells = new Dictionary<string, GridViewDataItemTemplateContainer>();

        public ASPxGridView() : base(HtmlTextWriterTag.Div)
        {
            Selection = new GridViewSelection(this);
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }
        public string KeyFieldName
        {
            get { return (string)ViewState["KeyFieldName"]; }
            set { ViewState["KeyFieldName"] = value; }
        }

        public GridViewStyles Styles { get; } = new GridViewStyles();
        public ASPxGridViewPagerSettings SettingsPager { get; } = new ASPxGridViewPagerSettings();
        public ASPxGridViewTextSettings SettingsText { get; } = new ASPxGridViewTextSettings();
        public ASPxGridViewBehaviorSettings SettingsBehavior { get; } = new ASPxGridViewBehaviorSettings();
        public GridViewSelection Selection { get; private set; }
        public int VisibleRowCount { get { return rows.Count; } }

        public event ASPxGridViewTableRowEventHandler HtmlRowCreated;
        public event ASPxGridViewTableRowEventHandler HtmlRowPrepared;
        public event ASPxDataUpdatingEventHandler RowUpdating;

        private int PageIndex
        {
            get { return (int?)ViewState["PageIndex"] ?? 0; }
            set { ViewState["PageIndex"] = value; }
        }

        /// <summary>The focused row: the first one by default when focusing is allowed, -1 otherwise.</summary>
        public int FocusedRowIndex
        {
            get
            {
                int i = (int?)ViewState["FocusedRowIndex"] ?? (SettingsBehavior.AllowFocusedRow ? 0 : -1);
                return i < rows.Count ? i : rows.Count - 1;
            }
            set { ViewState["FocusedRowIndex"] = value; }
        }

        private int EditingRowVisibleIndex
        {
            get { return (int?)ViewState["EditingRowVisibleIndex"] ?? -1; }
            set { ViewState["EditingRowVisibleIndex"] = value; }
        }

        public List<GridViewColumn> VisibleColumns
        {
            get
            {
                // Stable: columns of one VisibleIndex keep their own order.
                return columns.FindAll(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            }
        }

        internal string RowKey(int visibleIndex)
        {
            return string.IsNullOrEmpty(KeyFieldName) ? visibleIndex.ToString(CultureInfo.InvariantCulture)
                : Convert.ToString(rows[visibleIndex][KeyFieldName], CultureInfo.InvariantCulture);
        }

        /// <summary>One field's value, or an object[] of the values of several fields.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            if (visibleIndex < 0 || visibleIndex >= rows.Count) return null;
            if (fieldNames.Length == 1) return fieldNames[0] == null ? null : rows[visibleIndex][fieldNames[0]];
            return Array.ConvertAll(fieldNames, f => rows[visibleIndex][f]);
        }

        /// <summary>The row as a DataRow of a table with the bound fields.</summary>
        public DataRow GetDataRow(int visibleIndex)
        {
            if (visibleIndex < 0 || visibleIndex >= rows.Count) return null;
            var table = new DataTable();
            foreach (string f in fields) table.Columns.Add(f, typeof(object));
            var row = table.NewRow();
            foreach (string f in fields) row[f] = rows[visibleIndex][f] ?? DBNull.Value;
            table.Rows.Add(row);
            return row;
        }

        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            var list = new List<object>();
            for (int i = 0; i < rows.Count; i++)
                if (Selection.IsRowSelected(i)) list.Add(GetRowValues(i, fieldNames));
            return list;
        }

        public void CancelEdit() { EditingRowVisibleIndex = -1; }

        public Control FindRowCellTemplateControl(int visibleIndex, GridViewDataColumn column, string id)
        {
            EnsureChildControls();
            for (int k = 0; k < columns.Count; k++)
            {
                if (column != null && columns[k] != column) continue;
                GridViewDataItemTemplateContainer cell;
                if (!cells.TryGetValue(CellId(visibleIndex, k), out cell)) continue;
                var found = cell.FindControl(id);
                if (found != null) return found;
            }
            return null;
        }

        private static string CellId(int row, int column) { return "r" + row + "c" + column; }

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            rows = new List<Hashtable>();
            fields = new List<string>();
            IEnumerable items = DataSource is DataTable ? ((DataTable)DataSource).DefaultView : DataSource as IEnumerable;
            var bound = new List<object>();
            if (items != null)
                foreach (object item in items)
                {
                    var values = new Hashtable(StringComparer.OrdinalIgnoreCase);
                    foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(item))
                    {
                        object v = p.GetValue(item);
                        values[p.Name] = v is DBNull ? null : v;
                        if (rows.Count == 0) fields.Add(p.Name);
                    }
                    rows.Add(values);
                    bound.Add(item);
                }
            // Columns of the data's fields when none are given (made again when the data changes shape).
            if (columns.Count == 0 || ViewState["AutoColumns"] != null)
            {
                columns.Clear();
                foreach (string f in fields) columns.Add(new GridViewDataTextColumn { FieldName = f, Caption = f, Name = f });
                ViewState["AutoColumns"] = true;
            }
            if (PageIndex * PageSize >= rows.Count) PageIndex = 0;
            CreateCells(bound);
            ChildControlsCreated = true;
        }

        private int PageSize { get { return SettingsPager.PageSize > 0 && ViewState["ShowAll"] == null ? SettingsPager.PageSize : int.MaxValue; } }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            declared = new List<GridViewColumn>(columns);
        }

        /// <summary>The columns when code changed them: a declared column by its index, another by its settings.</summary>
        private object[] SaveColumns()
        {
            if (columns.Count == declared.Count && columns.TrueForAll(c => declared.IndexOf(c) == columns.IndexOf(c))) return null;
            return columns.ConvertAll(c =>
            {
                if (declared.Contains(c)) return (object)declared.IndexOf(c);
                var d = c as GridViewDataColumn;
                var k = c as GridViewCommandColumn;
                return new object[] { c.Name, c.Caption, c.Visible, c.VisibleIndex, d == null ? null : d.FieldName,
                    k != null, k != null && k.ShowSelectCheckbox, k != null && k.ShowEditButton, k == null ? 0 : (int)k.SelectAllCheckboxMode };
            }).ToArray();
        }

        private void LoadColumns(object[] state)
        {
            if (state == null) return;
            columns.Clear();
            foreach (object o in state)
            {
                if (o is int) { columns.Add(declared[(int)o]); continue; }
                var v = (object[])o;
                GridViewColumn c = (bool)v[5]
                    ? new GridViewCommandColumn { ShowSelectCheckbox = (bool)v[6], ShowEditButton = (bool)v[7], SelectAllCheckboxMode = (GridViewSelectAllCheckBoxMode)(int)v[8] }
                    : (GridViewColumn)new GridViewDataTextColumn { FieldName = (string)v[4] };
                c.Name = (string)v[0]; c.Caption = (string)v[1]; c.Visible = (bool)v[2]; c.VisibleIndex = (int)v[3];
                columns.Add(c);
            }
        }

        protected override void CreateChildControls()
        {
            CreateCells(null);
        }

        /// <summary>Instantiates the template cells of every row; bound to the data items when given.</summary>
        private void CreateCells(List<object> dataItems)
        {
            Controls.Clear();
            cells.Clear();
            for (int i = 0; i < rows.Count; i++)
                for (int k = 0; k < columns.Count; k++)
                {
                    var column = columns[k] as GridViewDataColumn;
                    if (column == null || column.DataItemTemplate == null) continue;
                    var cell = new GridViewDataItemTemplateContainer(this, column, i, dataItems == null ? rows[i] : dataItems[i]) { ID = CellId(i, k) };
                    column.DataItemTemplate.InstantiateIn(cell);
                    Controls.Add(cell);
                    cells[cell.ID] = cell;
                    if (dataItems != null) cell.DataBind();
                }
        }

        protected override object SaveViewState()
        {
            var selected = new string[Selection.Keys.Count];
            Selection.Keys.CopyTo(selected);
            return new object[] { base.SaveViewState(), rows.ConvertAll(h => (object)h).ToArray(), SaveColumns(), fields.ToArray(), selected };
        }

        protected override void LoadViewState(object savedState)
        {
            var state = (object[])savedState;
            base.LoadViewState(state[0]);
            rows = new List<Hashtable>();
            foreach (Hashtable h in (object[])state[1]) rows.Add(new Hashtable(h, StringComparer.OrdinalIgnoreCase));
            LoadColumns((object[])state[2]);
            fields = new List<string>((string[])state[3]);
            Selection.Keys = new HashSet<string>((string[])state[4]);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        private GridViewCommandColumn SelectColumn
        {
            get { return (GridViewCommandColumn)VisibleColumns.Find(c => c is GridViewCommandColumn && ((GridViewCommandColumn)c).ShowSelectCheckbox); }
        }

        /// <summary>Reads the selection boxes and the focus choice of the page of rows that was rendered.</summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            int focused;
            if (SettingsBehavior.AllowFocusedRow && int.TryParse(postCollection[UniqueID + "$focus"], out focused)) FocusedRowIndex = focused;
            var select = SelectColumn;
            if (select == null || !Enabled) return false;
            bool wasAll = rows.Count > 0 && Selection.Count == rows.Count;
            bool all = postCollection[UniqueID + "$all"] != null;
            if (select.SelectAllCheckboxMode != GridViewSelectAllCheckBoxMode.None && all != wasAll)
            {
                Selection.Keys.Clear();
                if (all) for (int i = 0; i < rows.Count; i++) Selection.Keys.Add(RowKey(i));
                return true;
            }
            var chosen = new HashSet<string>(postCollection.GetValues(UniqueID + "$sel") ?? new string[0]);
            for (int i = PageIndex * PageSize; i < Math.Min(rows.Count, PageIndex * (long)PageSize + PageSize); i++)
            {
                if (chosen.Contains(i.ToString(CultureInfo.InvariantCulture))) Selection.Keys.Add(RowKey(i));
                else Selection.Keys.Remove(RowKey(i));
            }
            return false;
        }

        public void RaisePostDataChangedEvent() { }

        /// <summary>Pager clicks ("page:n", "all") and edit links ("edit:i", "update", "cancel").</summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            string[] parts = eventArgument.Split(':');
            switch (parts[0])
            {
                case "page": PageIndex = int.Parse(parts[1], CultureInfo.InvariantCulture); break;
                case "all": ViewState["ShowAll"] = true; PageIndex = 0; break;
                case "edit": EditingRowVisibleIndex = int.Parse(parts[1], CultureInfo.InvariantCulture); break;
                case "cancel": CancelEdit(); break;
                case "update": UpdateRow(); break;
            }
        }

        private void UpdateRow()
        {
            int i = EditingRowVisibleIndex;
            if (i < 0 || i >= rows.Count) return;
            var e = new ASPxDataUpdatingEventArgs();
            if (!string.IsNullOrEmpty(KeyFieldName)) e.Keys[KeyFieldName] = rows[i][KeyFieldName];
            var form = Context.Request.Form;
            foreach (var column in EditableColumns())
            {
                e.OldValues[column.FieldName] = rows[i][column.FieldName];
                e.NewValues[column.FieldName] = form[UniqueID + "$edit$" + column.FieldName];
            }
            if (RowUpdating != null) RowUpdating(this, e);
            if (e.Cancel) return;
            foreach (DictionaryEntry v in e.NewValues) rows[i][(string)v.Key] = v.Value;
            CancelEdit();
        }

        private List<GridViewDataColumn> EditableColumns()
        {
            var list = new List<GridViewDataColumn>();
            foreach (var c in VisibleColumns)
            {
                var d = c as GridViewDataColumn;
                if (d != null && d.DataItemTemplate == null && !d.ReadOnly && !string.IsNullOrEmpty(d.FieldName) && d.FieldName != KeyFieldName) list.Add(d);
            }
            return list;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            var visible = VisibleColumns;
            if (Styles.Cell.Border.BorderStyle != BorderStyle.NotSet) writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            if (SettingsBehavior.AllowFocusedRow) writer.RenderBeginTag(HtmlTextWriterTag.Th);
            if (SettingsBehavior.AllowFocusedRow) writer.RenderEndTag();
            foreach (var c in visible)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                var command = c as GridViewCommandColumn;
                if (command != null && command.ShowSelectCheckbox && command.SelectAllCheckboxMode != GridViewSelectAllCheckBoxMode.None)
                    Input(writer, "checkbox", UniqueID + "$all", "1", rows.Count > 0 && Selection.Count == rows.Count);
                writer.WriteEncodedText(c.Caption ?? c.Name ?? "");
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            int first = PageIndex * PageSize, last = (int)Math.Min(rows.Count, (long)first + PageSize);
            for (int i = first; i < last; i++) RenderRow(writer, visible, i);
            if (rows.Count == 0)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(1, visible.Count).ToString(CultureInfo.InvariantCulture));
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.WriteEncodedText(SettingsText.EmptyDataRow ?? "");
                writer.RenderEndTag();
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            if (rows.Count > PageSize) RenderPager(writer);
        }

        private void RenderRow(HtmlTextWriter writer, List<GridViewColumn> visible, int i)
        {
            var tr = new TableRow();
            var e = new ASPxGridViewTableRowEventArgs(GridViewRowType.Data, i, tr);
            if (HtmlRowCreated != null) HtmlRowCreated(this, e);
            if (HtmlRowPrepared != null) HtmlRowPrepared(this, e);
            tr.ControlStyle.AddAttributesToRender(writer);
            tr.Attributes.AddAttributes(writer);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            bool editing = i == EditingRowVisibleIndex;
            if (SettingsBehavior.AllowFocusedRow)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                Input(writer, "radio", UniqueID + "$focus", i.ToString(CultureInfo.InvariantCulture), i == FocusedRowIndex);
                writer.RenderEndTag();
            }
            foreach (var c in visible)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                var command = c as GridViewCommandColumn;
                var data = c as GridViewDataColumn;
                GridViewDataItemTemplateContainer cell;
                if (command != null)
                {
                    if (command.ShowSelectCheckbox) Input(writer, "checkbox", UniqueID + "$sel", i.ToString(CultureInfo.InvariantCulture), Selection.IsRowSelected(i));
                    if (command.ShowEditButton && editing) { Link(writer, "update", "Update"); Link(writer, "cancel", "Cancel"); }
                    else if (command.ShowEditButton) Link(writer, "edit:" + i, "Edit");
                }
                else if (cells.TryGetValue(CellId(i, columns.IndexOf(c)), out cell)) cell.RenderControl(writer);
                else if (editing && data != null && EditableColumns().Contains(data))
                    Input(writer, "text", UniqueID + "$edit$" + data.FieldName, c.Text(this, i), false);
                else writer.WriteEncodedText(c.Text(this, i));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }

        private void RenderPager(HtmlTextWriter writer)
        {
            int pages = (rows.Count + PageSize - 1) / PageSize;
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            writer.WriteEncodedText(string.Format(SettingsPager.Summary.Text ?? "", PageIndex + 1, pages, rows.Count) + " ");
            if (PageIndex > 0) Link(writer, "page:" + (PageIndex - 1), SettingsPager.PrevPageButton.Text);
            for (int p = 0; p < pages; p++)
            {
                if (p == PageIndex) writer.WriteEncodedText(" " + (p + 1) + " ");
                else Link(writer, "page:" + p, (p + 1).ToString(CultureInfo.InvariantCulture));
            }
            if (PageIndex < pages - 1) Link(writer, "page:" + (PageIndex + 1), SettingsPager.NextPageButton.Text);
            Link(writer, "all", SettingsPager.AllButton.Text);
            writer.RenderEndTag();
        }

        private void Link(HtmlTextWriter writer, string argument, string text)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, argument));
            writer.RenderBeginTag(HtmlTextWriterTag.A);
            writer.WriteEncodedText(text ?? argument);
            writer.RenderEndTag();
            writer.Write(" ");
        }

        private void Input(HtmlTextWriter writer, string type, string name, string value, bool isChecked)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, name);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, value ?? "");
            if (isChecked) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
            if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }
}
