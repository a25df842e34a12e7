using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Pregunta a qué ventana pasan los productos del ticket: pedido, crédito o nota sin envío. inicializar() la
    /// muestra de forma modal y regresa la elección; al cerrarla sin elegir regresa NINGUNA.
    /// </summary>
    public partial class frmTransformarTicket : Form
    {
        private Globales.TransformarProductosTicket seleccion = Globales.TransformarProductosTicket.NINGUNA;

        public frmTransformarTicket()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        public Globales.TransformarProductosTicket inicializar()
        {
            ShowDialog();
            return seleccion;
        }

        private void elegir(object sender, EventArgs e)
        {
            seleccion = sender == btnPedido ? Globales.TransformarProductosTicket.VENTANA_PEDIDOS
                      : sender == btnCredito ? Globales.TransformarProductosTicket.VENTANA_CREDITOS
                      : Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmTransformarTicket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
