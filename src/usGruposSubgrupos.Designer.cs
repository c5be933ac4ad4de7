namespace ConsultasProtonV2.Consultas
{
    partial class usGruposSubgrupos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(usGruposSubgrupos));
            this.gridControlConsulta = new DevExpress.XtraGrid.GridControl();
            this.gridViewConsulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButtonBuscar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonImprimir = new DevExpress.XtraEditors.SimpleButton();
            this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(WaitForm1), true, true, typeof(System.Windows.Forms.UserControl));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConsulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConsulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlConsulta
            // 
            this.gridControlConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlConsulta.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlConsulta.Location = new System.Drawing.Point(2, 61);
            this.gridControlConsulta.MainView = this.gridViewConsulta;
            this.gridControlConsulta.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlConsulta.Name = "gridControlConsulta";
            this.gridControlConsulta.Size = new System.Drawing.Size(1058, 619);
            this.gridControlConsulta.TabIndex = 73;
            this.gridControlConsulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConsulta});
            // 
            // gridViewConsulta
            // 
            this.gridViewConsulta.DetailHeight = 404;
            this.gridViewConsulta.FixedLineWidth = 3;
            this.gridViewConsulta.GridControl = this.gridControlConsulta;
            this.gridViewConsulta.Name = "gridViewConsulta";
            this.gridViewConsulta.OptionsBehavior.Editable = false;
            this.gridViewConsulta.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewConsulta.OptionsFind.AlwaysVisible = true;
            this.gridViewConsulta.OptionsFind.FindNullPrompt = "Digite aqui para pesquisar...";
            this.gridViewConsulta.OptionsFind.FindPanelLocation = DevExpress.XtraGrid.Views.Grid.GridFindPanelLocation.Panel;
            this.gridViewConsulta.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gridViewConsulta.OptionsPrint.AutoWidth = false;
            this.gridViewConsulta.OptionsView.ColumnAutoWidth = false;
            this.gridViewConsulta.OptionsView.RowAutoHeight = true;
            this.gridViewConsulta.OptionsView.ShowAutoFilterRow = true;
            this.gridViewConsulta.OptionsView.ShowFooter = true;
            this.gridViewConsulta.OptionsView.ShowGroupedColumns = true;
            this.gridViewConsulta.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gridViewConsulta_MasterRowExpanded);
            // 
            // simpleButtonBuscar
            // 
            this.simpleButtonBuscar.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
            this.simpleButtonBuscar.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.simpleButtonBuscar.Appearance.Options.UseBackColor = true;
            this.simpleButtonBuscar.Appearance.Options.UseFont = true;
            this.simpleButtonBuscar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButtonBuscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonBuscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButtonBuscar.ImageOptions.SvgImage")));
            this.simpleButtonBuscar.Location = new System.Drawing.Point(2, 23);
            this.simpleButtonBuscar.Name = "simpleButtonBuscar";
            this.simpleButtonBuscar.Size = new System.Drawing.Size(1058, 38);
            this.simpleButtonBuscar.TabIndex = 72;
            this.simpleButtonBuscar.Text = "Atualizar";
            this.simpleButtonBuscar.Click += new System.EventHandler(this.simpleButtonBuscar_Click);
            // 
            // simpleButtonImprimir
            // 
            this.simpleButtonImprimir.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question;
            this.simpleButtonImprimir.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.simpleButtonImprimir.Appearance.Options.UseBackColor = true;
            this.simpleButtonImprimir.Appearance.Options.UseFont = true;
            this.simpleButtonImprimir.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.simpleButtonImprimir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonImprimir.ImageOptions.Image")));
            this.simpleButtonImprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonImprimir.Location = new System.Drawing.Point(2, 642);
            this.simpleButtonImprimir.Name = "simpleButtonImprimir";
            this.simpleButtonImprimir.Size = new System.Drawing.Size(1058, 38);
            this.simpleButtonImprimir.TabIndex = 71;
            this.simpleButtonImprimir.Text = "Imprimir";
            this.simpleButtonImprimir.Click += new System.EventHandler(this.simpleButtonImprimir_Click);
            // 
            // splashScreenManager1
            // 
            this.splashScreenManager1.ClosingDelay = 500;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.simpleButtonImprimir);
            this.groupControl1.Controls.Add(this.gridControlConsulta);
            this.groupControl1.Controls.Add(this.simpleButtonBuscar);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1062, 682);
            this.groupControl1.TabIndex = 10;
            this.groupControl1.Text = "Grupos/SubGrupos";
            // 
            // usGruposSubgrupos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Name = "usGruposSubgrupos";
            this.Size = new System.Drawing.Size(1062, 682);
            this.Load += new System.EventHandler(this.usGruposSubgrupos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlConsulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConsulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlConsulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewConsulta;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuscar;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImprimir;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
