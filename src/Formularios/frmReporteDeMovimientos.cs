using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Kardex: los movimientos de un periodo, de un producto (código) o de todos los que tuvieron alguno.
    /// </summary>
    public partial class frmReporteDeMovimientos : frmRangoFechas
    {
        private Clases.Reporte oReporte = new Clases.Reporte();
        private string codigoConsultado = "";

        public frmReporteDeMovimientos()
        {
            InitializeComponent();
        }

        protected override DataTable consultar()
        {
            codigoConsultado = txtCodigo.Text.Trim();
            oReporte.Operacion = 7;
            oReporte.FechaInicio = fechaInicio;
            oReporte.FechaFin = fechaFin;
            oReporte.codigoBarra = codigoConsultado;
            return Inventario.reporte(oReporte);
        }

        protected override void exportar(DataTable tabla)
        {
            Globales.exportarExcelKardex(tabla, "Kardex", periodo, codigoConsultado);
        }
    }
}
