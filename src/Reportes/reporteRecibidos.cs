using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Reporte de los pedidos recibidos de un rango de fechas (impresionReporteRecibidos): columnas fecha, idPedido,
    /// chofer, importeNota, pagado, origen, tipoNota, feria, campo1..campo5 y los campos de fórmula totalPorCobrar,
    /// totalPagado, totalPedidos, totalReporte y rangoFechas.
    /// </summary>
    public class reporteRecibidos : ReportClass
    {
    }
}
