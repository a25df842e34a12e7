/*
 * Lists warehouse movements for the date range of frmReporteBase and lets the user record a new
 * one in the panel under the grid. consultar runs the query with fechaInicio and fechaFin. A
 * double click shows one movement with the panel locked. Nuevo unlocks the panel, and Grabar looks
 * the product up again, inserts the movement and refreshes the list. modo switches the buttons and
 * panel between browsing and capture, and Globales.Accion tracks whether a capture is open.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Movimientos de almacén: lista los de un periodo, muestra uno (doble clic) y registra una ENTRADA o SALIDA
    /// que cambia la existencia del producto.
    /// </summary>
    public partial class frmListaMovimientos : frmReporteBase
    {
        /// <summary>
        /// One object serves both the listing and the insert. consultar rewrites fecha and fechaFin
        /// before every query, so the single day that Grabar stores in them does not carry over
        /// into the next search.
        /// </summary>
        private Movimientos oMovimiento = new Movimientos { descripcion = "" };
        private Productos oProducto = new Productos();

        public frmListaMovimientos()
        {
            InitializeComponent();
            columnaTotal = null;
            exportaConDatos = true;
            mensajeVacio = "No se encontró información en el periodo seleccionado.";
            // ENTRADA is the default type. Index 0 becomes tipo 1 in Grabar.
            cboTipo.SelectedIndex = 0;
            // Starts in browse mode: the capture group, Grabar and Cancelar are disabled and only
            // Nuevo is active.
            modo(false);
        }

        protected override DataTable consultar()
        {
            oMovimiento.fecha = fechaInicio;
            oMovimiento.fechaFin = fechaFin;
            // The result is copied because Globales.oQuery.Resultado is shared and is also where
            // the double-click detail is read from. Null is returned when the query fails.
            return oMovimiento.TodosLosMovimientos() == 0 ? Globales.oQuery.Resultado.Copy() : null;
        }

        private void modo(bool captura)
        {
            grpMovimiento.Enabled = captura;
            btnGrabar.Enabled = captura;
            btnCancelar.Enabled = captura;
            btnNuevo.Enabled = !captura;
        }

        private bool buscarProducto()
        {
            // The typed text is tried as both barcode and internal code. An unknown code clears
            // the product label and returns false, which stops Grabar.
            oProducto.codigoBarra = oProducto.codigoInterno = txtCodigo.Text.Trim();
            if (oProducto.BuscarProductoVenta() != 0)
            {
                lblProducto.Text = "";
                MessageBox.Show("Producto no encontrado.", this.Text);
                return false;
            }
            // Shows the stock before the movement with two decimals, for example 12.5 as 12.50.
            lblProducto.Text = oProducto.descripcion + "   Existencia: " + oProducto.existencia.ToString("N2");
            return true;
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) buscarProducto();
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtCantidad);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Marks a capture as open. Both Grabar, on success, and Cancelar set it back to
            // Ninguno.
            Globales.Accion = Globales.Nuevo;
            txtCodigo.Clear();
            txtCantidad.Clear();
            txtDescripcion.Clear();
            lblProducto.Text = "";
            dtpFecha.Value = DateTime.Today;
            modo(true);
            txtCodigo.Focus();
        }

        private void btnGrabar_Click(object sender, EventArgs e)
        {
            // The lookup runs again here, so the idProducto saved always matches the code in the
            // box, even if Enter was never pressed.
            if (!buscarProducto()) return;
            double cantidad;
            // Text that does not parse leaves cantidad at 0 and is still sent. The insert's result
            // decides, which is why the failure message asks the user to check the quantity.
            double.TryParse(txtCantidad.Text, out cantidad);
            oMovimiento.idProducto = oProducto.idProducto;
            oMovimiento.cantidad = cantidad;
            oMovimiento.descripcion = txtDescripcion.Text.Trim();
            // 1 ENTRADA, 2 SALIDA; catalogoMovimientos tiene las mismas dos claves.
            oMovimiento.tipo = cboTipo.SelectedIndex + 1;
            oMovimiento.idCatalogoMovimiento = oMovimiento.tipo;
            // The captured date is set on both fecha and fechaFin, so they hold the same day in
            // year-month-day form.
            oMovimiento.origen = 0;
            oMovimiento.fecha = oMovimiento.fechaFin = dtpFecha.Value.ToString("yyyy-MM-dd");
            if (oMovimiento.InsertarMovimiento() != 0)
            {
                MessageBox.Show("No se pudo registrar el movimiento.\nVerifique la cantidad.", this.Text);
                return;
            }
            Globales.Accion = Globales.Ninguno;
            modo(false);
            MessageBox.Show("Movimiento registrado.", this.Text);
            // Refreshes the grid through the base report's search so the list can show the new
            // movement.
            buscar();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Globales.Accion = Globales.Ninguno;
            modo(false);
        }

        private void dgvDatos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            // The grid must carry an idMovimiento column. Its value picks the movement whose
            // detail is loaded.
            oMovimiento.idMovimiento = int.Parse(dgvDatos.Rows[e.RowIndex].Cells["idMovimiento"].Value.ToString());
            if (oMovimiento.InformacionMovimiento() != 0) return;
            DataRow dr = Globales.oQuery.Resultado.Rows[0];
            txtCodigo.Text = dr["codigo"].ToString();
            // Shows the stock before and after, for example existenciaAnterior 10 and existencia
            // 15 show as "10 -> 15".
            lblProducto.Text = dr["producto"] + "   Existencia: " + dr["existenciaAnterior"] + " -> " + dr["existencia"];
            // Any type text other than ENTRADA selects SALIDA.
            cboTipo.SelectedIndex = dr["tipo"].ToString() == "ENTRADA" ? 0 : 1;
            txtCantidad.Text = dr["cantidad"].ToString();
            txtDescripcion.Text = dr["descripcion"].ToString();
            // The detail query must return the date as dd/MM/yyyy for ParseExact to accept it.
            dtpFecha.Value = DateTime.ParseExact(dr["fecha"].ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture);
            // The panel stays disabled, so the loaded movement can only be viewed. Nuevo is needed
            // to capture again.
            modo(false);
        }
    }
}
