namespace SelbeFen.Formularios
{
    partial class frmReporteOrdenCompra
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "frmReporteOrdenCompra";
            this.Text = "Reporte de Órdenes de Traspaso";
            this.ResumeLayout(false);
        }
    }
}
