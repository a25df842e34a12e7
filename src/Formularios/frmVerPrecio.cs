/*
 * Looks up a product from a typed or scanned code and shows its description, sale price and stock.
 * The same trimmed text is tried as barcode and as internal code, and a failed lookup shows a
 * not-found message with blank price and stock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Modulos;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Price checker: Enter in the code box looks the product up by barcode or internal code.
    /// </summary>
    public partial class frmVerPrecio : Form
    {
        Productos oProductos = new Productos();

        public frmVerPrecio()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmVerPrecio_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmVerPrecio_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Escape close the form even while the code box has focus.
            if (e.KeyData == Keys.Escape) Close();
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData carries modifiers, so only a bare Enter searches.
            if (e.KeyData != Keys.Enter || txtCodigo.Text.Trim().Length == 0) return;
            oProductos.codigoBarra = txtCodigo.Text.Trim();
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            if (oProductos.BuscarProductoVenta() == 0)
            {
                lblDescripcion.Text = oProductos.descripcion;
                lblPrecio.Text = "$ " + oProductos.precioVenta.ToString("N");
                lblExistencia.Text = "Existencia: " + oProductos.existencia.ToString("N");
            }
            else
            {
                lblDescripcion.Text = "Producto no encontrado";
                lblPrecio.Text = "";
                lblExistencia.Text = "";
            }
            // Selecting the text lets the next code replace it.
            txtCodigo.SelectAll();
        }
    }
}
