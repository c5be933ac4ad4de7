// Stand-in for DevExpress's XtraGrid on WinForms' DataGridView: the main view of the bound table
// and, where that table is the parent of a DataSet relation, a detail pane under it that shows
// the child rows of the selected (expanded) master row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        object dataSource;
        string dataMember = "";
        BaseView mainView;

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; Controls.Add(((GridView)value).Grid); }
        }

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; ((GridView)MainView).Bind(dataSource, dataMember); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value; ((GridView)MainView).Bind(dataSource, dataMember); }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        readonly DataGridViewColumn column;

        internal GridColumn(DataGridViewColumn column) { this.column = column; }

        public string Caption { get => column.HeaderText; set => column.HeaderText = value; }
        public int Width { get => column.Width; set => column.Width = value; }
        public int MinWidth { get => column.MinimumWidth; set => column.MinimumWidth = value; }
        public bool Visible { get => column.Visible; set => column.Visible = value; }
    }

    public class GridColumnCollection
    {
        readonly DataGridView grid;

        internal GridColumnCollection(DataGridView grid) { this.grid = grid; }

        public GridColumn this[string fieldName] => grid.Columns[fieldName] is DataGridViewColumn c ? new GridColumn(c) : null;

        public void Clear() => grid.Columns.Clear();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }
    }

    public class ViewFilter
    {
        readonly DataGridView grid;

        internal ViewFilter(DataGridView grid) { this.grid = grid; }

        public void Clear() => (grid.DataSource as BindingSource)?.RemoveFilter();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridFindPanelLocation { Default, Panel }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }
    public class GridOptionsEditForm { public DefaultBoolean ShowOnDoubleClick { get; set; } }
    public class GridOptionsMenu { public bool ShowGroupSummaryEditorItem { get; set; } }
    public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public string FindNullPrompt { get; set; }
        public GridFindPanelLocation FindPanelLocation { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
    }

    /// <summary>
    /// Unlike DevExpress, where several master rows can be open at once through their expand
    /// buttons, this view has a single detail pane that follows the current row.
    /// </summary>
    public class GridView : BaseView, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        internal GridView Detail;
        internal int ExpandedRow = -1;
        string relationName;

        public GridView()
        {
            Grid.CurrentCellChanged += (sender, e) => ExpandRow(Grid.CurrentCellAddress.Y);
        }

        public int DetailHeight { get; set; } = 350;
        public int FixedLineWidth { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        /// <summary>
        /// The find, menu, print and edit-form options are only stored here, while DevExpress
        /// applies them, for instance showing the find panel when AlwaysVisible is set.
        /// </summary>
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnCollection Columns => new GridColumnCollection(Grid);
        public ViewFilter ActiveFilter => new ViewFilter(Grid);

        public event CustomMasterRowEventHandler MasterRowExpanded;

        public void BeginInit() { }

        public void EndInit()
        {
            Grid.ReadOnly = !OptionsBehavior.Editable;
            Grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            Grid.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        // The grid keeps each column at least as wide as its MinimumWidth.
        public void BestFitColumns() => Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

        public object GetDetailView(int rowHandle, int relationIndex) => rowHandle == ExpandedRow ? Detail : null;

        internal void Bind(object dataSource, string dataMember)
        {
            ExpandedRow = -1;
            Grid.DataSource = dataSource == null ? null : new BindingSource(dataSource, dataMember);
            // Only the first relation whose parent is the bound table is followed, so
            // relationIndex means nothing here; DevExpress offers each relation of a master row as
            // its own detail tab.
            DataRelation relation = (dataSource as DataSet)?.Relations.Cast<DataRelation>().FirstOrDefault(r => r.ParentTable.TableName == dataMember);
            if (relation == null)
            {
                Detail?.Grid.Dispose();
                Detail = null;
                return;
            }
            if (Detail == null)
            {
                Detail = new GridView();
                Detail.OptionsBehavior.Editable = OptionsBehavior.Editable;
                Detail.EndInit();
                Detail.Grid.Dock = DockStyle.Bottom;
                Detail.Grid.Height = DetailHeight;
                Grid.Parent.Controls.Add(Detail.Grid);
            }
            relationName = relation.RelationName;
            ExpandRow(Grid.CurrentCellAddress.Y);
        }

        // Selecting a master row expands it: the detail pane shows that row's child rows, then the
        // event lets the caller set up the detail view.
        void ExpandRow(int rowHandle)
        {
            if (Detail == null || rowHandle < 0 || rowHandle == ExpandedRow) return;
            ExpandedRow = rowHandle;
            var row = (DataRowView)((BindingSource)Grid.DataSource)[rowHandle];
            Detail.Grid.DataSource = new BindingSource(row.CreateChildView(relationName), "");
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0));
        }
    }
}
