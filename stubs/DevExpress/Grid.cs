// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms, because no package registry serves DevExpress.
// This file: DevExpress.XtraGrid. A GridView is a DataGridView showing a DataTable (or the first table of a
// DataSet); GridControl hosts the main view and, below it, one tab per detail level that shows the child rows
// (DataRelation named by the level) of the focused master row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public DXCollection<GridLevelNode> Nodes { get; } = new DXCollection<GridLevelNode>();
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        readonly TabControl details = new TabControl { Dock = DockStyle.Bottom, Height = 160, Visible = false };
        readonly Splitter splitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
        BaseView main;
        object source;
        DataRow detailsFor;

        public GridControl()
        {
            Controls.Add(splitter);
            Controls.Add(details);
            ViewCollection.Changed += () => { foreach (BaseView v in ViewCollection) v.GridControl = this; };
            LevelTree.Nodes.Changed += () => ShowDetails(true);
        }

        public DXCollection<BaseView> ViewCollection { get; } = new DXCollection<BaseView>();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public object MenuManager { get; set; }

        public BaseView MainView
        {
            get => main;
            set
            {
                if (main == value) return;
                if (main != null) Controls.Remove(main.Grid);
                main = value;
                if (main == null) return;
                if (!ViewCollection.Contains(main)) ViewCollection.Add(main);
                main.GridControl = this;
                Controls.Add(main.Grid);
                main.Grid.BringToFront();
                main.Bind(source);
                ShowDetails(true);
            }
        }

        public object DataSource
        {
            get => source;
            set { source = value; main?.Bind(value); ShowDetails(true); }
        }

        public BaseView GetViewAt(Point p)
        {
            foreach (BaseView v in ViewCollection.Concat(LevelTree.Nodes.Select(n => n.LevelTemplate)))
            {
                Control g = v?.Grid;
                if (g != null && g.Visible && Contains(g) && RectangleToClient(g.RectangleToScreen(g.ClientRectangle)).Contains(p)) return v;
            }
            return null;
        }

        internal void ShowDetails(bool force)
        {
            var mv = main as GridView;
            DataRowView row = mv?.FocusedRow;
            if (!force && row?.Row == detailsFor) return;
            detailsFor = row?.Row;
            DataTable t = mv?.Data?.Table;
            var levels = LevelTree.Nodes.Where(n => n.LevelTemplate is GridView && t != null && t.ChildRelations.Contains(n.RelationName)).ToList();
            if (!levels.Select(n => (object)n.LevelTemplate).SequenceEqual(details.TabPages.Cast<TabPage>().Select(p => p.Tag)))
            {
                details.TabPages.Clear();
                foreach (GridLevelNode n in levels)
                {
                    var page = new TabPage(n.RelationName) { Tag = n.LevelTemplate };
                    page.Controls.Add(n.LevelTemplate.Grid);
                    details.TabPages.Add(page);
                    n.LevelTemplate.GridControl = this;
                }
            }
            foreach (GridLevelNode n in levels) n.LevelTemplate.Bind(row?.CreateChildView(n.RelationName));
            details.Visible = splitter.Visible = levels.Count > 0;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component
    {
        public GridControl GridControl { get; set; }
        internal abstract DataGridView Grid { get; }
        internal abstract void Bind(object source);
    }

    public class CellToolTipInfo
    {
        public CellToolTipInfo(int rowHandle, GridColumn column, object cellObject) { RowHandle = rowHandle; Column = column; CellObject = cellObject; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellObject { get; }
        public override bool Equals(object o) => o is CellToolTipInfo c && c.RowHandle == RowHandle && c.Column == Column && Equals(c.CellObject, CellObject);
        public override int GetHashCode() => RowHandle ^ (Column?.GetHashCode() ?? 0);
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : DXCollection<GridColumn>
    {
        public GridColumn this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
    }

    public class OptionsColumn
    {
        bool edit = true;
        internal Action Changed;
        public bool AllowEdit { get => edit; set { edit = value; Changed?.Invoke(); } }
    }

    public class GridColumn
    {
        string caption, name = "";
        internal int W = 75, Index = -1; // Index: visible index, -1 when hidden
        internal DataGridViewColumn Col;

        public GridColumn() { OptionsColumn.Changed = () => View?.SyncColumns(); }
        public GridView View { get; internal set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public string FieldName { get => name; set { name = value ?? ""; View?.RebuildColumns(); } }
        public string Caption { get => caption ?? name; set { caption = value; View?.SyncColumns(); } }
        public int Width { get => W; set { W = value; View?.SyncColumns(); } }
        public bool Visible { get => Index >= 0; set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; } }
        public int VisibleIndex { get => Index; set { if (View == null) Index = value; else View.MoveColumn(this, value); } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
        public bool InRowCell { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public abstract class ViewOptions
    {
        internal Action Changed;
        protected void Set(ref bool field, bool value) { field = value; Changed?.Invoke(); }
    }

    public class GridOptionsView : ViewOptions
    {
        bool group = true, footer, even, odd;
        /// <summary>
        /// Both flags are stored and only re-sync the columns, because no group panel or footer is
        /// drawn in this stub, unlike DevExpress.
        /// </summary>
        public bool ShowGroupPanel { get => group; set => Set(ref group, value); }
        public bool ShowFooter { get => footer; set => Set(ref footer, value); }
        /// <summary>
        /// Either flag turns on one fixed alternating back colour in ApplyOptions, whereas
        /// DevExpress applies the view's separate even-row and odd-row appearances.
        /// </summary>
        public bool EnableAppearanceEvenRow { get => even; set => Set(ref even, value); }
        public bool EnableAppearanceOddRow { get => odd; set => Set(ref odd, value); }
    }

    public class GridOptionsBehavior : ViewOptions
    {
        bool edit = true;
        public bool Editable { get => edit; set => Set(ref edit, value); }
    }

    public class GridOptionsSelection : ViewOptions
    {
        bool cell = true;
        /// <summary>
        /// Stored but without visible effect here, because whole rows are selected and the focused
        /// cell is not styled apart, while DevExpress paints it with its own focused-cell
        /// appearance.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get => cell; set => Set(ref cell, value); }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseButtons button, int clicks, int x, int y, int rowHandle, GridColumn column)
            : base(button, clicks, x, y, 0) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) : base(rowHandle, appearance) { Column = column; }
        public GridColumn Column { get; }
    }

    public class IndicatorObjectInfoArgs { public string DisplayText { get; set; } }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
    }

    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridViewMenu menu, GridHitInfo hitInfo) { Menu = menu; HitInfo = hitInfo; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    // Mono's combo cell shows the raw value and hands back the picked text: a lookup cell shows DisplayMember
    // and stores the ValueMember of the row showing it.
    sealed class LookupCell : DataGridViewComboBoxCell
    {
        internal RepositoryItemLookUpEdit Lu;
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            object f = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            return Lu == null ? f : Lu.DisplayText(value);
        }
        // Mono paints the text over the whole measured width: it is kept left of the drop-down button.
        protected override Rectangle GetContentBounds(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex)
        {
            Rectangle r = base.GetContentBounds(graphics, cellStyle, rowIndex);
            r.Width = Math.Max(0, Math.Min(r.Width, (OwningColumn?.Width ?? r.Width) - 20));
            return r;
        }
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            => Lu == null ? base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter)
                : Lu.Rows.Cast<object>().Where(r => Lu.TextOf(r) == Convert.ToString(formattedValue)).Select(Lu.ValueOf).FirstOrDefault() ?? DBNull.Value;
    }

    public class GridView : BaseView
    {
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToOrderColumns = true, AllowUserToResizeRows = false, MultiSelect = false, BorderStyle = BorderStyle.None,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            BackgroundColor = SystemColors.Window, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing
        };
        readonly Dictionary<(DataRow, string), RepositoryItem> edits = new Dictionary<(DataRow, string), RepositoryItem>();
        DataView data;
        int focus, headerHeight = -1, styledRow = -1;
        bool pending, syncing;
        AppearanceObject rowLook;

        public GridView()
        {
            Columns.Changed += RebuildColumns;
            OptionsView.Changed = OptionsBehavior.Changed = OptionsSelection.Changed = ApplyOptions;
            grid.CellMouseClick += (s, e) => OnCellMouse(e, 1);
            grid.CellMouseDoubleClick += (s, e) => OnCellMouse(e, 2);
            grid.KeyDown += (s, e) =>
            {
                GridColumn c = FocusedColumn;
                if (e.KeyCode == Keys.Space && c?.Col is DataGridViewCheckBoxColumn) { Toggle(FocusedRowHandle, c); e.Handled = true; }
            };
            grid.CellBeginEdit += (s, e) => e.Cancel = !AllowEditor();
            grid.CellEndEdit += (s, e) => { if (grid.DataSource != null) grid.BindingContext?[grid.DataSource].EndCurrentEdit(); };
            grid.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (grid.CurrentCell is DataGridViewComboBoxCell && grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.CurrentCellChanged += (s, e) =>
            {
                if (!pending && grid.CurrentCell != null) focus = grid.CurrentCell.RowIndex;
                if (GridControl?.MainView == this) GridControl.ShowDetails(false);
            };
            grid.DataBindingComplete += (s, e) =>
            {
                ApplyCellEdits();
                ApplyFocus();
                if (GridControl?.MainView == this) GridControl.ShowDetails(false);
            };
            grid.ColumnDisplayIndexChanged += (s, e) => { if (!syncing) ReadOrder(); };
            grid.ColumnWidthChanged += (s, e) => { if (!syncing && e.Column.Tag is GridColumn c) c.W = e.Column.Width; };
            grid.RowPrePaint += (s, e) => styledRow = -1;
            grid.CellFormatting += OnCellFormatting;
            grid.RowPostPaint += OnRowPostPaint;
            grid.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                // A column header's menu hides that column, as DevExpress's column menu does.
                DataGridView.HitTestInfo hh = grid.HitTest(e.X, e.Y);
                // A header right-click here shows a one-item menu and does not raise
                // PopupMenuShowing, whereas the DevExpress column menu offers more commands and
                // also goes through PopupMenuShowing.
                if (hh.Type == DataGridViewHitTestType.ColumnHeader && ColumnAt(hh.ColumnIndex) is GridColumn kol)
                {
                    new ContextMenuStrip { Items = { new ToolStripMenuItem("Ukryj tę kolumnę", null, (s2, e2) => kol.Visible = false) } }.Show(grid, e.Location);
                    return;
                }
                GridHitInfo hi = Hit(e.Location);
                if (hi.InRow) FocusedRowHandle = hi.RowHandle;
                var a = new PopupMenuShowingEventArgs(new GridViewMenu(this), hi);
                PopupMenuShowing?.Invoke(this, a);
                if (a.Menu != null && a.Menu.Items.Count > 0) a.Menu.Show(grid, e.Location);
            };
        }

        internal override DataGridView Grid => grid;
        internal DataView Data => data;
        internal DataRowView FocusedRow => RowAt(FocusedRowHandle);

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public event RowCellClickEventHandler RowCellClick;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CancelEventHandler ShowingEditor;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>
        /// Values below 4 are raised to 4, so -1 gives a narrow indicator here, while in DevExpress
        /// -1 restores the automatic width.
        /// </summary>
        public int IndicatorWidth { get => grid.RowHeadersWidth; set => grid.RowHeadersWidth = Math.Max(4, value); }

        public int ColumnPanelRowHeight
        {
            get => headerHeight;
            set { headerHeight = value; grid.ColumnHeadersHeight = value > 0 ? value : 23; }
        }

        public int RowCount => data?.Count ?? 0;

        public int FocusedRowHandle
        {
            get { int n = RowCount; return n == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(focus, n - 1)); }
            set { focus = value; pending = true; ApplyFocus(); }
        }

        public GridColumn FocusedColumn => ColumnAt(grid.CurrentCell?.ColumnIndex ?? -1);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRowView r = RowAt(rowHandle);
            return r != null && r.Row.Table.Columns.Contains(fieldName) ? r[fieldName] : null;
        }

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            object v = GetRowCellValue(rowHandle, fieldName);
            if (RowAt(rowHandle) is DataRowView r && edits.TryGetValue((r.Row, fieldName), out RepositoryItem rep) && rep is RepositoryItemLookUpEdit lu)
                return lu.DisplayText(v);
            string fmt = Columns.FirstOrDefault(x => x.FieldName == fieldName)?.Col?.DefaultCellStyle.Format;
            return !string.IsNullOrEmpty(fmt) && v is IFormattable f ? f.ToString(fmt, null) : Convert.ToString(v);
        }

        // Single selection: the focused row.
        public int[] GetSelectedRows() => RowCount > 0 ? new[] { FocusedRowHandle } : new int[0];

        // Row handle (position in the view, after sorting) of a row given by its index in the data table.
        public int GetRowHandle(int dataSourceIndex)
        {
            if (data == null || dataSourceIndex < 0 || dataSourceIndex >= data.Table.Rows.Count) return GridControl.InvalidRowHandle;
            DataRow row = data.Table.Rows[dataSourceIndex];
            for (int i = 0; i < data.Count; i++) if (data[i].Row == row) return i;
            return GridControl.InvalidRowHandle;
        }

        // p is in the coordinates of the grid control.
        public GridHitInfo CalcHitInfo(Point p)
        {
            Control g = GridControl;
            return Hit(g != null && g.IsHandleCreated && grid.IsHandleCreated ? grid.PointToClient(g.PointToScreen(p)) : p);
        }

        public void PopulateColumns()
        {
            Columns.Clear();
            if (data != null)
                Columns.AddRange(data.Table.Columns.Cast<DataColumn>()
                    .Select((d, i) => new GridColumn { FieldName = d.ColumnName, Caption = d.Caption, VisibleIndex = i }).ToArray());
        }

        // Layout as text: one line per column with field name, visible index (-1 hidden) and width.
        public void SaveLayoutToStream(Stream stream)
        {
            // The text written here is this stub's own format, not the XML that DevExpress writes.
            // A DevExpress layout therefore does not restore here, because RestoreLayoutFromStream
            // skips every line that is not three tab-separated fields naming a known column.
            using (var w = new StreamWriter(stream, new UTF8Encoding(false), 1024, true))
                foreach (GridColumn c in Columns) w.WriteLine(c.FieldName + "\t" + c.Index + "\t" + c.W);
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var named = new List<GridColumn>();
            using (var r = new StreamReader(stream, Encoding.UTF8, true, 1024, true))
                for (string line; (line = r.ReadLine()) != null;)
                {
                    string[] p = line.Split('\t');
                    GridColumn c = p.Length == 3 ? Columns.FirstOrDefault(x => x.FieldName == p[0]) : null;
                    if (c == null || !int.TryParse(p[1], out int vi) || !int.TryParse(p[2], out int w)) continue;
                    c.Index = vi;
                    c.W = w;
                    named.Add(c);
                }
            // Columns the layout does not know (new in the data) stay visible after the others.
            int next = named.Select(c => c.Index + 1).DefaultIfEmpty(0).Max();
            foreach (GridColumn c in Columns.Except(named).Where(c => c.Index >= 0).OrderBy(c => c.Index).ToList()) c.Index = next++;
            SyncColumns();
        }

        internal override void Bind(object source)
        {
            data = source as DataView ?? DxData.Rows(source) as DataView;
            focus = 0;
            pending = false;
            edits.Clear();
            grid.DataSource = null;
            if (Columns.Count == 0 && data != null) PopulateColumns(); else RebuildColumns();
            grid.DataSource = data;
        }

        DataRowView RowAt(int h) => data != null && h >= 0 && h < data.Count ? data[h] : null;
        GridColumn ColumnAt(int i) => i >= 0 && i < grid.Columns.Count ? grid.Columns[i].Tag as GridColumn : null;
        bool CanEdit(GridColumn c) => c != null && OptionsBehavior.Editable && c.OptionsColumn.AllowEdit;

        bool AllowEditor()
        {
            var a = new CancelEventArgs();
            ShowingEditor?.Invoke(this, a);
            return !a.Cancel;
        }

        GridHitInfo Hit(Point q)
        {
            DataGridView.HitTestInfo h = grid.HitTest(q.X, q.Y);
            var hi = new GridHitInfo();
            // Only points over rows are reported. Over a column header the result keeps
            // InvalidRowHandle and has no Column, while DevExpress names the column there.
            if (h.RowIndex >= 0)
            {
                hi.RowHandle = h.RowIndex;
                hi.InRow = true;
                hi.InRowCell = h.Type == DataGridViewHitTestType.Cell;
                hi.Column = ColumnAt(h.ColumnIndex);
            }
            return hi;
        }

        void OnCellMouse(DataGridViewCellMouseEventArgs e, int clicks)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (clicks == 1 && e.Button == MouseButtons.Left && CanEdit(c))
            {
                if (c.Col is DataGridViewCheckBoxColumn) Toggle(e.RowIndex, c);
                else if (grid.BeginEdit(true) && grid.EditingControl is ComboBox cb) cb.DroppedDown = true;
            }
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e.Button, clicks, e.X, e.Y, e.RowIndex, c));
        }

        // Check boxes are switched here (the column itself is read-only) so ShowingEditor can forbid it
        // and the new value reaches the table at once.
        void Toggle(int rowHandle, GridColumn c)
        {
            DataRowView r = RowAt(rowHandle);
            if (r == null || !CanEdit(c) || !AllowEditor()) return;
            r.Row[c.FieldName] = !(r[c.FieldName] is bool b && b);
        }

        void ApplyFocus()
        {
            int n = grid.Rows.Count;
            if (n == 0 || n != RowCount) return;
            DataGridViewColumn c = grid.CurrentCell?.OwningColumn;
            if (c == null || !c.Visible) c = grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).OrderBy(x => x.DisplayIndex).FirstOrDefault();
            if (c == null) return;
            try { grid.CurrentCell = grid[c.Index, Math.Max(0, Math.Min(focus, n - 1))]; pending = false; }
            catch (InvalidOperationException) { }
        }

        // CustomRowCellEdit is asked once per row and visible column; a lookup answer turns the cell into a combo
        // that shows DisplayMember and stores ValueMember.
        void ApplyCellEdits()
        {
            // Answers are cached per data row and field until the next Bind, and only lookup items
            // change a cell. DevExpress raises CustomRowCellEdit again whenever the cell is shown
            // or edited and uses any returned item as that cell's editor.
            if (CustomRowCellEdit == null || data == null || grid.Rows.Count != data.Count) return;
            for (int i = 0; i < grid.Rows.Count; i++)
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    if (!(col.Tag is GridColumn c) || !col.Visible) continue;
                    var key = (data[i].Row, c.FieldName);
                    if (!edits.TryGetValue(key, out RepositoryItem rep))
                    {
                        var a = new CustomRowCellEditEventArgs(i, c);
                        CustomRowCellEdit(this, a);
                        edits[key] = rep = a.RepositoryItem;
                    }
                    if (rep is RepositoryItemLookUpEdit lu && !(grid[col.Index, i] is DataGridViewComboBoxCell))
                        grid[col.Index, i] = new LookupCell
                        {
                            Lu = lu,
                            DataSource = DxData.Rows(lu.DataSource), DisplayMember = lu.DisplayMember, ValueMember = lu.ValueMember,
                            FlatStyle = FlatStyle.Flat, DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing
                        };
                }
        }

        internal void RebuildColumns()
        {
            syncing = true;
            grid.Columns.Clear();
            foreach (GridColumn c in Columns)
            {
                c.View = this;
                Type t = data != null && data.Table.Columns.Contains(c.FieldName) ? data.Table.Columns[c.FieldName].DataType : typeof(string);
                DataGridViewColumn col = t == typeof(bool) ? new DataGridViewCheckBoxColumn { ReadOnly = true } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                col.DataPropertyName = col.Name = c.FieldName;
                col.Tag = c;
                col.SortMode = DataGridViewColumnSortMode.Automatic;
                TypeCode tc = Type.GetTypeCode(t);
                if (tc >= TypeCode.SByte && tc <= TypeCode.Decimal) col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                if (tc == TypeCode.DateTime) col.DefaultCellStyle.Format = "d";
                c.Col = col;
                grid.Columns.Add(col);
            }
            syncing = false;
            SyncColumns();
            ApplyCellEdits();
            ApplyFocus();
        }

        // Puts the columns' caption, width, visibility, order and editability on the grid.
        internal void SyncColumns()
        {
            if (syncing) return;
            syncing = true;
            var ordered = Columns.Where(c => c.Col != null).OrderBy(c => c.Index < 0 ? int.MaxValue : c.Index).ToList();
            int k = 0;
            for (int i = 0; i < ordered.Count; i++)
            {
                GridColumn c = ordered[i];
                if (c.Index >= 0) c.Index = k++;
                c.Col.HeaderText = c.Caption;
                c.Col.Width = Math.Max(c.W, c.Col.MinimumWidth);
                c.Col.Visible = c.Index >= 0;
                if (!(c.Col is DataGridViewCheckBoxColumn)) c.Col.ReadOnly = !CanEdit(c);
                // Mono renumbers display indexes by an unstable sort after each set, so a set index that ties with
                // another column lands on either side of it: each column in turn is sent past the end instead.
                c.Col.DisplayIndex = ordered.Count;
            }
            syncing = false;
        }

        internal void MoveColumn(GridColumn c, int index)
        {
            var shown = Columns.Where(x => x != c && x.Index >= 0).OrderBy(x => x.Index).ToList();
            c.Index = -1;
            if (index >= 0) shown.Insert(Math.Min(index, shown.Count), c);
            for (int i = 0; i < shown.Count; i++) shown[i].Index = i;
            SyncColumns();
        }

        // The user dragged a column header: take the new order.
        void ReadOrder()
        {
            int k = 0;
            foreach (DataGridViewColumn col in grid.Columns.Cast<DataGridViewColumn>().OrderBy(x => x.DisplayIndex))
                if (col.Tag is GridColumn c && c.Index >= 0) c.Index = k++;
        }

        void ApplyOptions()
        {
            bool alt = OptionsView.EnableAppearanceEvenRow || OptionsView.EnableAppearanceOddRow;
            grid.AlternatingRowsDefaultCellStyle.BackColor = alt ? Color.FromArgb(240, 242, 250) : Color.Empty;
            SyncColumns();
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || (RowStyle == null && RowCellStyle == null)) return;
            if (styledRow != e.RowIndex)
            {
                rowLook = new AppearanceObject();
                RowStyle?.Invoke(this, new RowStyleEventArgs(e.RowIndex, rowLook));
                styledRow = e.RowIndex;
            }
            rowLook.ApplyTo(e.CellStyle);
            if (RowCellStyle == null) return;
            var look = new AppearanceObject();
            RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, ColumnAt(e.ColumnIndex), look));
            look.ApplyTo(e.CellStyle);
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (CustomDrawRowIndicator == null || !grid.RowHeadersVisible) return;
            var r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
            var a = new RowIndicatorCustomDrawEventArgs(e.RowIndex);
            CustomDrawRowIndicator(this, a);
            if (!string.IsNullOrEmpty(a.Info.DisplayText))
                TextRenderer.DrawText(e.Graphics, a.Info.DisplayText, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, r,
                    SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
