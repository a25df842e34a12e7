namespace SelbeFen.Formularios
{
    partial class frmReporteOrdenCompra
    {
        private void InitializeComponent()
        {
            this.Name = "frmReporteOrdenCompra";
            this.Text = "Órdenes de Traspaso";
        }
    }
}
