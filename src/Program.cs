using System;
using System.Windows.Forms;
using ConsultasProtonV2.Consultas;

namespace ConsultasProtonV2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var form = new Form { Text = "Consultas Proton", ClientSize = usGruposSubgrupos.Instace.Size };
            usGruposSubgrupos.Instace.Dock = DockStyle.Fill;
            form.Controls.Add(usGruposSubgrupos.Instace);
            Application.Run(form);
        }
    }
}
