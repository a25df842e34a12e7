namespace SelbeFen.Formularios
{
    /// <summary>Tickets cancelados y devoluciones de un rango de fechas.</summary>
    public partial class frmReporteCancelacionesDevoluciones : frmReporteBase
    {
        public frmReporteCancelacionesDevoluciones()
        {
            InitializeComponent();
            operacion = 2;
        }
    }
}
