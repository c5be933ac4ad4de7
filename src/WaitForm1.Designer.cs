namespace ConsultasProtonV2
{
    partial class WaitForm1
    {
        private void InitializeComponent()
        {
            this.labelCarregando = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCarregando
            // 
            this.labelCarregando.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelCarregando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCarregando.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.labelCarregando.Name = "labelCarregando";
            this.labelCarregando.Text = "Carregando os dados, aguarde...";
            this.labelCarregando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitForm1
            // 
            this.ClientSize = new System.Drawing.Size(280, 70);
            this.Controls.Add(this.labelCarregando);
            this.Name = "WaitForm1";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelCarregando;
    }
}
