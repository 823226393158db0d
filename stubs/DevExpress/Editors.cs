// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms, because no package registry serves DevExpress.
// This file: DevExpress.XtraEditors (form, panel, label, button and the value editors), their Controls and
// Repository (property) classes, and DXErrorProvider validation.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo }
    public enum BorderStyles { Default, NoBorder, Simple }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored in this stub and no button is drawn, while DevExpress keeps it as
        /// the button's Kind and shows the matching glyph.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class ImageComboBoxItem
    {
        /// <summary>
        /// The image index is dropped here, so an item shows only its text; DevExpress keeps it as
        /// ImageIndex and draws that image beside the description.
        /// </summary>
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// The width is ignored in this stub, unlike DevExpress, which keeps it as the width of
        /// that column in the drop-down list.
        /// </summary>
        public LookUpColumnInfo(string fieldName, int width) { FieldName = fieldName; }
        public string FieldName { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class OpenLinkEventArgs : EventArgs
    {
        /// <summary>
        /// The value is not kept in this stub, while DevExpress exposes it on these arguments as
        /// EditValue.
        /// </summary>
        public OpenLinkEventArgs(object editValue) { }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// The old value is dropped here, whereas DevExpress exposes it as OldValue.
        /// </summary>
        public ChangingEventArgs(object oldValue, object newValue) { NewValue = newValue; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    // Editor settings; a change tells the editor that uses them to show itself again.
    public class RepositoryItem : Component, ISupportInitialize
    {
        BorderStyles border;
        bool readOnly;
        internal BaseEdit Owner;
        public RepositoryItem() { Appearance.Changed += OnChanged; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get => border; set { border = value; OnChanged(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        protected internal void OnChanged() => Owner?.OnPropertiesChanged();
        public void BeginInit() { }
        public void EndInit() => OnChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        string nullText = "";
        /// <summary>
        /// Stored but never read in this stub, so Enter does not validate the value as it does in
        /// DevExpress.
        /// </summary>
        public bool ValidateOnEnterKey { get; set; }
        /// <summary>
        /// Display turns 0 into a limit of 32767 characters, while in DevExpress 0 means no limit.
        /// </summary>
        public int MaxLength { get; set; }
        public string NullText { get => nullText; set { nullText = value ?? ""; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public DXCollection<EditorButton> Buttons { get; } = new DXCollection<EditorButton>();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        /// <summary>
        /// These popup settings are stored but change nothing here, because the editors show a
        /// plain combo box or date picker rather than the DevExpress drop-down they shape.
        /// </summary>
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool ShowPopupShadow { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemButtonEdit VistaTimeProperties { get; } = new RepositoryItemButtonEdit();
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public bool ShowButtons { get; set; } = true;
    }

    public class RepositoryItemImageComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemImageComboBox() { Items.Changed += OnChanged; }
        public DXCollection<ImageComboBoxItem> Items { get; } = new DXCollection<ImageComboBoxItem>();
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += OnChanged; }
        public DXCollection<RadioGroupItem> Items { get; } = new DXCollection<RadioGroupItem>();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object source;
        string display = "", valueMember = "";
        bool header = true;

        public RepositoryItemLookUpEdit() { Columns.Changed += OnChanged; }
        public DXCollection<LookUpColumnInfo> Columns { get; } = new DXCollection<LookUpColumnInfo>();
        public object DataSource { get => source; set { source = value; OnChanged(); } }
        public string DisplayMember { get => display; set { display = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        /// <summary>
        /// ShowHeader only triggers a refresh, and ShowFooter, BestFitMode, DropDownItemHeight and
        /// SearchMode are only stored. Columns are used only to sort, because the list is a
        /// one-column combo box, whereas DevExpress draws a multi-column popup with a header and a
        /// footer.
        /// </summary>
        public bool ShowHeader { get => header; set { header = value; OnChanged(); } }
        public bool ShowFooter { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public int DropDownItemHeight { get; set; }
        public SearchMode SearchMode { get; set; }

        internal IList Rows => DxData.Rows(source);
        internal object ValueOf(object row) => DxData.Field(row, valueMember);
        internal string TextOf(object row) => Convert.ToString(DxData.Field(row, display.Length > 0 ? display : valueMember));

        // Display order of the rows: by the first column that asks for a sort order, else as in the source.
        internal int[] Order(IList rows)
        {
            var idx = Enumerable.Range(0, rows.Count);
            LookUpColumnInfo c = Columns.FirstOrDefault(x => x.SortOrder != ColumnSortOrder.None);
            if (c == null) return idx.ToArray();
            var cmp = Comparer<object>.Create(DxData.Compare);
            return (c.SortOrder == ColumnSortOrder.Ascending
                ? idx.OrderBy(i => DxData.Field(rows[i], c.FieldName), cmp)
                : idx.OrderByDescending(i => DxData.Field(rows[i], c.FieldName), cmp)).ToArray();
        }

        internal string DisplayText(object value)
        {
            foreach (object r in Rows) if (DxData.Same(ValueOf(r), value)) return TextOf(r);
            return value == null || value is DBNull ? NullText : "";
        }
    }
}

namespace DevExpress.XtraEditors
{
    // Mono's Application.Exit raises FormClosing but then closes and disposes each form without FormClosed;
    // FormClosed is raised here before disposing, as .NET raises it.
    public class XtraForm : Form
    {
        bool exitClosing;
        protected override void OnFormClosing(FormClosingEventArgs e) { base.OnFormClosing(e); exitClosing = e.CloseReason == CloseReason.ApplicationExitCall && !e.Cancel; }
        protected override void OnFormClosed(FormClosedEventArgs e) { exitClosing = false; base.OnFormClosed(e); }
        protected override void Dispose(bool disposing)
        {
            if (disposing && exitClosing) OnFormClosed(new FormClosedEventArgs(CloseReason.ApplicationExitCall));
            base.Dispose(disposing);
        }
    }

    public class SimpleButton : Button { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; Appearance.Changed += () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    // An editor: holds EditValue, shows it in an inner Windows Forms control and raises the value events.
    public abstract class BaseEdit : Control
    {
        readonly RepositoryItem props;
        object value;
        bool showing;
        int autoHeight;

        protected BaseEdit(RepositoryItem properties)
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            props = properties;
            props.Owner = this;
            Size = new Size(100, 20);
        }

        public RepositoryItem Properties => props;
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        // Raised for a change made by the user (not for one made in code); Cancel keeps the old value.
        public event ChangingEventHandler EditValueChanging;

        public object EditValue { get => value; set => SetValue(Normalize(value is DBNull ? null : value), false); }

        protected virtual object Normalize(object v) => v;
        protected bool Showing => showing;

        protected bool SetValue(object v, bool byUser)
        {
            if (Equals(v, value)) return true;
            if (byUser)
            {
                var a = new ChangingEventArgs(value, v);
                EditValueChanging?.Invoke(this, a);
                if (a.Cancel) { ShowValue(); return false; }
                v = a.NewValue;
            }
            value = v;
            ShowValue();
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected void ShowValue()
        {
            if (showing) return;
            showing = true;
            try { Display(); } finally { showing = false; }
        }

        protected abstract void Display();

        internal virtual void OnPropertiesChanged()
        {
            props.Appearance.ApplyTo(this);
            ShowValue();
        }

        protected T Host<T>(T c, bool fixedHeight) where T : Control
        {
            c.Dock = DockStyle.Fill;
            Controls.Add(c);
            if (fixedHeight) { autoHeight = c.PreferredSize.Height; Height = autoHeight; }
            return c;
        }

        // Single-line editors keep the height of their inner control, as DevExpress editors do.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, autoHeight > 0 ? autoHeight : height, specified);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0) Controls[0].Focus();
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox Box;
        public TextEdit() : this(new RepositoryItemTextEdit()) { }
        protected TextEdit(RepositoryItemTextEdit p) : base(p)
        {
            Box = Host(new TextBox(), true);
            Box.TextChanged += (s, e) => { if (!Showing) SetValue(Box.Text, true); };
        }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public override string Text { get => Box?.Text ?? ""; set => EditValue = value; }
        protected override void Display()
        {
            Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            Box.ReadOnly = Properties.ReadOnly || this is CheckedComboBoxEdit;
            Box.Text = Convert.ToString(EditValue);
        }
    }

    // Shows the checked values as text (the items are not used by the program).
    public class CheckedComboBoxEdit : TextEdit
    {
        public CheckedComboBoxEdit() : base(new RepositoryItemCheckedComboBoxEdit()) { }
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
    }

    public class DateEdit : BaseEdit
    {
        readonly DateTimePicker pick;
        public DateEdit() : base(new RepositoryItemDateEdit())
        {
            pick = Host(new DateTimePicker { Format = DateTimePickerFormat.Short }, true);
            pick.ValueChanged += (s, e) => { if (!Showing) SetValue(pick.Value.Date, true); };
        }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        // DateTime.MinValue when the editor is empty.
        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }

        protected override void Display()
        {
            if (EditValue is DateTime d && d >= pick.MinDate && d <= pick.MaxDate)
            {
                pick.Format = DateTimePickerFormat.Short;
                pick.Value = d;
            }
            else
            {
                pick.Format = DateTimePickerFormat.Custom;
                pick.CustomFormat = " ";
            }
        }
    }

    public class HyperLinkEdit : BaseEdit
    {
        readonly LinkLabel link;
        public HyperLinkEdit() : base(new RepositoryItemHyperLinkEdit())
        {
            link = Host(new LinkLabel { AutoEllipsis = true }, false);
            // Only OpenLink is raised here, while DevExpress also opens the link with the shell
            // unless a handler sets Handled.
            link.LinkClicked += (s, e) => OpenLink?.Invoke(this, new OpenLinkEventArgs(EditValue));
        }
        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;
        public event OpenLinkEventHandler OpenLink;
        protected override void Display() => link.Text = Convert.ToString(EditValue);
    }

    // Base of the editors that pick one value from a drop-down list.
    public abstract class ListEdit : BaseEdit
    {
        readonly ComboBox combo;
        int[] order = new int[0];
        bool dirty = true;

        protected ListEdit(RepositoryItem p) : base(p)
        {
            combo = Host(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, true);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (!Showing && combo.SelectedIndex >= 0) SetValue(ValueAt(order[combo.SelectedIndex]), true);
            };
        }

        protected abstract int Count { get; }
        protected abstract object ValueAt(int i);
        protected abstract string TextAt(int i);
        protected virtual int[] DisplayOrder() => Enumerable.Range(0, Count).ToArray();

        protected int IndexOf(object v)
        {
            for (int i = 0; i < Count; i++) if (DxData.Same(ValueAt(i), v)) return i;
            return -1;
        }

        // A value given in code that matches an item (e.g. "3" read back from a text column) becomes that item's value.
        protected override object Normalize(object v)
        {
            int i = IndexOf(v);
            return i >= 0 ? ValueAt(i) : v;
        }

        internal override void OnPropertiesChanged() { dirty = true; base.OnPropertiesChanged(); }

        protected override void Display()
        {
            if (dirty)
            {
                dirty = false;
                order = DisplayOrder();
                combo.Items.Clear();
                foreach (int i in order) combo.Items.Add(TextAt(i));
            }
            int k = Array.IndexOf(order, IndexOf(EditValue));
            combo.SelectedIndex = k;
        }
    }

    public class LookUpEdit : ListEdit
    {
        IList rows = new object[0];
        public LookUpEdit() : base(new RepositoryItemLookUpEdit()) { }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override int Count => rows.Count;
        protected override object ValueAt(int i) => Properties.ValueOf(rows[i]);
        protected override string TextAt(int i) => Properties.TextOf(rows[i]);
        protected override int[] DisplayOrder() => Properties.Order(rows);

        internal override void OnPropertiesChanged() { rows = Properties.Rows; base.OnPropertiesChanged(); }

        // Index of the selected row in the data source, -1 when none.
        public int ItemIndex
        {
            get => IndexOf(EditValue);
            set => EditValue = value >= 0 && value < rows.Count ? ValueAt(value) : null;
        }

        public object GetSelectedDataRow()
        {
            int i = ItemIndex;
            return i < 0 ? null : rows[i];
        }
    }

    public class ImageComboBoxEdit : ListEdit
    {
        public ImageComboBoxEdit() : base(new RepositoryItemImageComboBox()) { }
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override int Count => Properties.Items.Count;
        protected override object ValueAt(int i) => Properties.Items[i].Value;
        protected override string TextAt(int i) => Properties.Items[i].Description;
    }

    public class RadioGroup : BaseEdit
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        public RadioGroup() : base(new RepositoryItemRadioGroup()) { }
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        protected override object Normalize(object v)
        {
            RadioGroupItem i = Properties.Items.FirstOrDefault(x => DxData.Same(x.Value, v));
            return i != null ? i.Value : v;
        }

        protected override void Display()
        {
            var items = Properties.Items;
            if (buttons.Count != items.Count || buttons.Where((b, i) => b.Tag != items[i]).Any())
            {
                foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
                buttons.Clear();
                foreach (RadioGroupItem it in items)
                {
                    var b = new RadioButton { Text = it.Description, Tag = it, AutoCheck = true };
                    b.CheckedChanged += (s, e) => { if (!Showing && b.Checked) SetValue(((RadioGroupItem)b.Tag).Value, true); };
                    buttons.Add(b);
                    Controls.Add(b);
                }
                OnLayout(new LayoutEventArgs(this, null));
            }
            foreach (RadioButton b in buttons) b.Checked = DxData.Same(((RadioGroupItem)b.Tag).Value, EditValue);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // As many rows of about 20 pixels as fit, the items filling column after column.
            int n = buttons.Count, rows = Math.Max(1, Math.Min(n, ClientSize.Height / 20)), cols = Math.Max(1, (n + rows - 1) / rows);
            int w = ClientSize.Width / cols, h = ClientSize.Height / rows;
            for (int i = 0; i < n; i++) buttons[i].SetBounds(4 + i / rows * w, i % rows * h, w - 4, h);
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }

    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; } = ErrorType.Default;
        public abstract bool Validate(Control control, object value);
    }

    public class DXValidationProvider : Component, ISupportInitialize
    {
        public DXValidationProvider(IContainer container) { container?.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
