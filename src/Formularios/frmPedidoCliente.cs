using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Pedidos, créditos y notas de un cliente: con un folio, todas las notas del cliente de ese folio
    /// (o sólo ese folio si no tiene cliente); sin folio, las notas del rango de fechas.
    /// </summary>
    public partial class frmPedidoCliente : frmReporteBase
    {
        public frmPedidoCliente()
        {
            InitializeComponent();
            operacion = 3;
            filtroTotal = "Estatus <> 'Cancelado'";
        }

        protected override void asignarFiltros()
        {
            int folio;
            oReporte.idPedido = int.TryParse(txtFolio.Text.Trim(), out folio) ? folio : 0;
        }

        private void txtFolio_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }
    }
}
