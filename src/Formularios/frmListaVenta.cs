namespace SelbeFen.Formularios
{
    /// <summary>Ventas del día: los tickets de un rango de fechas, opcionalmente de un usuario.</summary>
    public partial class frmListaVenta : frmReporteBase
    {
        public frmListaVenta()
        {
            InitializeComponent();
            operacion = 1;
        }

        protected override void asignarFiltros()
        {
            oReporte.Usuario = txtUsuario.Text.Trim();
        }
    }
}
