using CrystalDecisions.CrystalReports.Engine;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Reporte tipado del proyecto; su diseño lo da el sustituto de Crystal Reports (stubs/Reportes.cs).
    /// </summary>
    public class reporteRemision : ReportClass
    {
    }
}
