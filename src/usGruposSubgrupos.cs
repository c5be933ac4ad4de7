/*
 * Shows merchandise groups from an Oracle database in a DevExpress grid, lets each group row
 * expand to list its subgroups, and prints the grid through a preview. atualizaGrid reads both
 * tables into one DataSet, links them by a relation and binds the group table as the master level.
 * It runs when the control loads and when the refresh button is clicked. Expanding a group row
 * raises gridViewConsulta_MasterRowExpanded, which formats the subgroup view made for that row. A
 * wait form is shown while loading and printing, and is closed on both the error path and in
 * finally.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ConsultasProtonV2.Consultas
{
    public partial class usGruposSubgrupos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Shared instance built lazily: the first read of Instace creates the control, and later
        /// reads return that same object, which is separate from any made with new.
        /// </summary>
        static usGruposSubgrupos _instance;
        public static usGruposSubgrupos Instace
        {
            get
            {
                if (_instance == null)
                    _instance = new usGruposSubgrupos();
                return _instance;
            }
        }

        // String de conexao com a base de dados  
        string connString = System.Configuration.ConfigurationManager.ConnectionStrings["OracleProton"].ConnectionString;

        #region Construtor
        public usGruposSubgrupos()
        {
            InitializeComponent();
        }
        #endregion
        #region Eventos grid

        /// <summary>
        /// Rebuilds the grid from scratch. The old source, columns and filter are cleared first so
        /// the view builds its columns for the newly loaded table and does not keep stale ones. Any
        /// exception, such as a failed query or a wrong column name, is shown in a message box and
        /// not rethrown.
        /// </summary>
        public void atualizaGrid()
        {
            try
            {
                //Waiting/Splash no grid  
                splashScreenManager1.ShowWaitForm();
                gridControlConsulta.DataSource = null;
                gridViewConsulta.Columns.Clear();
                gridViewConsulta.ActiveFilter.Clear();

                DataSet ds = new DataSet();
                DataTable dtGrupo = new DataTable();
                DataTable dtSubgrupo = new DataTable();
                // Groups '001', '002' and 'h' are filtered out, and subgroups drop '001' and
                // '002'. GRUPO is the first character of the subgroup key, so key 'A01' gives
                // GRUPO 'A', the value the relation matches against a group key.
                string sql = @"SELECT TMER_GRUPO_MERCADORIA_PK, TMER_DESCRICAO FROM TMER_GRUPO_MERCADORIA WHERE TMER_GRUPO_MERCADORIA_PK<> '001' AND TMER_GRUPO_MERCADORIA_PK<> '002' AND TMER_GRUPO_MERCADORIA_PK <> 'h'ORDER BY 1";
                string sql2 = @"SELECT SUBSTR(TMER_SUBGRUPO_MERCADORIA_PK, 1, 1) as GRUPO, TMER_SUBGRUPO_MERCADORIA_PK, TMER_DESCRICAO FROM TMER_SUBGRUPO_MERCADORIA WHERE TMER_SUBGRUPO_MERCADORIA_PK <> '001' AND TMER_SUBGRUPO_MERCADORIA_PK <> '002' ORDER BY 1, 2";

                // Given a connection string, each adapter opens its own connection for Fill and
                // closes it afterwards.
                using (OracleDataAdapter da = new OracleDataAdapter(sql, connString))
                {
                    da.Fill(dtGrupo);
                }

                using (OracleDataAdapter da2 = new OracleDataAdapter(sql2, connString))
                {
                    da2.Fill(dtSubgrupo);
                }

                // These names must match the DataMember set below, which picks the group table as
                // the grid's master level.
                dtGrupo.TableName = "TMER_GRUPO_MERCADORIA";
                dtSubgrupo.TableName = "TMER_SUBGRUPO_MERCADORIA";

                ds.Tables.Add(dtGrupo);
                ds.Tables.Add(dtSubgrupo);

                // The relation links each group's primary key to the first character of a
                // subgroup's key, so group keys are single characters; passing false adds no
                // foreign-key constraint, so a subgroup whose first character matches no loaded
                // group (such as the excluded 'h') is left out instead of failing the load.
                ds.Relations.Add(
                                "Subgrupos",
                                dtGrupo.Columns["TMER_GRUPO_MERCADORIA_PK"],
                                dtSubgrupo.Columns["GRUPO"],
                                false);

                // Binding the whole DataSet rather than one table lets the grid offer the
                // Subgrupos relation as a detail level under each group row.
                gridControlConsulta.DataSource = ds;
                gridControlConsulta.DataMember = "TMER_GRUPO_MERCADORIA";

                // These lookups use the query's column names, so they must change together with
                // the SELECT lists.
                gridViewConsulta.Columns["TMER_GRUPO_MERCADORIA_PK"].Caption = "Cod";
                gridViewConsulta.Columns["TMER_DESCRICAO"].Caption = "Descrição";

                gridViewConsulta.Columns["TMER_GRUPO_MERCADORIA_PK"].MinWidth = 20;
                gridViewConsulta.Columns["TMER_GRUPO_MERCADORIA_PK"].Width = 20;

                gridViewConsulta.BestFitColumns();

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Checking visibility first lets both catch and finally try to close the wait form
                // without closing it twice.
                if (splashScreenManager1.IsSplashFormVisible == true)
                    splashScreenManager1.CloseWaitForm();

                XtraMessageBox.Show(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible == true)
                    splashScreenManager1.CloseWaitForm();
            }
        }

        #endregion

        #region RefreshGridView
        private void simpleButtonBuscar_Click(object sender, EventArgs e)
        {
            atualizaGrid();
        }

        #endregion RefreshGridView

        private void gridViewConsulta_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            // Relation index 0 is the only relation added, Subgrupos, so this gets the subgroup
            // view created for the group row just expanded.
            GridView view = gridViewConsulta.GetDetailView(e.RowHandle, 0) as GridView;

            // GRUPO only repeats the parent group's key, so it is hidden in the detail view.
            view.Columns["GRUPO"].Visible = false;

            view.Columns["TMER_SUBGRUPO_MERCADORIA_PK"].Caption = "Cod";
            view.Columns["TMER_DESCRICAO"].Caption = "Descrição";

            view.Columns["TMER_SUBGRUPO_MERCADORIA_PK"].MinWidth = 70;
            view.Columns["TMER_SUBGRUPO_MERCADORIA_PK"].Width = 70;

            view.BestFitColumns();
        }

        private void simpleButtonImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                //Waiting/Splash no grid
                splashScreenManager1.ShowWaitForm();

                // A new printing system and link are built on each click, so the printout reflects
                // the grid as it is at that moment.
                PrintingSystem printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem();
                PrintableComponentLink pcLink = new DevExpress.XtraPrinting.PrintableComponentLink(printingSystem1);
                pcLink.Component = gridControlConsulta;
                pcLink.Landscape = true;
                pcLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
                pcLink.EnablePageDialog = true;
                pcLink.Margins.Left = 20;
                pcLink.Margins.Right = 20;
                pcLink.Margins.Top = 50;
                pcLink.Margins.Bottom = 40;

                pcLink.Landscape = false;

                // Each area takes three strings for left, center and right. The header prints its
                // text in the center, and the footer puts the print date and time on the left and
                // the page numbering on the right.
                pcLink.PageHeaderFooter =
                        new DevExpress.XtraPrinting.
                        PageHeaderFooter(
                        new DevExpress.XtraPrinting.PageHeaderArea(
                        new string[] { "", "TESTE", "" },
                        new Font("Tahoma", 10, FontStyle.Bold),
                        DevExpress.XtraPrinting.BrickAlignment.Center),
                        new DevExpress.XtraPrinting.PageFooterArea(
                        new string[] { "[Date Printed] [Time Printed]",
                        "",                                             //Aqui fica a linha do centro
                        "TI Empresa Exemplo - [Page #]" +               // O [Page #] armazena o número da página de todo o documento, 
                        "de [Pages #]"                                  // [Pages #] armazena o número total de páginas em todo o documento.
                        }, this.Font, DevExpress.XtraPrinting.BrickAlignment.Center));

                pcLink.ShowPreview();
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible == true)
                    splashScreenManager1.CloseWaitForm();

                // AllowHtmlText is static, so this applies to every XtraMessageBox shown
                // afterwards; it lets the size tag in the caption render.
                DevExpress.XtraEditors.XtraMessageBox.AllowHtmlText = true;
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "<size=12>Erro!</size>", MessageBoxButtons.OK);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (splashScreenManager1.IsSplashFormVisible == true)
                    splashScreenManager1.CloseWaitForm();
            }
        }
        #region Eventos grid imprimir

        /// <summary>
        /// Loads the data as soon as the control is loaded, so the grid is filled without a click
        /// on Atualizar.
        /// </summary>
        private void usGruposSubgrupos_Load(object sender, EventArgs e)
        {
            atualizaGrid();
        }
        #endregion Eventos grid imprimir
    }
}
