namespace SelbeFen.Formularios
{
    partial class frmReporteCancelacionesDevoluciones
    {
        private void InitializeComponent()
        {
            this.Name = "frmReporteCancelacionesDevoluciones";
            this.Text = "Cancelaciones y devoluciones";
        }
    }
}
