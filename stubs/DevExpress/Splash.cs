// Stand-in for DevExpress's wait form and splash screen manager: plain non-modal WinForms forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : Form
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component
    {
        readonly Control parent;
        readonly Type waitFormType;
        Form waitForm;

        /// <summary>
        /// The fade flags and parent type are ignored, so the form appears and closes at once,
        /// unlike DevExpress, which fades it when asked.
        /// </summary>
        public SplashScreenManager(Control parent, Type waitFormType, bool useFadeIn, bool useFadeOut, Type parentType)
        {
            this.parent = parent;
            this.waitFormType = waitFormType;
        }

        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible => waitForm != null && waitForm.Visible;

        public void ShowWaitForm()
        {
            waitForm = (Form)Activator.CreateInstance(waitFormType);
            Rectangle area = parent.RectangleToScreen(parent.ClientRectangle);
            waitForm.Location = new Point(area.X + (area.Width - waitForm.Width) / 2, area.Y + (area.Height - waitForm.Height) / 2);
            waitForm.Show(parent.FindForm());
            // Mono maps and paints a new window only from the message loop.
            Application.DoEvents();
        }

        public void CloseWaitForm()
        {
            waitForm.Close();
            waitForm = null;
        }
    }
}
