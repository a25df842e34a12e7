namespace SelbeFen.Formularios
{
    /// <summary>
    /// Las órdenes de traspaso que guardó frmOrdenCompra en un rango de fechas (reporteOrdenCompra con ordenamiento 0).
    /// </summary>
    public partial class frmReporteOrdenCompra : frmReporteBase
    {
        public frmReporteOrdenCompra()
        {
            InitializeComponent();
            operacion = 9;
            columnaTotal = "Monto";
            filtroTotal = "Estatus <> 'CANCELADO'";
        }
    }
}
