/*
 * Starts the application on a form that the usGruposSubgrupos.Instace control fills, sized to that
 * control; the tests call CreateMainForm with a new control instead.
 */
using System;
using System.Windows.Forms;
using ConsultasProtonV2.Consultas;

namespace ConsultasProtonV2
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(CreateMainForm(usGruposSubgrupos.Instace));
        }

        public static Form CreateMainForm(usGruposSubgrupos consulta)
        {
            var form = new Form { Text = "Consultas Proton", ClientSize = consulta.Size };
            consulta.Dock = DockStyle.Fill;
            form.Controls.Add(consulta);
            return form;
        }
    }
}
