// Stand-in for DevExpress WinForms (DevExpress.XtraEditors and its Controls and Repository namespaces): forms,
// panels, buttons and editors built on the Windows Forms controls that do the same work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public interface IStyleController { }

    public class FormIconOptions
    {
        readonly Form form;
        Image image;
        internal FormIconOptions(Form form) { this.form = form; }

        public Icon Icon { get { return form.Icon; } set { form.Icon = value; } }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                try { form.Icon = Icon.FromHandle(((Bitmap)value).GetHicon()); } catch (Exception) { }
            }
        }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl { }

    /// <summary>A message box as a small modal form: the text in a label, one button per answer.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var box = new XtraForm { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 120) })
            {
                box.Controls.Add(new Label { Name = "labelText", Text = text, Location = new Point(12, 12), Size = new Size(336, 60) });
                var answers = buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel } : new[] { DialogResult.OK };
                for (int i = 0; i < answers.Length; i++)
                    box.Controls.Add(new Button { Text = answers[i].ToString(), DialogResult = answers[i], Location = new Point(270 - 84 * i, 84) });
                return box.ShowDialog();
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label { }

    public class SimpleButton : Button
    {
        SuperToolTip superTip;
        public IStyleController StyleController { get; set; }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; new ToolTip().SetToolTip(this, value?.ToString()); }
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }
        public RepositoryItemTextEdit Properties { get; }
        public IStyleController StyleController { get; set; }
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; }
        public IStyleController StyleController { get; set; }
    }

    public class SpinEdit : NumericUpDown
    {
        public SpinEdit() { Properties = new RepositoryItemSpinEdit(this); }
        public RepositoryItemSpinEdit Properties { get; }
        public IStyleController StyleController { get; set; }
        public object EditValue { get { return Value; } set { Value = Convert.ToDecimal(value); } }

        /// <summary>The value, with the text typed last (NumericUpDown takes it only when the focus leaves).</summary>
        public new decimal Value
        {
            get { ValidateEditText(); return base.Value; }
            set { base.Value = value; }
        }
    }

    /// <summary>A drop-down list of the rows of Properties.DataSource: shows DisplayMember, EditValue is ValueMember.</summary>
    public class LookUpEdit : ComboBox
    {
        object editValue;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
            SelectedIndexChanged += (s, e) => { if (SelectedIndex >= 0) editValue = Properties.ValueOf(SelectedIndex); };
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public IStyleController StyleController { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set { editValue = value; Select(value); }
        }

        internal void Fill()
        {
            Items.Clear();
            if (Properties.DataSource is DataTable table && !string.IsNullOrEmpty(Properties.DisplayMember) && table.Columns.Contains(Properties.DisplayMember))
                foreach (DataRow row in table.Rows) Items.Add(row[Properties.DisplayMember]);
            if (editValue != null) Select(editValue);
        }

        void Select(object value)
        {
            int i = Properties.IndexOf(value);
            SelectedIndex = i < Items.Count ? i : -1;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Plus, Minus, Delete, OK, Close }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment,
            DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MaskProperties
    {
        readonly NumericUpDown owner;
        string editMask;
        internal MaskProperties(NumericUpDown owner) { this.owner = owner; }

        /// <summary>"f0", "f2" ...: the number of decimals shown.</summary>
        public string EditMask
        {
            get { return editMask; }
            set { editMask = value; if (owner != null && value?.Length > 1 && int.TryParse(value.Substring(1), out int d)) owner.DecimalPlaces = d; }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly TextBox owner;
        internal RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }
        public char PasswordChar { get { return owner.PasswordChar; } set { owner.PasswordChar = value; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckBox owner;
        internal RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }
        public string Caption { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItem
    {
        readonly NumericUpDown owner;
        internal RepositoryItemSpinEdit(NumericUpDown owner) { this.owner = owner; Mask = new MaskProperties(owner); }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public MaskProperties Mask { get; }
        public decimal MaxValue { get { return owner.Maximum; } set { owner.Maximum = value; } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        readonly LookUpEdit owner;
        object dataSource;
        string displayMember, valueMember;
        internal RepositoryItemLookUpEdit(LookUpEdit owner) { this.owner = owner; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public string NullText { get; set; }
        public object DataSource { get { return dataSource; } set { dataSource = value; owner.Fill(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; owner.Fill(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; owner.Fill(); } }

        internal object ValueOf(int index)
            => dataSource is DataTable t && t.Columns.Contains(valueMember ?? "") && index < t.Rows.Count ? t.Rows[index][valueMember] : null;

        internal int IndexOf(object value)
        {
            if (dataSource is DataTable t && t.Columns.Contains(valueMember ?? ""))
                for (int i = 0; i < t.Rows.Count; i++)
                    if (Equals(t.Rows[i][valueMember], value)) return i;
            return -1;
        }
    }
}
