using System;

namespace SelbeFen.Formularios
{
    /// <summary>Cantidad e importe vendidos por producto en un rango de fechas; código y línea opcionales.</summary>
    public partial class frmReporteProductos : frmReporteBase
    {
        public frmReporteProductos()
        {
            InitializeComponent();
            operacion = 4;
        }

        private void frmReporteProductos_Load(object sender, EventArgs e)
        {
            cargarLineas(cboLinea);
        }

        protected override void asignarFiltros()
        {
            oReporte.codigoBarra = txtCodigo.Text.Trim();
            oReporte.idLinea = lineaElegida(cboLinea);
        }
    }
}
