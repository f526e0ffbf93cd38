// Stand-in for the DevExpress ASP.NET typed editors (DevExpress.Web: ASPxDateEdit, ASPxTimeEdit, ASPxSpinEdit):
// HTML date, time and number inputs whose value is kept in the view state, read back on post back and offered
// both typed (Date, DateTime, Value) and as text in the current culture.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    /// <summary>Common part: an input element of one type, its posted value in invariant form.</summary>
    public abstract class ASPxTextEdit : WebControl, IPostBackDataHandler
    {
        protected ASPxTextEdit() : base(HtmlTextWriterTag.Input) { }

        public bool AutoPostBack { get; set; }

        protected abstract string InputType { get; }

        /// <summary>The value as the input element holds it ("" when empty).</summary>
        protected abstract string InputValue { get; set; }

        public abstract string Text { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, InputType);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, InputValue);
            if (!Enabled) writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (AutoPostBack) writer.AddAttribute(HtmlTextWriterAttribute.Onchange, Page.ClientScript.GetPostBackEventReference(this, ""));
            base.AddAttributesToRender(writer);
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[UniqueID];
            if (!Enabled || posted == null || posted == InputValue) return false;
            InputValue = posted;
            return true;
        }

        /// <summary>
        /// Only ASPxDateEdit overrides this, raising DateChanged. The time and spin editors here
        /// raise no change event, unlike DevExpress, where ASPxTimeEdit has DateTimeChanged and
        /// ASPxSpinEdit has NumberChanged.
        /// </summary>
        public virtual void RaisePostDataChangedEvent() { }
    }

    /// <summary>A date: the input holds yyyy-MM-dd; a time of day set from code is kept while the day is unchanged.</summary>
    public class ASPxDateEdit : ASPxTextEdit
    {
        public event EventHandler DateChanged;

        /// <summary>
        /// This stub renders the browser's own date input, unlike DevExpress, whose date editor
        /// draws a text box with its own calendar drop-down. The time and number editors below
        /// likewise use the browser's native time and number inputs.
        /// </summary>
        protected override string InputType { get { return "date"; } }

        private DateTime? Value
        {
            get { return (DateTime?)ViewState["Date"]; }
            set { ViewState["Date"] = value; }
        }

        /// <summary>The date chosen; DateTime.MinValue when empty.</summary>
        public DateTime Date
        {
            get { return Value ?? DateTime.MinValue; }
            set { Value = value == DateTime.MinValue ? (DateTime?)null : value; }
        }

        public DateTime MaxDate
        {
            get { return (DateTime?)ViewState["MaxDate"] ?? DateTime.MinValue; }
            set { ViewState["MaxDate"] = value; }
        }

        public override string Text
        {
            get { return Value == null ? "" : Value.Value.ToShortDateString(); }
            set
            {
                DateTime d;
                Value = DateTime.TryParse(value, out d) ? d : (DateTime?)null;
            }
        }

        protected override string InputValue
        {
            get { return Value == null ? "" : Value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
            set
            {
                DateTime d;
                if (!DateTime.TryParseExact(value, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) Value = null;
                else if (Value == null || Value.Value.Date != d) Value = d;
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (MaxDate != DateTime.MinValue) writer.AddAttribute("max", MaxDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            base.AddAttributesToRender(writer);
        }

        public override void RaisePostDataChangedEvent()
        {
            if (DateChanged != null) DateChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A time of day: the input holds HH:mm; DateTime carries it on the day it was set with (today if none).</summary>
    public class ASPxTimeEdit : ASPxTextEdit
    {
        protected override string InputType { get { return "time"; } }

        private DateTime? Value
        {
            get { return (DateTime?)ViewState["DateTime"]; }
            set { ViewState["DateTime"] = value; }
        }

        public DateTime DateTime
        {
            get { return Value ?? DateTime.MinValue; }
            set { Value = value; }
        }

        public override string Text
        {
            get { return Value == null ? "" : Value.Value.ToShortTimeString(); }
            set
            {
                DateTime d;
                TimeSpan t;
                if (DateTime.TryParse(value, out d)) Value = d;
                else if (TimeSpan.TryParse(value, out t)) Value = DateTime.Today + t;
                else Value = null;
            }
        }

        protected override string InputValue
        {
            get { return Value == null ? "" : Value.Value.ToString("HH:mm", CultureInfo.InvariantCulture); }
            set
            {
                TimeSpan t;
                if (!TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out t)) Value = null;
                else Value = (Value == null ? DateTime.Today : Value.Value.Date) + t;
            }
        }
    }

    /// <summary>A number: Value is a decimal (null when empty).</summary>
    public class ASPxSpinEdit : ASPxTextEdit
    {
        protected override string InputType { get { return "number"; } }

        public object Value
        {
            get { return (decimal?)ViewState["Number"]; }
            set { ViewState["Number"] = value == null || value is DBNull ? (decimal?)null : Convert.ToDecimal(value); }
        }

        public override string Text
        {
            get { return Value == null ? "" : ((decimal)Value).ToString(CultureInfo.CurrentCulture); }
            set
            {
                decimal d;
                Value = decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : (decimal?)null;
            }
        }

        protected override string InputValue
        {
            get { return Value == null ? "" : ((decimal)Value).ToString(CultureInfo.InvariantCulture); }
            set
            {
                decimal d;
                Value = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : (decimal?)null;
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("step", "any");
            base.AddAttributesToRender(writer);
        }
    }
}
