using System;

namespace SelbeFen.Formularios
{
    /// <summary>Ventas de un rango de fechas por día y forma de pago; sólo pagados y forma de pago opcionales.</summary>
    public partial class frmReportesVarios : frmReporteBase
    {
        public frmReportesVarios()
        {
            InitializeComponent();
            operacion = 6;
            cboFormaPago.SelectedIndex = 0;
        }

        protected override void asignarFiltros()
        {
            oReporte.soloPagados = chkSoloPagados.Checked ? 1 : 0;
            // El índice del combo es el idTipoPago del ticket (0 = todas).
            oReporte.idFormaPago = cboFormaPago.SelectedIndex;
        }
    }
}
