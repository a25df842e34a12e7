/*
 * Builds a suggested order from the products at or below their minimum, taken from
 * Inventario.reporte with operation 9, for one supplier or for all of them (0). Globales.TipoOrden
 * sets the mode and is cached in tipoOrden, so the form resets only when that value changes. In
 * purchase mode, choosing a supplier fills the grid, and the grid can be exported to Excel. In
 * transfer mode, the list for all suppliers loads at once and can be saved as a transfer. The
 * shared oTraspaso carries the folio through saving, lookup and cancellation.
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
    /// Con Globales.TipoOrden 0, orden de compra: los productos del proveedor en o bajo su mínimo, con la cantidad
    /// sugerida (máximo - existencia), para exportar. Con TipoOrdenTraspaso.PENDIENTES, orden de traspaso: la misma
    /// lista de todos los proveedores, que se guarda como traspaso y se busca y cancela por su folio.
    /// </summary>
    public partial class frmOrdenCompra : Form
    {
        private Reporte oReporte = new Reporte();
        private Traspasos oTraspaso = new Traspasos();
        /// <summary>
        /// Runs parallel to the items of cboProveedor, so combo index i belongs to supplier
        /// idProveedores[i]; cargarProveedores fills both.
        /// </summary>
        private List<int> idProveedores = new List<int>();
        /// <summary>
        /// Starts at -1 so the first activation applies whatever mode Globales.TipoOrden holds,
        /// unless that value is also -1.
        /// </summary>
        private int tipoOrden = -1;

        public frmOrdenCompra()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmOrdenCompra_Load(object sender, EventArgs e)
        {
            idProveedores = Inventario.cargarProveedores(cboProveedor);
            new Seguridad().ActivarControles(this);
            // Load calls the Activated handler directly so the mode setup also runs on first
            // display; later activations pass through the tipoOrden guard.
            frmOrdenCompra_Activated(sender, e);
        }

        /// <summary>
        /// La ventana abierta solo se vuelve a mostrar desde el menú, así que el modo se lee al cargarla y cada vez
        /// que se activa.
        /// </summary>
        private void frmOrdenCompra_Activated(object sender, EventArgs e)
        {
            // Returning when the mode is unchanged keeps the grid, folio and selection the user is
            // working on when the window is merely reactivated.
            if (tipoOrden == Globales.TipoOrden) return;
            tipoOrden = Globales.TipoOrden;
            bool traspaso = tipoOrden == (int)Globales.TipoOrdenTraspaso.PENDIENTES;
            this.Text = traspaso ? "Orden de Traspaso" : "Orden de Compra";
            pnlTraspaso.Visible = traspaso;
            lblProveedor.Visible = cboProveedor.Visible = btnExportar.Visible = !traspaso;
            dgvProductos.DataSource = null;
            // Clearing the selection also fires SelectedIndexChanged, which ignores index -1, so
            // no report runs here.
            cboProveedor.SelectedIndex = -1;
            btnGuardar.Enabled = false;
            // In transfer mode there is no supplier combo, so the list for all suppliers loads
            // immediately.
            if (traspaso) sugerir(0);
        }

        private void frmOrdenCompra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        /// <summary>Productos en o bajo su mínimo del proveedor (0 = todos).</summary>
        private void sugerir(int idProveedor)
        {
            // Operation 9 of the report, with the supplier id passed through idPedido, returns the
            // products at or below their minimum.
            oReporte.Operacion = 9;
            oReporte.ordenamiento = 1;
            oReporte.idPedido = idProveedor;
            DataTable tabla = Inventario.reporte(oReporte);
            dgvProductos.DataSource = tabla;
            // A null table means nothing to order, so Save stays disabled and the user is told.
            btnGuardar.Enabled = tabla != null;
            if (tabla == null)
                MessageBox.Show("No hay productos en o bajo su mínimo.", this.Text);
        }

        private void cboProveedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo position to the supplier id; for example, picking the third entry
            // sends idProveedores[2].
            if (cboProveedor.SelectedIndex >= 0) sugerir(idProveedores[cboProveedor.SelectedIndex]);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (dgvProductos.DataSource != null)
                Globales.exportarExcel((DataTable)dgvProductos.DataSource, "OrdenCompra " + cboProveedor.Text, "");
        }

        private void btnSugerir_Click(object sender, EventArgs e)
        {
            sugerir(0);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double monto;
            // Builds the line string from the grid's idProducto, sugerido and precioCompra columns
            // and returns the order total through monto.
            string lineas = Inventario.cadenaLineas(dgvProductos, "idProducto", "sugerido", "precioCompra", out monto);
            oTraspaso.monto = monto;
            oTraspaso.idUsuario = Globales.Usuario;
            oTraspaso.nombreUsuario = Globales.nombreUsuario;
            // The folio must be obtained first (greater than 0) because it fills idTraspaso; it is
            // copied into txtFolio so buscarTraspaso can reload the saved transfer.
            if (oTraspaso.ObtenerFolio() > 0)
            {
                txtFolio.Text = oTraspaso.idTraspaso.ToString();
                oTraspaso.cadenaInsert = lineas;
                if (oTraspaso.GuardarTraspaso() == 0)
                {
                    MessageBox.Show("Traspaso guardado con el folio " + txtFolio.Text + ".", this.Text);
                    buscarTraspaso();
                    return;
                }
            }
            MessageBox.Show("No se pudo guardar el traspaso.", this.Text);
        }

        private void buscarTraspaso()
        {
            int folio;
            // Text that is not a number leaves folio at 0, which is passed to the lookup.
            int.TryParse(txtFolio.Text, out folio);
            oTraspaso.idTraspaso = folio;
            // Disabling Save keeps a transfer that was looked up from being saved again as a new
            // one.
            btnGuardar.Enabled = false;
            lblEstatus.Text = "";
            if (oTraspaso.BuscarTraspaso() != 0)
            {
                dgvProductos.DataSource = null;
                MessageBox.Show("No se encontró el traspaso " + txtFolio.Text + ".", this.Text);
                return;
            }
            // The copy detaches the grid from the shared Globales.oQuery.Resultado, which a later
            // query may replace.
            DataTable lineas = Globales.oQuery.Resultado.Copy();
            dgvProductos.DataSource = lineas;
            // Status, date and amount come from the first line; N2 shows two decimals, for example
            // 1234.5 as 1,234.50 under a culture that groups with commas.
            lblEstatus.Text = lineas.Rows[0]["estatus"] + "   " + lineas.Rows[0]["fecha"] + "   Monto: " + Convert.ToDouble(lineas.Rows[0]["monto"]).ToString("N2");
        }

        private void btnBuscarFolio_Click(object sender, EventArgs e)
        {
            buscarTraspaso();
        }

        private void btnCancelarTraspaso_Click(object sender, EventArgs e)
        {
            // Parses straight into the shared folio; text that does not parse sets it to 0.
            int.TryParse(txtFolio.Text, out oTraspaso.idTraspaso);
            if (oTraspaso.CancelarTraspaso() == 0)
            {
                MessageBox.Show("Traspaso cancelado.", this.Text);
                // Reloading after the cancellation shows the transfer's new status.
                buscarTraspaso();
            }
            else
                MessageBox.Show("No se pudo cancelar el traspaso.", this.Text);
        }
    }
}
