/*
 * Loading notice form; its designer part fills it with one centred label.
 */
namespace ConsultasProtonV2
{
    public partial class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
        public WaitForm1()
        {
            InitializeComponent();
        }
    }
}
