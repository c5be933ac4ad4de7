/*
 * Tests the group and subgroup query control end to end against a SQLite file. Each test rebuilds
 * proton.db from proton.sql, seeds rows, opens the control through Program.CreateMainForm and
 * checks the grid, its detail pane, message boxes or the print preview. Modal dialogs are answered
 * through Watch, whose timer keeps ticking inside their message loops.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConsultasProtonV2;
using ConsultasProtonV2.Consultas;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mono.Data.Sqlite;
using Xunit;

public class GruposSubgruposTests
{
    // App.config points the control at proton.db in the working folder.
    static SqliteConnection CreateDatabase(string[] grupos, params string[] subgrupos)
    {
        File.Delete("proton.db");
        var connection = new SqliteConnection("Data Source=proton.db");
        connection.Open();
        // The schema script is read from beside the test assembly, while the database file goes in
        // the working folder.
        new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "proton.sql")), connection).ExecuteNonQuery();
        foreach (string grupo in grupos) Insert(connection, "TMER_GRUPO_MERCADORIA", grupo);
        foreach (string subgrupo in subgrupos) Insert(connection, "TMER_SUBGRUPO_MERCADORIA", subgrupo);
        return connection;
    }

    static void Insert(SqliteConnection connection, string table, string key)
    {
        // With no column list, each table must have exactly a key column then a description
        // column; key A01 gets Descrição A01.
        var command = new SqliteCommand("INSERT INTO " + table + " VALUES (@key, @descricao)", connection);
        command.Parameters.AddWithValue("@key", key);
        command.Parameters.AddWithValue("@descricao", "Descrição " + key);
        command.ExecuteNonQuery();
    }

    static Form Open()
    {
        Form form = Program.CreateMainForm(new usGruposSubgrupos());
        form.Show();
        Application.DoEvents();
        return form;
    }

    static T Find<T>(Form form, string name) => (T)(object)form.Controls.Find(name, true).Single();

    /// <summary>
    /// The master grid comes first, added by the MainView setter; the detail pane, added later by
    /// Bind, comes second.
    /// </summary>
    static DataGridView[] Grids(Form form) => Find<GridControl>(form, "gridControlConsulta").Controls.OfType<DataGridView>().ToArray();

    static string[] Column(DataGridView grid, int index) => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[index].Value).ToArray();

    static string[] Captions(DataGridView grid) => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();

    // Runs the action on each open form of the type named while the code under test waits in a
    // modal loop.
    static Timer Watch(string formType, Action<Form> action)
    {
        // A WinForms timer ticks on the UI thread, so it also fires inside the modal loop of a
        // message box or dialog.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            // The matches are copied first because closing a form changes Application.OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == formType).ToList()) action(form);
        };
        timer.Start();
        return timer;
    }

    [Fact]
    public void OpeningShowsGroupsWithTheirSubgroupsAndAtualizarReloads()
    {
        // The grid is expected to show only groups A and B, with subgroup 001 under neither.
        using (SqliteConnection connection = CreateDatabase(new[] { "A", "B", "001", "h" }, "A01", "A02", "B01", "001"))
        using (Form form = Open())
        {
            DataGridView master = Grids(form)[0];
            Assert.Equal(new[] { "A", "B" }, Column(master, 0));
            Assert.Equal(new[] { "Cod", "Descrição" }, Captions(master));
            var groups = ((DataSet)Find<GridControl>(form, "gridControlConsulta").DataSource).Tables["TMER_GRUPO_MERCADORIA"];
            Assert.Equal(new[] { "A01", "A02" }, groups.Rows[0].GetChildRows("Subgrupos").Select(r => r["TMER_SUBGRUPO_MERCADORIA_PK"]));
            Assert.Equal(new[] { "B01" }, groups.Rows[1].GetChildRows("Subgrupos").Select(r => r["TMER_SUBGRUPO_MERCADORIA_PK"]));

            // Row C goes in on the still-open connection, so it shows only if simpleButtonBuscar
            // reloads from the database.
            Insert(connection, "TMER_GRUPO_MERCADORIA", "C");
            Find<Button>(form, "simpleButtonBuscar").PerformClick();
            Assert.Equal(new[] { "A", "B", "C" }, Column(Grids(form)[0], 0));
        }
    }

    [Fact]
    public void ASubgroupOfNoLoadedGroupIsLeftOutAndALoadErrorShowsTheErrorAndLeavesTheGridEmpty()
    {
        using (SqliteConnection connection = CreateDatabase(new[] { "A", "h" }, "A01"))
        using (Form form = Open())
        {
            // Subgroup h01 belongs to group h, which the grid leaves out, so the reload must skip
            // it without an error box.
            Insert(connection, "TMER_SUBGRUPO_MERCADORIA", "h01");
            string message = null;
            using (Watch("MessageBoxForm", box =>
            {
                // Mono's message box form keeps its text in the private field msgbox_text, read
                // here by reflection.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            }))
            {
                Find<Button>(form, "simpleButtonBuscar").PerformClick();
                Assert.Null(message);
                Assert.Equal(new[] { "A" }, Column(Grids(form)[0], 0));

                // With the subgroup table gone the next load fails, and Watch catches its message
                // box while the click still runs.
                new SqliteCommand("DROP TABLE TMER_SUBGRUPO_MERCADORIA", connection).ExecuteNonQuery();
                Find<Button>(form, "simpleButtonBuscar").PerformClick();
            }

            Assert.Contains("no such table", message);
            Assert.Empty(Application.OpenForms.OfType<WaitForm1>());
            Assert.Null(Find<GridControl>(form, "gridControlConsulta").DataSource);
            Assert.Empty(Grids(form)[0].Rows);
        }
    }

    [Fact]
    public void SelectingAGroupShowsItsSubgroupsInTheDetailView()
    {
        using (CreateDatabase(new[] { "A", "B" }, "A01", "A02", "B01"))
        using (Form form = Open())
        {
            DataGridView master = Grids(form)[0];
            // Setting the current cell raises CurrentCellChanged, which expands row 1, group B, in
            // the detail pane.
            master.CurrentCell = master.Rows[1].Cells[0];

            var view = (GridView)Find<GridControl>(form, "gridControlConsulta").MainView;
            Assert.Null(view.GetDetailView(0, 0));
            var detail = (GridView)view.GetDetailView(1, 0);
            Assert.False(detail.Columns["GRUPO"].Visible);
            Assert.True(detail.Columns["TMER_SUBGRUPO_MERCADORIA_PK"].Width >= 70);
            Assert.Equal(new[] { "Cod", "Descrição" }, Captions(Grids(form)[1]));
            Assert.Equal(new[] { "B01" }, Column(Grids(form)[1], 1));
        }
    }

    [Fact]
    public void ImprimirOpensPageSetupThenAPreviewOfEveryPage()
    {
        // Group A gets 100 subgroups, A00 to A99; Bind expands the current row, A, so all of them
        // are printed and need more than one page.
        using (CreateDatabase(new[] { "A" }, Enumerable.Range(0, 100).Select(i => "A" + i.ToString("00")).ToArray()))
        using (Form form = Open())
        {
            string[] pageSetup = null;
            bool error = false;
            using (Watch("MessageBoxForm", box => { error = true; box.Close(); }))
            using (Watch("DialogForm", dialog =>
            {
                // Mono's page setup form is searched by control name, and its orientation, paper
                // and four margin boxes are read before OK is pressed.
                pageSetup = new[] { "radio_portrait", "combobox_size", "textbox_left", "textbox_right", "textbox_top", "textbox_bottom" }
                    .Select(name => dialog.Controls.Find(name, true).Single()).Select(c => c is RadioButton radio ? radio.Checked.ToString() : c.Text).ToArray();
                ((Button)dialog.Controls.Find("button_ok", true).Single()).PerformClick();
            }))
                Find<Button>(form, "simpleButtonImprimir").PerformClick();

            // Margins in hundredths of an inch, 20, 20, 50 and 40, shown in millimetres.
            Assert.Equal(new[] { "True", "A4", "5", "5", "13", "10" }, pageSetup);
            Assert.False(error);
            var preview = Application.OpenForms.OfType<PrintPreviewDialog>().Single();
            // A PreviewPrintController renders the pages as images instead of sending them to a
            // printer, giving one entry per page.
            var controller = new PreviewPrintController();
            preview.Document.PrintController = controller;
            preview.Document.Print();
            preview.Close();
            Assert.True(controller.GetPreviewPageInfo().Length >= 2);
        }
    }
}
