/*
 * Looks up an order by the number typed in txtFolio and shows its customer, status, product lines
 * and total. The search handler calls oPedido.BuscarPedido and then reads that search's rows from
 * Globales.oQuery.Resultado. It takes the header fields from the first row and the product fields
 * from every row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Carga un pedido por su folio (Pedido.BuscarPedido) y muestra el cliente, los renglones, el total
    /// (renglones sin IVA más 16 %, como en las notas) y el estatus.
    /// </summary>
    public partial class frmCargarPedido : Form
    {
        /// <summary>
        /// The one Pedido reused by every search; only idPedido is set before each BuscarPedido
        /// call.
        /// </summary>
        Pedido oPedido = new Pedido();

        public frmCargarPedido()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCargarPedido_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmCargarPedido_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            int folio;
            // Cleared before the folio is checked, so an invalid or unfound folio leaves nothing
            // from the previous order on screen.
            lblCliente.Text = lblTotal.Text = lblEstatus.Text = "";
            productos.Rows.Clear();
            if (!int.TryParse(txtFolio.Text.Trim(), out folio))
            {
                MessageBox.Show("Especifique un folio de pedido válido.", Text);
                return;
            }
            oPedido.idPedido = folio;
            // A nonzero result is treated as not found. On 0, the rows read below are the ones
            // this search left in Globales.oQuery.Resultado.
            if (oPedido.BuscarPedido() != 0)
            {
                MessageBox.Show("No se encontró el pedido " + folio + ".", Text);
                return;
            }
            DataRow encabezado = Globales.oQuery.Resultado.Rows[0];
            lblCliente.Text = encabezado["cliente"] + "  Tel. " + encabezado["telefono"];
            // Cancellation wins over the printed flag: estatus "2" with impreso "1" still shows
            // Cancelado.
            lblEstatus.Text = encabezado["estatus"].ToString() == "2" ? "Cancelado" : encabezado["impreso"].ToString() == "1" ? "Impreso" : "Sin imprimir";
            double subtotal = 0;
            foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
            {
                double cantidad = double.Parse(dr["cantidad"].ToString()), precio = double.Parse(dr["precio"].ToString());
                // Lines with zero quantity are neither added to the subtotal nor shown in the
                // grid.
                if (cantidad == 0) continue;
                subtotal += cantidad * precio;
                productos.Rows.Add(dr["codigoInterno"], dr["producto"], cantidad.ToString("N"), precio.ToString("N"), (cantidad * precio).ToString("N"));
            }
            // The line amounts exclude VAT, and the total adds 16 %: one line of 2 × 50.00 gives a
            // subtotal of 100 and a total shown as 116.00.
            lblTotal.Text = (subtotal * 1.16).ToString("N");
        }
    }
}
