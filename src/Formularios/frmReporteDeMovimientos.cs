using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Kardex: los movimientos de un periodo, de un producto (código) o de todos los que tuvieron alguno.
    /// </summary>
    public partial class frmReporteDeMovimientos : frmReporteBase
    {
        private string codigoConsultado = "";

        public frmReporteDeMovimientos()
        {
            InitializeComponent();
            operacion = 7;
            columnaTotal = null;
            exportaConDatos = true;
            mensajeVacio = "No se encontró información en el periodo seleccionado.";
        }

        protected override void asignarFiltros()
        {
            codigoConsultado = txtCodigo.Text.Trim();
            oReporte.codigoBarra = codigoConsultado;
        }

        protected override void exportar()
        {
            Globales.exportarExcelKardex(tabla, "Kardex", "Del " + dtpInicio.Value.ToString("dd/MM/yyyy") + " al " + dtpFin.Value.ToString("dd/MM/yyyy"), codigoConsultado);
        }
    }
}
