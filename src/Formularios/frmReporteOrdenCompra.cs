using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Las órdenes de traspaso que guardó frmOrdenCompra en un periodo.
    /// </summary>
    public partial class frmReporteOrdenCompra : frmRangoFechas
    {
        private Clases.Reporte oReporte = new Clases.Reporte();

        public frmReporteOrdenCompra()
        {
            InitializeComponent();
        }

        protected override DataTable consultar()
        {
            oReporte.Operacion = 9;
            oReporte.ordenamiento = 0;
            oReporte.FechaInicio = fechaInicio;
            oReporte.FechaFin = fechaFin;
            return Inventario.reporte(oReporte);
        }

        protected override void exportar(DataTable tabla)
        {
            Globales.exportarExcel(tabla, "OrdenesDeTraspaso", periodo);
        }
    }
}
