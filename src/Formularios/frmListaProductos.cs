using System;

namespace SelbeFen.Formularios
{
    /// <summary>Listado de productos con precio y existencia, por línea y en el orden elegido.</summary>
    public partial class frmListaProductos : frmReporteBase
    {
        public frmListaProductos()
        {
            InitializeComponent();
            operacion = 5;
            columnaTotal = null;
        }

        private void frmListaProductos_Load(object sender, EventArgs e)
        {
            cargarLineas(cboLinea);
            cboOrden.SelectedIndex = 0;
        }

        protected override void asignarFiltros()
        {
            oReporte.idLinea = lineaElegida(cboLinea);
            oReporte.ordenamiento = cboOrden.SelectedIndex;
        }
    }
}
