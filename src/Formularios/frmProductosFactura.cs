/*
 * Edits the lines of a supplier invoice found by its number. A successful search enables entry,
 * shows the invoice data and fills the grid. Agregar appends rows looked up by code, and Guardar
 * deletes the stored lines and then saves the grid's rows. The invoice id travels from the search
 * to save and delete through oProductosFactura.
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
    /// Los productos de una factura de proveedor: se busca la factura por su número, se agregan o quitan líneas y
    /// Guardar reemplaza todas las líneas guardadas por las de la tabla.
    /// </summary>
    public partial class frmProductosFactura : Form
    {
        private Factura oFactura = new Factura();
        private ProductosFactura oProductosFactura = new ProductosFactura();
        private Productos oProducto = new Productos();

        public frmProductosFactura()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
            // Entry, save and delete stay disabled until a search finds an invoice, so they cannot
            // run before one succeeds.
            habilitar(false);
        }

        private void frmProductosFactura_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmProductosFactura_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        private void habilitar(bool factura)
        {
            grpProductos.Enabled = factura;
            btnGuardar.Enabled = factura;
            btnEliminarTodos.Enabled = factura;
        }

        private void txtFactura_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnBuscar.PerformClick();
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            dgvProductos.Rows.Clear();
            lblDatos.Text = "";
            oFactura.operacion = Globales.Consultar;
            oFactura.idFactura = 0;
            oFactura.idProveedor = 0;
            oFactura.factura = txtFactura.Text.Trim();
            // The enabled state doubles as the found flag checked below; a failed search also
            // disables save and delete, so the previous invoice's id is not reused.
            habilitar(oFactura.BuscarFactura() == 0);
            if (!grpProductos.Enabled)
            {
                MessageBox.Show("No se encontró la factura " + txtFactura.Text.Trim() + ".", this.Text);
                return;
            }
            lblDatos.Text = oFactura.Proveedor + "   Importe: " + oFactura.importe.ToString("N2") + "   Fecha: " + oFactura.fechaFactura;
            // Must be set before the lines are read, since ObtenerProductosFactura and the later
            // save and delete all use this id.
            oProductosFactura.idFactura = oFactura.idFactura;
            if (oProductosFactura.ObtenerProductosFactura() == 0)
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                    dgvProductos.Rows.Add(dr["idProducto"], dr["codigo"], dr["descripcion"], dr["cantidad"], dr["costo"], dr["importe"]);
        }

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, (TextBox)sender);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            double cantidad, costo;
            // A blank or unreadable amount leaves 0, so the row is still added with importe 0.
            double.TryParse(txtCantidad.Text, out cantidad);
            double.TryParse(txtCosto.Text, out costo);
            oProducto.codigoBarra = oProducto.codigoInterno = txtCodigo.Text.Trim();
            if (oProducto.BuscarProductoVenta() != 0)
            {
                MessageBox.Show("Producto no encontrado.", this.Text);
                return;
            }
            // Values follow the grid's column order; for example, 3 units at 12.5 give an importe
            // of 37.5.
            dgvProductos.Rows.Add(oProducto.idProducto, oProducto.codigoInterno, oProducto.descripcion, cantidad, costo, cantidad * costo);
            txtCodigo.Clear();
            txtCantidad.Clear();
            txtCosto.Clear();
            txtCodigo.Focus();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double total;
            // The line string is built from the idProducto, cantidad and costo columns.
            oProductosFactura.cadenaInsertar = Inventario.cadenaLineas(dgvProductos, "idProducto", "cantidad", "costo", out total);
            // The save runs only if the delete returns 0. If the save then fails, the grid keeps
            // its rows, so Guardar can retry both steps.
            if (oProductosFactura.EliminarTodosProductosFactura() == 0 && oProductosFactura.GuardarProductosFactura() == 0)
                MessageBox.Show("Productos de la factura guardados.", this.Text);
            else
                MessageBox.Show("No se pudieron guardar los productos de la factura.", this.Text);
        }

        private void btnEliminarTodos_Click(object sender, EventArgs e)
        {
            // Stored lines are deleted first. The grid is cleared only on success, and a failure
            // returns with no message.
            if (oProductosFactura.EliminarTodosProductosFactura() != 0) return;
            dgvProductos.Rows.Clear();
            MessageBox.Show("Se eliminaron los productos de la factura.", this.Text);
        }
    }
}
