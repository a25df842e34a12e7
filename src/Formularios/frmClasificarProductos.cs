using System.Data;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Clasificación ABC: ventas por producto del rango con su participación, la acumulada y la clase
    /// (Reporte.ReporteTickets, operación 8), exportada con Globales.exportarExcelClasificacion.
    /// </summary>
    public partial class frmClasificarProductos : frmBaseExistencias
    {
        public frmClasificarProductos()
        {
            InitializeComponent();
            mensajeVacio = "No hay ventas en el rango indicado.";
        }

        protected override DataTable consultar(string inicio, string fin)
        {
            var reporte = new Reporte { Operacion = 8, FechaInicio = inicio, FechaFin = fin, idSucursal = int.Parse(sucursal) };
            return copia(Globales.oQueryReportes, reporte.ReporteTickets() == 0);
        }

        protected override void exportar()
        {
            Globales.exportarExcelClasificacion(tabla, "Clasificacion de productos", periodo);
        }
    }
}
