// Stand-in for the DevExpress ASP.NET list editors (DevExpress.Web: ASPxListBox, ASPxRadioButtonList) and the
// drop-down editor (ASPxDropDownEdit) whose window template holds other controls: rendered as check boxes, radio
// buttons and a text input, read back on post back.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public enum ListEditSelectionMode { Single, Multiple, CheckColumn }

    /// <summary>A list of items with one (radio buttons) or many (check boxes) chosen.</summary>
    public class ASPxListBox : ASPxListEdit
    {
        public ASPxListBox() : base(HtmlTextWriterTag.Div) { }

        public ListEditSelectionMode SelectionMode { get; set; }

        public List<ListEditItem> SelectedItems
        {
            get
            {
                var list = new List<ListEditItem>();
                foreach (var item in Items) if (item.Selected) list.Add(item);
                return list;
            }
        }

        public void UnselectAll()
        {
            foreach (var item in Items) item.Selected = false;
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Single mode gives radio buttons and the other modes give check boxes. In DevExpress,
            // Multiple mode instead selects list rows by clicking, and only CheckColumn shows
            // check boxes.
            ChoiceRenderer.Render(this, writer, SelectionMode == ListEditSelectionMode.Single ? "radio" : "checkbox", PostBackScript());
        }

        protected override IList<int> PostedIndexes(NameValueCollection form)
        {
            return ChoiceRenderer.Posted(this, form);
        }
    }

    /// <summary>Single choice among radio buttons.</summary>
    public class ASPxRadioButtonList : ASPxListEdit
    {
        public ASPxRadioButtonList() : base(HtmlTextWriterTag.Div) { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            ChoiceRenderer.Render(this, writer, "radio", PostBackScript());
        }

        protected override IList<int> PostedIndexes(NameValueCollection form)
        {
            return ChoiceRenderer.Posted(this, form);
        }
    }

    internal static class ChoiceRenderer
    {
        /// <summary>One labelled input per item, all named after the list, the item's index as value.</summary>
        public static void Render(ASPxListEdit list, HtmlTextWriter writer, string type, string script)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Label);
                writer.AddAttribute(HtmlTextWriterAttribute.Type, type);
                writer.AddAttribute(HtmlTextWriterAttribute.Name, list.UniqueID);
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                if (list.Items[i].Selected) writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                if (!list.Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                if (script != null) writer.AddAttribute(HtmlTextWriterAttribute.Onclick, script);
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
                writer.WriteEncodedText(list.Items[i].Text ?? "");
                writer.RenderEndTag();
                writer.WriteBreak();
            }
        }

        public static IList<int> Posted(ASPxListEdit list, NameValueCollection form)
        {
            var chosen = new List<int>();
            if (!list.Enabled)
            {
                for (int i = 0; i < list.Items.Count; i++) if (list.Items[i].Selected) chosen.Add(i);
                return chosen;
            }
            foreach (string v in form.GetValues(list.UniqueID) ?? new string[0])
            {
                int index;
                if (int.TryParse(v, out index)) chosen.Add(index);
            }
            return chosen;
        }
    }

    /// <summary>A text input with a drop-down window whose template holds other controls (found by FindControl).</summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxDropDownEdit : WebControl, INamingContainer, IPostBackDataHandler
    {
        public ASPxDropDownEdit() : base(HtmlTextWriterTag.Div) { }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ASPxDropDownEdit)), Browsable(false)]
        public ITemplate DropDownWindowTemplate { get; set; }

        public string Text
        {
            get { return (string)ViewState["Text"] ?? ""; }
            set { ViewState["Text"] = value; }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            if (DropDownWindowTemplate != null) DropDownWindowTemplate.InstantiateIn(this);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[UniqueID];
            if (!Enabled || posted == null || posted == Text) return false;
            Text = posted;
            return true;
        }

        public void RaisePostDataChangedEvent() { }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            // The template's controls are always shown under the input, unlike DevExpress, which
            // keeps them in a window that opens from a drop-down button.
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
        }
    }
}
