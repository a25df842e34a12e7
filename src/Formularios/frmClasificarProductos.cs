using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Clasificación ABC: ventas por producto del rango con su participación, la acumulada y la clase
    /// (Reporte.ReporteTickets, operación 8), exportada con Globales.exportarExcelClasificacion.
    /// </summary>
    public partial class frmClasificarProductos : frmReporteBase
    {
        public frmClasificarProductos()
        {
            InitializeComponent();
            operacion = 8;
            columnaTotal = null;
            revisaRango = true;
            mensajeVacio = "No hay ventas en el rango indicado.";
        }

        protected override void exportar()
        {
            Globales.exportarExcelClasificacion(tabla, "Clasificacion de productos", periodo);
        }
    }
}
