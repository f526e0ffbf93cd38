// Stand-in for the DevExpress ASP.NET editors (DevExpress.Web: ASPxLabel, ASPxTextBox, ASPxMemo, ASPxButton,
// ASPxCheckBox, ASPxImage, ASPxComboBox and their item types), built on ASP.NET's own controls: they render plain
// HTML, post back and keep their state in the view state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxLabel : System.Web.UI.WebControls.Label
    {
    }

    public class ASPxImage : System.Web.UI.WebControls.Image
    {
    }

    public class ASPxButton : System.Web.UI.WebControls.Button
    {
    }

    public class ASPxCheckBox : System.Web.UI.WebControls.CheckBox
    {
    }

    /// <summary>Multi-line text editor: a textarea.</summary>
    public class ASPxMemo : System.Web.UI.WebControls.TextBox
    {
        public ASPxMemo() { TextMode = TextBoxMode.MultiLine; }
    }

    public class ASPxTextBox : System.Web.UI.WebControls.TextBox
    {
        public string NullText
        {
            get { return (string)ViewState["NullText"] ?? ""; }
            set { ViewState["NullText"] = value; }
        }

        public bool Password
        {
            get { return TextMode == TextBoxMode.Password; }
            set { TextMode = value ? TextBoxMode.Password : TextBoxMode.SingleLine; }
        }

        public object Value
        {
            get { return Text == "" ? null : Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (NullText != "") writer.AddAttribute("placeholder", NullText);
            base.AddAttributesToRender(writer);
        }
    }

    public class ListEditItem
    {
        internal ListEditItemCollection Owner;

        public ListEditItem() { }
        public ListEditItem(string text) : this(text, text) { }
        public ListEditItem(string text, object value) { Text = text; Value = value; }

        public string Text { get; set; }
        public object Value { get; set; }
        public bool Selected { get; set; }
        public string ImageUrl { get; set; }
        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
    }

    public class ListEditItemCollection : Collection<ListEditItem>
    {
        protected override void InsertItem(int index, ListEditItem item)
        {
            item.Owner = this;
            base.InsertItem(index, item);
        }

        public ListEditItem Add(string text, object value)
        {
            var item = new ListEditItem(text, value);
            Add(item);
            return item;
        }

        public ListEditItem Add(string text)
        {
            return Add(text, text);
        }

        /// <summary>Adds items, or values shown as their text.</summary>
        public void AddRange(ICollection values)
        {
            foreach (object v in values)
                if (v is ListEditItem) Add((ListEditItem)v); else Add(Convert.ToString(v), v);
        }

        public ListEditItem FindByValue(object value)
        {
            foreach (var item in this)
                if (Equals(item.Value, value) || (item.Value != null && value != null && item.Value.ToString() == value.ToString()))
                    return item;
            return null;
        }

        public ListEditItem FindByText(string text)
        {
            foreach (var item in this) if (item.Text == text) return item;
            return null;
        }

        public int IndexOfValue(object value)
        {
            var item = FindByValue(value);
            return item == null ? -1 : IndexOf(item);
        }

        internal int FindIndex(Predicate<ListEditItem> match)
        {
            for (int i = 0; i < Count; i++) if (match(this[i])) return i;
            return -1;
        }
    }

    /// <summary>Base of the data-bound controls: the data source they bind on DataBind.</summary>
    public abstract class ASPxDataWebControl : WebControl
    {
        protected ASPxDataWebControl(HtmlTextWriterTag tag) : base(tag) { }

        public object DataSource { get; set; }

        private bool loaded;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loaded = true;
        }

        /// <summary>On a post back controls made from templates take their post data after Load, which may bind the data again.</summary>
        protected override Control FindControl(string id, int pathOffset)
        {
            return loaded || Page == null || !Page.IsPostBack ? base.FindControl(id, pathOffset) : null;
        }
    }

    /// <summary>Common part of the list editors: items, data binding, selection kept in the view state.</summary>
    [ParseChildren(true), PersistChildren(false)]
    public abstract class ASPxListEdit : ASPxDataWebControl, IPostBackDataHandler
    {
        private readonly ListEditItemCollection items = new ListEditItemCollection();

        protected ASPxListEdit(HtmlTextWriterTag tag) : base(tag) { }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ListEditItemCollection Items { get { return items; } }
        public string ValueField
        {
            get { return (string)ViewState["ValueField"]; }
            set { ViewState["ValueField"] = value; }
        }
        public string TextField
        {
            get { return (string)ViewState["TextField"]; }
            set { ViewState["TextField"] = value; }
        }
        public string ImageUrlField { get; set; }
        public Type ValueType { get; set; }
        public bool AutoPostBack { get; set; }
        public string NullText
        {
            get { return (string)ViewState["NullText"] ?? ""; }
            set { ViewState["NullText"] = value; }
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectedIndexChanged;

        /// <summary>The index last set, chosen by DataBind when no value is (as DevExpress does when it is set before the items are bound).</summary>
        private int boundIndex = -1;

        public virtual int SelectedIndex
        {
            get { return items.FindIndex(i => i.Selected); }
            set
            {
                boundIndex = value;
                for (int i = 0; i < items.Count; i++) items[i].Selected = i == value;
            }
        }

        public ListEditItem SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : items[i]; }
            set { SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        public object Value
        {
            get { var item = SelectedItem; return item == null ? null : item.Value; }
            set { SelectedIndex = value == null ? -1 : items.IndexOfValue(value); }
        }

        public string Text
        {
            get { var item = SelectedItem; return item == null ? "" : item.Text; }
            set { SelectedIndex = items.FindIndex(i => i.Text == value); }
        }

        public override void DataBind()
        {
            base.OnDataBinding(EventArgs.Empty);
            if (DataSource == null) return;
            // Binding again keeps the chosen values that the new items still have.
            var chosen = new HashSet<string>();
            foreach (var item in items) if (item.Selected) chosen.Add(Convert.ToString(item.Value));
            items.Clear();
            IEnumerable rows = DataSource is DataTable ? ((DataTable)DataSource).DefaultView : DataSource as IEnumerable;
            foreach (object row in rows)
            {
                object value = string.IsNullOrEmpty(ValueField) ? DefaultValue(row) : Field(row, ValueField);
                var item = items.Add(ItemText(row) ?? Convert.ToString(value), value);
                item.Selected = chosen.Contains(Convert.ToString(value));
                if (!string.IsNullOrEmpty(ImageUrlField)) item.ImageUrl = Convert.ToString(Field(row, ImageUrlField));
            }
            if (boundIndex >= 0 && boundIndex < items.Count && items.FindIndex(i => i.Selected) < 0) items[boundIndex].Selected = true;
        }

        /// <summary>The text an item shows for a data row.</summary>
        protected virtual string ItemText(object row)
        {
            object text = Field(row, TextField);
            return text == null ? null : text.ToString();
        }

        /// <summary>An item's value with no ValueField: the data item's "Value" field when it has one, a plain value itself, never a data row.</summary>
        private static object DefaultValue(object row)
        {
            if (TypeDescriptor.GetProperties(row).Find("Value", true) != null) return Field(row, "Value");
            return row is IConvertible || row is Guid ? row : null;
        }

        protected static object Field(object row, string field)
        {
            if (string.IsNullOrEmpty(field)) return row;
            object v = DataBinder.Eval(row, field);
            return v is DBNull ? null : v;
        }

        protected override object SaveViewState()
        {
            var state = new ArrayList();
            foreach (var item in items) state.Add(new object[] { item.Text, item.Value, item.Selected, item.ImageUrl });
            return new Pair(base.SaveViewState(), state);
        }

        protected override void LoadViewState(object savedState)
        {
            var pair = (Pair)savedState;
            base.LoadViewState(pair.First);
            items.Clear();
            foreach (object[] i in (ArrayList)pair.Second)
                items.Add(new ListEditItem((string)i[0], i[1]) { Selected = (bool)i[2], ImageUrl = (string)i[3] });
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        /// <summary>Indexes of the items chosen in the posted form.</summary>
        protected abstract IList<int> PostedIndexes(NameValueCollection form);

        public virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            var chosen = PostedIndexes(postCollection);
            bool changed = false;
            for (int i = 0; i < items.Count; i++)
            {
                bool selected = chosen.Contains(i);
                if (items[i].Selected != selected) changed = true;
                items[i].Selected = selected;
            }
            return changed;
        }

        public virtual void RaisePostDataChangedEvent()
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        protected string PostBackScript()
        {
            return AutoPostBack ? Page.ClientScript.GetPostBackEventReference(this, "") : null;
        }
    }

    /// <summary>Single choice list editor, rendered as a select element.</summary>
    public class ListBoxColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class ASPxComboBox : ASPxListEdit
    {
        private readonly List<ListBoxColumn> columns = new List<ListBoxColumn>();

        public ASPxComboBox() : base(HtmlTextWriterTag.Select) { }

        /// <summary>The fields an item shows when no TextField is given, joined in the option text.</summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ListBoxColumn> Columns { get { return columns; } }

        protected override string ItemText(object row)
        {
            if (!string.IsNullOrEmpty(TextField) || columns.Count == 0) return base.ItemText(row);
            return string.Join(" - ", columns.ConvertAll(c => Convert.ToString(Field(row, c.FieldName))));
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            string script = PostBackScript();
            if (script != null) writer.AddAttribute("onchange", script);
            if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Value, "-1");
            writer.RenderBeginTag(HtmlTextWriterTag.Option);
            writer.WriteEncodedText(NullText);
            writer.RenderEndTag();
            for (int i = 0; i < Items.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                if (Items[i].Selected) writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                if (!string.IsNullOrEmpty(Items[i].ImageUrl)) writer.AddAttribute("data-image", ResolveUrl(Items[i].ImageUrl));
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(Items[i].Text ?? "");
                writer.RenderEndTag();
            }
        }

        protected override IList<int> PostedIndexes(NameValueCollection form)
        {
            int index;
            if (!Enabled || !int.TryParse(form[UniqueID], out index)) return new[] { SelectedIndex };
            return new[] { index };
        }
    }
}
