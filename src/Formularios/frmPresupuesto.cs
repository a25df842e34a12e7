/*
 * Builds customer quotes in a Windows Forms screen. A phone number loads the client, typed or
 * scanned codes add rows to the productos grid, and the totals add 16% VAT to the sum of the line
 * amounts. Grabar asks the Presupuesto object for a folio while txtTicket still shows "0", then
 * sends one multi-row insert built from the rows not yet stored. A stored quote can be reloaded by
 * number, printed on the configured quote printer or exported to PDF, in pages of 16 rows, with
 * the report layout chosen by branch. txtTicket, the estatus field and hidden grid column 7
 * together decide which buttons are enabled and what a save sends.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;

using SelbeFen.Clases;
using CrystalDecisions.Shared;
using SelbeFen.Modulos;
using SelbeFen.Formularios;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;


namespace SelbeFen.Formularios
{
    /// <summary>
    /// Quote form. It registers itself as Opener of the product catalogue and client windows it
    /// opens, and receives codes and phone numbers through its two public establecer methods.
    /// </summary>
    public class frmPresupuesto : Form, IReceptorBusqueda
    {
        /// <summary>
        /// One instance serves every database operation of the form, so its properties carry values
        /// between calls. For example, flete loaded by buscarTelefono or buscarPresupuesto is read
        /// again by calcularTotales, and idPresupuesto set by ObtenerFolio is read by grabar.
        /// </summary>
        private Clases.Presupuesto oPresupuesto = new Clases.Presupuesto();
        private Clases.Venta oVenta = new Clases.Venta();
        /// <summary>
        /// Reused for every product lookup. buscarProducto overwrites codigoBarra and codigoInterno
        /// with the same input before each search.
        /// </summary>
        private Clases.Productos oProductos = new Clases.Productos();

        /// <summary>
        /// Client window last created by obtenerClientes. Later calls look for an open window among
        /// OwnedForms instead of reading this field.
        /// </summary>
        private frmClientes clientes;
        /// <summary>
        /// Catalogue window last created by buscarProductos. It is found again through OwnedForms,
        /// like the client window.
        /// </summary>
        private frmProductos catalogoProductos;
        /// <summary>
        /// Delivery-note report, created anew on each call to imprimirRemision.
        /// </summary>
        private reporteRemision impresion;

        /// <summary>
        /// Index of the next grid row to put on a report page. nuevaImpresion resets it to 0 and
        /// each page method advances it, so page 2 starts where page 1 stopped.
        /// </summary>
        private int iProductos;
        /// <summary>
        /// Print state of the loaded quote. buscarPresupuesto loads it from the "impreso" column,
        /// limpiar sets 0 and cambiarEstatus sets 1. button6_Click refuses to print at 2 and asks
        /// before a reprint at 1.
        /// </summary>
        private int estatus = 0;
        /// <summary>
        /// 1-based number of the page being built. A page takes rows up to index cuantasImpresiones
        /// * 16 (15 in imprimirRemision).
        /// </summary>
        private int cuantasImpresiones;
        /// <summary>
        /// Page count computed by nuevaImpresion. The PDF methods use it to name files and to
        /// detect the last page.
        /// </summary>
        private int hojas;

        /// <summary>
        /// VAT-inclusive total, re-parsed by calcularTotales from the rounded txtTotal text.
        /// </summary>
        private double totalVenta = 0;

        /// <summary>
        /// Client cellphone taken from the client lookup or the stored quote. It reaches the
        /// reports as a formula field or a data column.
        /// </summary>
        private string formulaCelular = "";

        /// <summary>
        /// Set only when an unknown phone number is to be registered. obtenerClientes hands it to a
        /// newly created client window and then resets it.
        /// </summary>
        private bool esRegistro = false;

        /// <summary>
        /// Report for every branch except 6. A new one is created per page and disposed and nulled
        /// once that page is printed or exported.
        /// </summary>
        private reporteCotizacionSaltillo impresionCotizacion = null;
        /// <summary>
        /// Report used when Globales.Sucursal is 6, with the same per-page lifetime as
        /// impresionCotizacion.
        /// </summary>
        private reporteCotizacion impresionCotizacionMTY = null;

        /// <summary>
        /// Folder of the exported quotes: C:\CotizacionesZendeBex on Windows. Mono maps no drive letters, so
        /// there the same folder lives in the user's home.
        /// </summary>
        private static readonly string carpetaPdf = Path.DirectorySeparatorChar == '\\' ? "C:\\CotizacionesZendeBex"
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CotizacionesZendeBex");

        /// <summary>
        /// Opens the folder in the file browser; where the system has none to start, the quote is still saved.
        /// </summary>
        private static void abrirCarpetaPdf()
        {
            try { System.Diagnostics.Process.Start(carpetaPdf); }
            catch (System.ComponentModel.Win32Exception) { }
        }

        /// <summary>
        /// InitializeComponent must run first, because the colour list refers to controls it
        /// creates.
        /// </summary>
        public frmPresupuesto()
        {
            InitializeComponent();
            // Only the form itself, these buttons and txtTicket get the PANEL_TICKETS colour; the
            // other controls keep their designer colours.
            List<Control> elementosPanel = new List<Control>() { this, button2, button3, button4, button6, btnPdf, button7, button1, txtTicket };
            Globales.cambiarColor(elementosPanel, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Acts as if the code had been typed. The text goes into txtCodigo and focus moves there
        /// before SendKeys, because the Enter keystroke goes to the focused control and so triggers
        /// txtCodigo_KeyDown and buscarProducto. Blank input is ignored.
        /// </summary>
        public void establecerCodigoBuscado(string codigoBarra)
        {
            if (codigoBarra.Trim().Length == 0) return;

            txtCodigo.Text = codigoBarra;
            txtCodigo.Focus();
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Same pattern for the phone box: the number is placed in txtNumero, focused and confirmed
        /// with Enter, so buscarTelefono runs. Blank input is ignored.
        /// </summary>
        public void establecerNumeroBuscado(string numeroTelefonico)
        {
            if (numeroTelefonico.Trim().Length == 0) return;
            
            txtNumero.Text = numeroTelefonico;
            txtNumero.Focus();
            SendKeys.Send("{ENTER}");
        }

        /// <summary>
        /// Fixes the window size, lists the printers and shows today's date in the current
        /// culture's short format.
        /// </summary>
        private void frmPresupuesto_Load(object sender, EventArgs e)
        {
            Size = new Size(967, 693);
            cargarImpresoras();

            // Only role 0 may edit unit prices: column 3 is read-only in the designer, and this
            // unlocks it.
            if (Modulos.Globales.RolUsuario == 0) productos.Columns[3].ReadOnly = false;
            txtFecha.Text = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Fills the hidden printer combo with the installed printers. When a remision printer is
        /// configured, that name is selected. The print methods read printer names from
        /// Globales.listaImpresoras, not from this combo.
        /// </summary>
        private void cargarImpresoras()
        {
            foreach (string nombreImpresora in PrinterSettings.InstalledPrinters) cboImpresoras.Items.Add(nombreImpresora);
            if(cboImpresoras.Items.Count > 0 && Globales.listaImpresoras.ContainsKey("impresoraRemision")) cboImpresoras.Text = Globales.listaImpresoras["impresoraRemision"];

        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts work whichever control has focus: Escape closes, F7
        /// opens clients and F9 opens the product catalogue.
        /// </summary>
        private void frmPresupuesto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
            if (e.KeyData == Keys.F7) obtenerClientes();
            if (e.KeyData == Keys.F9) buscarProductos();
        }

        /// <summary>
        /// Opens at most one product catalogue per quote form. An already owned catalogue is shown
        /// and focused; otherwise a new one is created and shown with this form as owner, so the
        /// OwnedForms search finds it next time.
        /// </summary>
        private void buscarProductos()
        {
            Cursor.Current = Cursors.WaitCursor;
            frmProductos prod = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmProductos)
                {
                    prod = (frmProductos)item;
                    break;
                }
            }

            if (prod != null)
            {
                prod.Show();
                prod.Focus();
            }
            else
            {
                catalogoProductos = new frmProductos();
                catalogoProductos.Opener = this;
                // The catalogue's exit button is shown only while code entry is enabled, that is,
                // after a client has been loaded.
                catalogoProductos.cmdSalir.Visible = txtCodigo.Enabled;
                catalogoProductos.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enter in the phone box starts the client lookup.
        /// </summary>
        private void txtNumero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) buscarTelefono();
        }

        /// <summary>
        /// Looks up the client by the trimmed phone number. A found, enabled client fills the
        /// header fields and moves input to code entry. A found client with estatus 2 only gets a
        /// message. An unknown number can be registered through the client window.
        /// </summary>
        private void buscarTelefono()
        {
            oPresupuesto.telefono = txtNumero.Text.Trim();

            // InformacionCliente returns 0 when the phone was found, and the client data is then
            // in oPresupuesto's properties.
            if (oPresupuesto.InformacionCliente() == 0)
            {
                if (oPresupuesto.estatus == 2)
                {
                    MessageBox.Show("El cliente seleccionado se encuentra Deshabilitado", this.Text);
                }
                else
                {
                    productos.ReadOnly = false;
                    txtCliente.Text = oPresupuesto.cliente;
                    txtRecibe.Text = oPresupuesto.recibe;
                    txtDirección.Text = oPresupuesto.direccionEntrega;
                    txtReferencias.Text = oPresupuesto.referencias;
                    // The same flete stays in oPresupuesto.flete, which calcularTotales reads
                    // whenever it decides to show freight.
                    txtFlete.Text = oPresupuesto.flete.ToString("N");
                    formulaCelular = oPresupuesto.celular;

                    txtEmail.Text = oPresupuesto.email;
                    txtCP.Text = oPresupuesto.cp;
                    txtRfc.Text = oPresupuesto.rfcCliente;

                    // After a client is loaded the phone box is locked and code entry opened;
                    // limpiar undoes both.
                    txtNumero.Enabled = false;
                    txtCodigo.Enabled = true;

                    // Freight threshold: calcularTotales shows freight only while this value
                    // exceeds the pre-VAT subtotal.
                    lblParametro.Text = oPresupuesto.parametro.ToString("N");

                    txtCodigo.Enabled = true;
                    txtCodigo.Text = "";
                    txtCodigo.Focus();
                }
            }
            else
            {
                // On No nothing changes. On Yes the number goes to Globales.numeroTelefonico and
                // the client window opens in registration mode.
                if (MessageBox.Show("El número teléfonico especificado no se encontró.\n¿Desea Registrarlo?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
                Globales.numeroTelefonico = txtNumero.Text;
                esRegistro = true;
                obtenerClientes();
            } 
        }

        /// <summary>
        /// Shows the client window, reusing an open one. esRegistro reaches only a newly created
        /// window, which also gets permiteRegreso. When an existing window is reused, the flag
        /// keeps its value.
        /// </summary>
        private void obtenerClientes()
        {
            Cursor.Current = Cursors.WaitCursor;
            frmClientes clien = null;

            foreach(Form item in this.OwnedForms)
            {
                if(item is frmClientes)
                {
                    clien = (frmClientes)item;
                    break;
                }
            }

            if(clien != null)
            {
                clien.Show();
                clien.Focus();
            }else
            {
                clientes = new frmClientes();
                clientes.Opener = this;
                clientes.permiteRegreso = true;
                clientes.esRegistro = esRegistro;
                clientes.Show(this);
                esRegistro = false;
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// "Nueva" button: resets the form for a new quote.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            limpiar();
        }

        /// <summary>
        /// Returns the form to the new-quote state. txtTicket becomes "0" (no folio) and estatus 0,
        /// the grid and totals are emptied, print, PDF and zero buttons are disabled, saving is
        /// enabled, and code entry waits for a client while the phone box gets focus.
        /// </summary>
        private void limpiar()
        {
            txtRfc.Text = "";
            txtEmail.Text = "";
            txtCP.Text = "";
            button1.Enabled = false;
            txtEntrega.Text = "";
            txtAtendio.Enabled = true;
            estatus = 0;
            lblParametro.Text = "0.00";

            // Reopens the quantity column, which cancelarPresupuesto and buscarPresupuesto lock
            // for cancelled quotes.
            productos.Columns[1].ReadOnly = false;

            button6.Enabled = false;
            btnPdf.Enabled = false;
            button8.Enabled = false;

            button3.Enabled = true;
            totalVenta = 0;

            productos.Rows.Clear();
            txtNumero.Text = "";
            txtCliente.Text = "";
            txtAtendio.Text = "";
            txtRecibe.Text = "";
            txtDirección.Text = "";
            txtReferencias.Text = "";
            txtFecha.Text = DateTime.Now.ToShortDateString();
            txtCodigo.Enabled = false;
            // grabar reads "0" as "no folio yet" and goes through guardarPresupuesto.
            txtTicket.Text = "0";

            txtSubtotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtTotal.Text = "0.00";
            txtFlete.Text = "0.00";

            txtNumero.Enabled = true;
            txtNumero.Focus();

            cuantosProductos.Text = "0";
        }

        /// <summary>
        /// Enter in the code box searches the trimmed text.
        /// </summary>
        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) buscarProducto(txtCodigo.Text.Trim());
        }

        /// <summary>
        /// Adds one grid row for the product found. The row holds the internal code (barcode in its
        /// Tag), quantity 1, the description, and the pre-VAT unit price and amount. It also holds
        /// the VAT-inclusive price in column 5's Tag, the product id, and "-1" in column 7 for a
        /// row not yet stored. Any exception ends the method without a message.
        /// </summary>
        private void buscarProducto(string codigoBarra)
        {
            try
            {
                oProductos.codigoBarra = codigoBarra;
                oProductos.codigoInterno = codigoBarra;

                // BuscarProductoVenta returns 0 when a product matched; its data is then in
                // oProductos.
                if (oProductos.BuscarProductoVenta() == 0)
                {
                    // This is only a warning; the row is added even with no stock.
                    if (oProductos.existencia <= 0) MessageBox.Show("No hay existencia en Inventario", this.Text);

                    // On a quote that already has a folio, the new row is not stored yet, so
                    // printing, PDF and zeroing are disabled until grabar succeeds again.
                    if (int.Parse(txtTicket.Text) > 0)
                    {
                        button6.Enabled = false;
                        btnPdf.Enabled = false;
                        button8.Enabled = false;
                    }

                    productos.Rows.Add();
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Value = oProductos.codigoInterno;
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = oProductos.codigoBarra;
                    productos.Rows[productos.Rows.Count - 1].Cells[1].Value = "1";
                    productos.Rows[productos.Rows.Count - 1].Cells[2].Value = oProductos.descripcion;
                    // The catalogue price includes 16% VAT, so the grid shows it divided by 1.16.
                    // For example, a precioVenta of 116 shows as 100.00.
                    productos.Rows[productos.Rows.Count - 1].Cells[3].Value = (oProductos.precioVenta / 1.16).ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[4].Value = "0";
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Value = (oProductos.precioVenta/1.16).ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Tag = oProductos.precioVenta;//PrecioVenta
                    productos.Rows[productos.Rows.Count - 1].Cells[6].Value = oProductos.idProducto.ToString();
                    // "-1" marks the row as pending: obtenerCadena includes it in the next insert,
                    // and CellEndEdit does not update it in the database.
                    productos.Rows[productos.Rows.Count - 1].Cells[7].Value = "-1";
                    calcularTotales();
                    // Puts the cursor in the new row's quantity cell in edit mode, ready to type
                    // the quantity.
                    productos.CurrentCell = productos.Rows[productos.Rows.Count - 1].Cells[1];
                    productos.BeginEdit(true);
                }
                else
                {
                    MessageBox.Show("El producto no se Encontró.", this.Text);
                    txtCodigo.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs before the edited value is committed, so it reads the new text from FormattedValue
        /// and the other factor from the grid. A quantity edit sets amount = unit price × quantity,
        /// and a price edit sets amount = quantity × price. For example, quantity 3 at 100.00 gives
        /// 300.00. Non-numeric text cancels validation, so the cell stays in edit mode.
        /// </summary>
        private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double cantidad = 0;
            double precio = 0;

            if(e.ColumnIndex == 1)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out cantidad))
                {
                    // double.Parse accepts the group separators that "N" formatting inserts, so a
                    // price shown as "1,250.00" still parses under a culture that uses commas for
                    // grouping.
                    productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString()) * cantidad).ToString("N");
                    // Totals are recalculated here, before the value is committed; they add column
                    // 5, which is already updated.
                    calcularTotales();
                }
                else
                {
                    e.Cancel = true;
                }
            }

            if(e.ColumnIndex == 3)
            {
                if(double.TryParse(e.FormattedValue.ToString(), out precio))
                {
                    productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[1].Value.ToString()) * precio).ToString("N");
                    calcularTotales();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Sums column 5 (pre-VAT amounts) into the subtotal, takes 16% of it as VAT and shows
        /// subtotal × 1.16 as the total. For example, rows of 100.00 and 50.00 give 150.00, 24.00
        /// and 174.00. Freight is shown separately and is not added to txtTotal. Every row needs a
        /// parsable amount in column 5.
        /// </summary>
        private void calcularTotales()
        {
            double sumaTotales = 0;
            double parametro = 0;

            foreach (DataGridViewRow item in productos.Rows)
            {
                sumaTotales += double.Parse(item.Cells[5].Value.ToString());
            }

            txtSubtotal.Text = sumaTotales.ToString("N");
            txtIva.Text = ((sumaTotales*1.16)-sumaTotales).ToString("N");
            txtTotal.Text = (sumaTotales * 1.16).ToString("N");

            // totalVenta is re-read from the rounded text, so it holds the two-decimal figure the
            // user sees.
            totalVenta = double.Parse(txtTotal.Text.Trim());
            // Also refreshes the product counter label with the grid's row count.
            cuantosProductos.Text = productos.Rows.Count.ToString();

            // Freight applies only below the threshold. With lblParametro 500.00 and a subtotal of
            // 150.00, oPresupuesto.flete is shown; at a subtotal of 500.00 or more, freight shows
            // 0.00.
            if (double.Parse(lblParametro.Text) > sumaTotales) txtFlete.Text = oPresupuesto.flete.ToString("N");
            else txtFlete.Text = "0.00";
        }

        /// <summary>
        /// A click on the code or quantity column of a data row selects that cell and starts
        /// editing; header clicks (row -1) are ignored.
        /// </summary>
        private void productos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                productos.BeginEdit(false);
            }
        }

        /// <summary>
        /// After an edit on a row already stored (column 7 "1") of a quote with a folio, the change
        /// is written straight to the database. A quantity change calls ModificarRegistro and a
        /// price change calls ModificarRegistroPrecio, each with the current txtTotal as monto. Any
        /// exception is caught, and focus always returns to the code box.
        /// </summary>
        private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1 && productos.Rows[e.RowIndex].Cells[7].Value.ToString() == "1")
                {
                    if (int.Parse(txtTicket.Text) > 0)
                    {
                        oPresupuesto.idPresupuesto = int.Parse(txtTicket.Text);
                        oPresupuesto.idSucursal = Globales.Sucursal;
                        // The row's product id from column 6 is passed in oPresupuesto.idCliente.
                        oPresupuesto.idCliente = int.Parse(productos.Rows[e.RowIndex].Cells[6].Value.ToString());
                        oPresupuesto.cantidad = double.Parse(productos.Rows[e.RowIndex].Cells[1].Value.ToString());
                        // txtTotal already includes this edit, because CellValidating recalculated
                        // the totals before the edit ended.
                        oPresupuesto.monto = double.Parse(txtTotal.Text);
                        oPresupuesto.ModificarRegistro();
                    }
                }

                if (e.ColumnIndex == 3 && productos.Rows[e.RowIndex].Cells[7].Value.ToString() == "1")
                {
                    if (int.Parse(txtTicket.Text) > 0)
                    {
                        oPresupuesto.idPresupuesto = int.Parse(txtTicket.Text);
                        oPresupuesto.idSucursal = Globales.Sucursal;
                        oPresupuesto.idCliente = int.Parse(productos.Rows[e.RowIndex].Cells[6].Value.ToString());
                        oPresupuesto.cantidad = double.Parse(productos.Rows[e.RowIndex].Cells[1].Value.ToString());
                        oPresupuesto.monto = double.Parse(txtTotal.Text);
                        oPresupuesto.precio = double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString());
                        oPresupuesto.ModificarRegistroPrecio();
                    }

                    // Reformats the edited price, so "120" entered by hand is shown as "120.00".
                    productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = double.Parse(productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()).ToString("N");
                }
            }
            catch { }

            // Clears the code box and focuses it again, so the next scan goes to the code search.
            txtCodigo.Text = "";
            txtCodigo.Focus();
        }

        private void actualizarRegistro()
        {
        }

        /// <summary>
        /// "Grabar" button: saves with a wait cursor.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            grabar();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Checks, in this order, that there are rows, that Entrega is filled and that Atendido is
        /// filled, and focuses the first field that fails. A quote without a folio is stored whole
        /// by guardarPresupuesto. A quote with a folio sends only its pending rows, or reports that
        /// there is nothing to save.
        /// </summary>
        private void grabar()
        {
            if (productos.Rows.Count == 0)
            {
                MessageBox.Show("No hay productos para realizar el Presupuesto", this.Text);
                txtCodigo.Focus();
            }
            else if (txtEntrega.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar la entrega.", this.Text);
                txtEntrega.Focus();
            }
            else if (txtAtendio.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar quien atendió.", this.Text);
                txtAtendio.Focus();
            }
            else
            {
                // "0" in txtTicket means the quote has no number yet, so guardarPresupuesto requests a
                // folio first.
                if (txtTicket.Text == "0") 
                {
                    guardarPresupuesto();
                    return;
                }

                // txtTicket is set from oPresupuesto.idPresupuesto before obtenerCadena, which
                // reads the folio from txtTicket.Text.
                txtTicket.Text = oPresupuesto.idPresupuesto.ToString();
                string cadena = obtenerCadena(oPresupuesto.idPresupuesto.ToString());
                oPresupuesto.cadenaInsert = cadena;
                
                // This is the exact prefix obtenerCadena starts with, so equality means no pending
                // rows were found. The two strings must stay identical.
                if(cadena == "insert into productospresupuesto values")
                {
                    MessageBox.Show("No se detectaron cambios para guardar", this.Text);
                }else if (oPresupuesto.GuardarPresupuesto() == 0)
                {
                    // After a successful save every row is marked stored, so the next
                    // obtenerCadena skips them.
                    foreach (DataGridViewRow fila in productos.Rows) fila.Cells[7].Value = "1";
                    txtTicket.Text = oPresupuesto.idPresupuesto.ToString();
                    txtCodigo.Enabled = false;
                    button3.Enabled = false;
                    button6.Enabled = true;
                    btnPdf.Enabled = true;
                    button8.Enabled = true;
                    MessageBox.Show("Presupuesto guardado correctamente.", this.Text);
                }
            }
        }

        /// <summary>
        /// First save of a quote. The header values are copied into oPresupuesto, a folio is
        /// requested, and then the header and all rows are stored. idPresupuesto starts at 0 here,
        /// because grabar calls this method only while txtTicket is "0".
        /// </summary>
        private void guardarPresupuesto()
        {
            oPresupuesto.codigoBarra = "";
            oPresupuesto.idPresupuesto = int.Parse(txtTicket.Text);
            oPresupuesto.idSucursal = Globales.Sucursal;
            oPresupuesto.monto = double.Parse(txtTotal.Text);
            oPresupuesto.descuento = 0;
            oPresupuesto.idUsuario = Globales.Usuario;
            oPresupuesto.cantidad = 0;
            oPresupuesto.flete = double.Parse(txtFlete.Text);
            oPresupuesto.descuento = double.Parse(txtFlete.Text);
            oPresupuesto.nombreUsuario = txtAtendio.Text.Trim();
            oPresupuesto.direccionEntrega = txtDirección.Text.Trim();
            oPresupuesto.referencias = txtReferencias.Text.Trim();
            oPresupuesto.recibe = txtRecibe.Text.Trim();
            oPresupuesto.entrega = txtEntrega.Text.Trim();

            // A positive return means a folio was assigned; it is then read from
            // oPresupuesto.idPresupuesto.
            if (oPresupuesto.ObtenerFolio() > 0)
            {
                // txtTicket must show the new folio before obtenerCadena runs, because each
                // inserted tuple takes its first value from txtTicket.Text.
                txtTicket.Text = oPresupuesto.idPresupuesto.ToString();
                string cadena = obtenerCadena(oPresupuesto.idPresupuesto.ToString());
                oPresupuesto.cadenaInsert = cadena;

                // GuardarPresupuesto returns 0 on success and receives the row insert through
                // cadenaInsert.
                if (oPresupuesto.GuardarPresupuesto() == 0)
                {
                    foreach (DataGridViewRow fila in productos.Rows) fila.Cells[7].Value = "1";
                    txtTicket.Text = oPresupuesto.idPresupuesto.ToString();
                    txtCodigo.Enabled = false;
                    button3.Enabled = false;
                    button6.Enabled = true;
                    btnPdf.Enabled = true;
                    button8.Enabled = true;

                    // A newly saved quote becomes read-only in the grid; code entry and saving are
                    // switched off as well.
                    productos.ReadOnly = true;

                    txtCodigo.Enabled = false;
                    button3.Enabled = false;
                    MessageBox.Show("Presupuesto guardado correctamente.", this.Text);
                }

            }
        }

        /// <summary>
        /// Builds a single SQL insert of the pending rows (column 7 not "1"). Each tuple holds the
        /// folio from txtTicket, the product id, the unit price, the quantity and the branch, for
        /// example "(12,5,100,2,1)". The countdown runs over every grid row, so the tuple for the
        /// last grid row ends with ";" and the others with ",". When no row is pending, only the
        /// prefix is returned.
        /// </summary>
        private string obtenerCadena(String idPresupuesto)
        {
            string cadena = "insert into productospresupuesto values";
            int cuantosProductos = productos.Rows.Count;

            foreach (DataGridViewRow item in productos.Rows)
            {
                // Rows already stored are skipped but still counted, which keeps the countdown
                // aligned with the grid position.
                if (item.Cells[7].Value.ToString() == "1")
                {
                    cuantosProductos -=1;
                    continue;//productos ya ingresados
                }else
                {
                    cuantosProductos -=1;
                    if (cuantosProductos == 0)
                    {
                        cadena += "(" + this.txtTicket.Text + "," + item.Cells[6].Value.ToString() + "," + double.Parse(item.Cells[3].Value.ToString()).ToString() + "," + double.Parse(item.Cells[1].Value.ToString()).ToString() + "," +
                                Globales.Sucursal.ToString() + ");"
                                ;
                    }
                    else
                    {
                        cadena += "(" + this.txtTicket.Text + "," + item.Cells[6].Value.ToString() + "," + double.Parse(item.Cells[3].Value.ToString()).ToString() + "," + double.Parse(item.Cells[1].Value.ToString()).ToString() + "," +
                                Globales.Sucursal.ToString() + "),"
                                ;
                    }
                }
            }

            return cadena;
        }

        /// <summary>
        /// "Buscar" button: loads the quote whose number is in txtBuscarTicket.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            buscarPresupuesto();
        }

        /// <summary>
        /// Prints the quote on paper. A cancelled quote (estatus 2) is refused and a printed one
        /// (estatus 1) needs confirmation. The "Imprimiendo..." label is visible while
        /// nuevaImpresion runs.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (estatus == 2)
            {
                MessageBox.Show("No se puede imprimir un presupuesto cancelado.", this.Text);
                return;
            }

            // Both conditions must hold, so an empty grid with a folio, or rows without a folio,
            // pass this check.
            if (productos.Rows.Count == 0 && int.Parse(txtTicket.Text) == 0)
            {
                MessageBox.Show("No hay registros para imprimir o no se ha guardado el presupuesto.", this.Text);
                return;
            }

            if(estatus == 1)
            {
                if (MessageBox.Show("El presupuesto ya ha sido impreso. ¿Desea reimprimirlo?.", this.Text,MessageBoxButtons.YesNo) == DialogResult.No) return;
            }

            imprimiendo.Visible = true;
            // Option 0 sends each page to the printer; btnPdf uses 1 for PDF export.
            nuevaImpresion(0);
            imprimiendo.Visible = false;
        }

        /// <summary>
        /// Builds and prints one delivery-note page from the rows between iProductos and
        /// cuantasImpresiones * 15, on the printer configured as "impresoraRemision". Each data row
        /// repeats the header values and the page total. Quantities of 0.5 or 0.6 print as "1/2".
        /// </summary>
        private void imprimirRemision()
        {
            impresion = new reporteRemision();

            DataSet nDataSet = new DataSet();
            DataTable dt = new DataTable();

            dt.Columns.Add("hoja", typeof(string));
            dt.Columns.Add("telefonoCliente", typeof(string));
            dt.Columns.Add("nombreCliente", typeof(string));
            dt.Columns.Add("atendido", typeof(string));
            dt.Columns.Add("recibe", typeof(string));
            dt.Columns.Add("direccion", typeof(string));
            dt.Columns.Add("referencias", typeof(string));
            dt.Columns.Add("idPresupuesto", typeof(string));
            dt.Columns.Add("codigoProducto", typeof(string));
            dt.Columns.Add("cantidad", typeof(string));
            dt.Columns.Add("descripcion", typeof(string));
            dt.Columns.Add("precioUnitario", typeof(string));
            dt.Columns.Add("importe", typeof(string));
            dt.Columns.Add("total", typeof(string));
            dt.Columns.Add("fecha", typeof(string));
            dt.Columns.Add("hora", typeof(string));

            // First pass: adds up this page's amounts without moving iProductos, so every row
            // added later can carry the page total.
            int i = iProductos;
            double importeTotal = 0;

            while (i < productos.Rows.Count && i < cuantasImpresiones * 15)
            {
                importeTotal += double.Parse(productos.Rows[i].Cells[5].Value.ToString());
                i++;
            }

            // Second pass: adds the page's rows and advances the shared iProductos for the next
            // page.
            while (iProductos < productos.Rows.Count && iProductos < cuantasImpresiones * 15)
            {
                dt.Rows.Add(new object[] {
                                               txtEntrega.Text.Trim()
                                                ,txtNumero.Text
                                                ,txtCliente.Text
                                                , txtAtendio.Text
                                                , txtRecibe.Text
                                                , txtDirección.Text
                                                , txtReferencias.Text
                                                , int.Parse(txtTicket.Text).ToString("000000")
                                                , productos.Rows[iProductos].Cells[0].Value.ToString()
                                                , double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == .5 
                                                    || double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == .6 ? "1/2" :  productos.Rows[iProductos].Cells[1].Value.ToString()  
                                                , productos.Rows[iProductos].Cells[2].Value.ToString()
                                                , double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N")
                                                , double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N")
                                                , importeTotal.ToString("N")
                                                , DateTime.Now.ToShortDateString()
                                                , DateTime.Now.TimeOfDay.ToString().Substring(0,8) });
                iProductos++;
            }

            // Pads the table to 14 rows with blank lines that still carry the total. For example,
            // 5 data rows start the counter at 6 and add 9 blanks.
            int cuantosRenglones = dt.Rows.Count + 1;

            while (cuantosRenglones <= 14)
            {
                dt.Rows.Add(new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", importeTotal.ToString("N"), "", "" });
                cuantosRenglones++;
            }

            nDataSet.Tables.Add(dt);
            impresion.SetDataSource(nDataSet);

            // A formula field takes a formula, so the cellphone is passed as a single-quoted
            // string literal.
            impresion.DataDefinition.FormulaFields["celular"].Text = "'"+formulaCelular+"'";

            // The printer comes from Globales.listaImpresoras, not from cboImpresoras.
            PrinterSettings settings = new PrinterSettings();
            settings.PrinterName = Modulos.Globales.listaImpresoras["impresoraRemision"];

            PageSettings page2 = new PageSettings(settings);

            page2.Margins.Left = 1;
            page2.Margins.Top = 0;
            page2.Margins.Right = 1;
            page2.Margins.Bottom = 1;

            PageMargins margins = new PageMargins(1, 0, 1, 1);

            impresion.PrintOptions.ApplyPageMargins(margins);
            impresion.PrintToPrinter(settings, page2, false);
        }

        /// <summary>
        /// Marks the quote as printed. estatus becomes 1 only when CambiarEstatus returns 0.
        /// </summary>
        private void cambiarEstatus()
        {
            oPresupuesto.idPresupuesto = int.Parse(txtTicket.Text);
            oPresupuesto.idSucursal = Modulos.Globales.Sucursal;

            if (oPresupuesto.CambiarEstatus() == 0)
            {
                estatus = 1;
            }
        }

        /// <summary>
        /// Splits the grid into pages of 16 rows: hojas is count / 16, rounded up when rows are
        /// left over. 16 rows give 1 page, 17 rows give 2, and an empty grid gives 0 pages and no
        /// report. Branch 6 uses reporteCotizacion and every other branch
        /// reporteCotizacionSaltillo. Option 0 prints and any other value exports PDF.
        /// </summary>
        private void nuevaImpresion(int opcion)
        {
            hojas = productos.Rows.Count / 16;
            int hojasPendientes = productos.Rows.Count % 16;

            if (hojas == 0 && hojasPendientes > 0) hojas++;
            else if (hojas > 0 && hojasPendientes == 0) hojas = hojas;
            else if (hojas > 0 && hojasPendientes > 0) hojas++;

            // The page methods depend on cuantasImpresiones starting at 1 and iProductos at 0, so
            // both are reset before the loop.
            cuantasImpresiones = 1;
            this.iProductos = 0;
            while (cuantasImpresiones <= hojas)
            {
                if (Globales.Sucursal == 6)
                {
                    imprimirCotizacionNueva(opcion);
                }
                else
                {
                    imprimirCotizacionNuevaSaltillo(opcion);
                }

                cuantasImpresiones++;
            }

            // Runs after the loop in both modes, so a PDF export also marks the quote as printed.
            cambiarEstatus();
        }

        /// <summary>
        /// Builds one quote page for the reporteCotizacionSaltillo layout from rows iProductos up
        /// to cuantasImpresiones * 16, then prints it or exports it to PDF. Every data row repeats
        /// the client and company header, so the report can show them from any row.
        /// </summary>
        private void imprimirCotizacionNuevaSaltillo(int opcion)
        {
            impresionCotizacion = new reporteCotizacionSaltillo();

            DataSet nDataSet = new DataSet();
            DataTable dt = new DataTable();

            dt.Columns.Add("hoja", typeof(string));
            dt.Columns.Add("telefonoCliente", typeof(string));
            dt.Columns.Add("nombreCliente", typeof(string));
            dt.Columns.Add("atendido", typeof(string));
            dt.Columns.Add("recibe", typeof(string));
            dt.Columns.Add("direccion", typeof(string));
            dt.Columns.Add("referencias", typeof(string));
            dt.Columns.Add("idPedido", typeof(string));
            dt.Columns.Add("codigoProducto", typeof(string));
            dt.Columns.Add("cantidad", typeof(string));
            dt.Columns.Add("descripcion", typeof(string));
            dt.Columns.Add("precioUnitario", typeof(string));
            dt.Columns.Add("importe", typeof(string));
            dt.Columns.Add("total", typeof(string));
            dt.Columns.Add("fecha", typeof(string));
            dt.Columns.Add("hora", typeof(string));
            dt.Columns.Add("rfc", typeof(string));
            dt.Columns.Add("celular", typeof(string));
            dt.Columns.Add("entreCalles", typeof(string));
            dt.Columns.Add("tituloEmpresa", typeof(string));
            dt.Columns.Add("subTituloEmpresa", typeof(string));
            dt.Columns.Add("direccionEmpresa", typeof(string));
            dt.Columns.Add("municipioEmpresa", typeof(string));
            dt.Columns.Add("rfcEmpresa", typeof(string));
            dt.Columns.Add("esFrente", typeof(string));
            dt.Columns.Add("folioNuevo", typeof(string));
            dt.Columns.Add("correoElectronico", typeof(string));
            dt.Columns.Add("codigoPostal", typeof(string));
            dt.Columns.Add("campo1", typeof(string));
            dt.Columns.Add("campo2", typeof(string));
            dt.Columns.Add("campo3", typeof(string));
            dt.Columns.Add("campo4", typeof(string));
            dt.Columns.Add("campo5", typeof(string));

            // First pass: sums this page's pre-VAT amounts without moving iProductos.
            int i = iProductos;
            double importeTotal = 0;
            double importeIva = 0;
            double subTotal = 0;

            while (i < productos.Rows.Count && i < cuantasImpresiones * 16)
            {
                importeTotal += double.Parse(productos.Rows[i].Cells[5].Value.ToString());
                i++;
            }

            // VAT is 16% of the page sum and subTotal is the VAT-inclusive amount. For example, a
            // page sum of 1,000.00 gives 160.00 VAT and 1,160.00.
            importeIva = importeTotal * 1.16 - importeTotal;
            subTotal = importeTotal + importeIva;

            // Second pass: adds the page's rows and advances the shared iProductos for the next
            // page.
            while (iProductos < productos.Rows.Count && iProductos < cuantasImpresiones * 16)
            {
                // The values follow the column order above. The rfc, entreCalles, esFrente,
                // folioNuevo and codigoPostal columns get empty text, correoElectronico gets the
                // email and campo1 gets "PZ". Quantities of 0.5 or 0.6 print as "1/2". The time is
                // txtFecha.Tag when set, otherwise the first 8 characters of the current TimeOfDay
                // (hh:mm:ss).
                dt.Rows.Add(new object[] {
                                                ""
                                                ,txtNumero.Text
                                                , txtCliente.Text
                                                , txtAtendio.Text
                                                , txtRecibe.Text
                                                , txtDirección.Text
                                                , txtReferencias.Text
                                                , int.Parse(txtTicket.Text).ToString("000000")
                                                , productos.Rows[iProductos].Cells[0].Value.ToString()
                                                , double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == .5 
                                                || double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == .6 ?
                                                "1/2" : 
                                                productos.Rows[iProductos].Cells[1].Value.ToString()                                                    
                                                , productos.Rows[iProductos].Cells[2].Value.ToString()
                                                , double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N")
                                                , double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N")
                                                , subTotal.ToString("N")
                                                , txtFecha.Text
                                                , txtFecha.Tag != null ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0,8)
                                                , ""
                                                , formulaCelular
                                                , ""
                                                , Globales.listaMensajesConfiguracion["tituloEmpresa"]
                                                , Globales.listaMensajesConfiguracion["subTituloEmpresa"]
                                                , Globales.listaMensajesConfiguracion["direccion"]
                                                , Globales.listaMensajesConfiguracion["municipio"]
                                                , Globales.listaMensajesConfiguracion["rfc"]
                                                , ""
                                                , ""
                                                ,txtEmail.Text.Trim()
                                                ,""
                                                ,"PZ"
                                                ,""
                                                ,""
                                                ,""
                                                ,""
                                            });
                iProductos++;
            }

            // Pads every page to 16 rows. For example, 5 data rows start the counter at 6 and add
            // 11 blank rows carrying the total; a full page adds none. The blank rows supply 16
            // values, and the remaining columns take their defaults.
            int cuantosRenglones = dt.Rows.Count + 1;

            while (cuantosRenglones <= 16)
            {
                dt.Rows.Add(new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", subTotal.ToString("N"), "", "" });
                cuantosRenglones++;
            }

            nDataSet.Tables.Add(dt);
            impresionCotizacion.SetDataSource(nDataSet);

            // The formula fields receive string literals, hence the single quotes. The report's
            // subTotal field gets the pre-VAT sum, while the "total" column and importeConLetra
            // get the VAT-inclusive amount, importeConLetra to the two decimals the sheet prints.
            impresionCotizacion.DataDefinition.FormulaFields["subTotal"].Text = "'" + importeTotal.ToString("N") + "'";
            impresionCotizacion.DataDefinition.FormulaFields["iva"].Text = "'" + importeIva.ToString("N") + "'";
            impresionCotizacion.DataDefinition.FormulaFields["importeConLetra"].Text = "'" + Globales.Convertir(subTotal.ToString("F2"), true) + "'";

            // Option 0 prints on the printer configured as "impresoraPresupuesto"; any other value
            // exports the page to carpetaPdf.
            if (opcion == 0)
            {

                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = Modulos.Globales.listaImpresoras["impresoraPresupuesto"];

                PageSettings page2 = new PageSettings(settings);

                page2.Margins.Left = 1;
                page2.Margins.Top = 0;
                page2.Margins.Right = 1;
                page2.Margins.Bottom = 1;

                // Margins are applied twice: in PageSettings for the printer and as PageMargins on
                // the report itself.
                PageMargins margins = new PageMargins(1, 0, 1, 1);

                impresionCotizacion.PrintOptions.ApplyPageMargins(margins);
                impresionCotizacion.PrintToPrinter(settings, page2, false);
                // The report is disposed and the field nulled after each page, and the next page
                // creates a new one.
                impresionCotizacion.Dispose();
                impresionCotizacion = null;
            }
            else
            {
                // The export folder is created on first use.
                if (!Directory.Exists(carpetaPdf)) Directory.CreateDirectory(carpetaPdf);

                // A single-page quote is saved as "Cotizacion" plus the folio, for example
                // Cotizacion42.pdf. A multi-page quote gets a page suffix, for example
                // Cotizacion42_1.pdf and Cotizacion42_2.pdf.
                impresionCotizacion.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine(carpetaPdf, "Cotizacion" + txtTicket.Text + ((hojas == 1) ? "" : "_" + cuantasImpresiones.ToString()) + ".pdf"));
                impresionCotizacion.Dispose();
                impresionCotizacion = null;

                // The confirmation and the folder window come only after the last page, when
                // cuantasImpresiones equals hojas.
                if (hojas == cuantasImpresiones)
                {
                    MessageBox.Show("El pdf con la Cotización " + txtTicket.Text + " se creó correctamente", Text);

                    abrirCarpetaPdf();
                }
            }
        }

        /// <summary>
        /// Same table, paging, padding, formula fields and print or PDF output as
        /// imprimirCotizacionNuevaSaltillo, filled into reporteCotizacion; nuevaImpresion calls it
        /// only for branch 6.
        /// </summary>
        private void imprimirCotizacionNueva(int opcion)
        {
            impresionCotizacionMTY = new reporteCotizacion();

            DataSet nDataSet = new DataSet();
            DataTable dt = new DataTable();

            dt.Columns.Add("hoja", typeof(string));
            dt.Columns.Add("telefonoCliente", typeof(string));
            dt.Columns.Add("nombreCliente", typeof(string));
            dt.Columns.Add("atendido", typeof(string));
            dt.Columns.Add("recibe", typeof(string));
            dt.Columns.Add("direccion", typeof(string));
            dt.Columns.Add("referencias", typeof(string));
            dt.Columns.Add("idPedido", typeof(string));
            dt.Columns.Add("codigoProducto", typeof(string));
            dt.Columns.Add("cantidad", typeof(string));
            dt.Columns.Add("descripcion", typeof(string));
            dt.Columns.Add("precioUnitario", typeof(string));
            dt.Columns.Add("importe", typeof(string));
            dt.Columns.Add("total", typeof(string));
            dt.Columns.Add("fecha", typeof(string));
            dt.Columns.Add("hora", typeof(string));
            dt.Columns.Add("rfc", typeof(string));
            dt.Columns.Add("celular", typeof(string));
            dt.Columns.Add("entreCalles", typeof(string));
            dt.Columns.Add("tituloEmpresa", typeof(string));
            dt.Columns.Add("subTituloEmpresa", typeof(string));
            dt.Columns.Add("direccionEmpresa", typeof(string));
            dt.Columns.Add("municipioEmpresa", typeof(string));
            dt.Columns.Add("rfcEmpresa", typeof(string));
            dt.Columns.Add("esFrente", typeof(string));
            dt.Columns.Add("folioNuevo", typeof(string));
            dt.Columns.Add("correoElectronico", typeof(string));
            dt.Columns.Add("codigoPostal", typeof(string));
            dt.Columns.Add("campo1", typeof(string));
            dt.Columns.Add("campo2", typeof(string));
            dt.Columns.Add("campo3", typeof(string));
            dt.Columns.Add("campo4", typeof(string));
            dt.Columns.Add("campo5", typeof(string));

            int i = iProductos;
            double importeTotal = 0;
            double importeIva = 0;
            double subTotal = 0;

            // Sums this page's pre-VAT amounts before any row is added, without moving iProductos.
            while (i < productos.Rows.Count && i < cuantasImpresiones * 16)
            {
                importeTotal += double.Parse(productos.Rows[i].Cells[5].Value.ToString());
                i++;
            }

            importeIva = importeTotal * 1.16 - importeTotal;
            subTotal = importeTotal + importeIva;

            // Adds this page's rows and advances iProductos for the next page.
            while (iProductos < productos.Rows.Count && iProductos < cuantasImpresiones * 16)
            {
                dt.Rows.Add(new object[] {
                                                ""
                                                ,txtNumero.Text
                                                , txtCliente.Text
                                                , txtAtendio.Text
                                                , txtRecibe.Text
                                                , txtDirección.Text
                                                , txtReferencias.Text
                                                , int.Parse(txtTicket.Text).ToString("000000")
                                                , productos.Rows[iProductos].Cells[0].Value.ToString()
                                                , double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == .5 || double.Parse(productos.Rows[iProductos].Cells[1].Value.ToString()) == .6 ? "1/2" :  productos.Rows[iProductos].Cells[1].Value.ToString()  
                                                , productos.Rows[iProductos].Cells[2].Value.ToString()
                                                , double.Parse(productos.Rows[iProductos].Cells[3].Value.ToString()).ToString("N")
                                                , double.Parse(productos.Rows[iProductos].Cells[5].Value.ToString()).ToString("N")
                                                , subTotal.ToString("N")
                                                , txtFecha.Text
                                                , txtFecha.Tag != null ? txtFecha.Tag.ToString() : DateTime.Now.TimeOfDay.ToString().Substring(0,8)
                                                , ""
                                                , formulaCelular
                                                , ""
                                                , Globales.listaMensajesConfiguracion["tituloEmpresa"]
                                                , Globales.listaMensajesConfiguracion["subTituloEmpresa"]
                                                , Globales.listaMensajesConfiguracion["direccion"]
                                                , Globales.listaMensajesConfiguracion["municipio"]
                                                , Globales.listaMensajesConfiguracion["rfc"]
                                                , ""
                                                , ""
                                                ,txtEmail.Text.Trim()
                                                ,""
                                                ,"PZ"
                                                ,""
                                                ,""
                                                ,""
                                                ,""
                                            });
                iProductos++;
            }

            int cuantosRenglones = dt.Rows.Count + 1;

            // Pads each page to 16 rows, as the other layout does.
            while (cuantosRenglones <= 16)
            {
                dt.Rows.Add(new object[] { "", "", "", "", "", "", "", "", "", "", "", "", "", subTotal.ToString("N"), "", "" });
                cuantosRenglones++;
            }

            nDataSet.Tables.Add(dt);
            impresionCotizacionMTY.SetDataSource(nDataSet);

            // The formula fields get the same quoted values as in the other layout: the pre-VAT
            // sum, the VAT and the amount in words.
            impresionCotizacionMTY.DataDefinition.FormulaFields["subTotal"].Text = "'" + importeTotal.ToString("N") + "'";
            impresionCotizacionMTY.DataDefinition.FormulaFields["iva"].Text = "'" + importeIva.ToString("N") + "'";
            impresionCotizacionMTY.DataDefinition.FormulaFields["importeConLetra"].Text = "'" + Globales.Convertir(subTotal.ToString("F2"), true) + "'";

            if (opcion == 0)
            {

                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = Modulos.Globales.listaImpresoras["impresoraPresupuesto"];

                PageSettings page2 = new PageSettings(settings);

                page2.Margins.Left = 1;
                page2.Margins.Top = 0;
                page2.Margins.Right = 1;
                page2.Margins.Bottom = 1;

                PageMargins margins = new PageMargins(1, 0, 1, 1);

                impresionCotizacionMTY.PrintOptions.ApplyPageMargins(margins);
                impresionCotizacionMTY.PrintToPrinter(settings, page2, false);
                impresionCotizacionMTY.Dispose();
                impresionCotizacionMTY = null;
            }
            else
            {
                if (!Directory.Exists(carpetaPdf)) Directory.CreateDirectory(carpetaPdf);

                // The file names follow the same pattern as the other layout, so both branches
                // write identically named PDFs into the same folder.
                impresionCotizacionMTY.ExportToDisk(ExportFormatType.PortableDocFormat, Path.Combine(carpetaPdf, "Cotizacion" + txtTicket.Text + ((hojas == 1) ? "" : "_" + cuantasImpresiones.ToString()) + ".pdf"));
                impresionCotizacionMTY.Dispose();
                impresionCotizacionMTY = null;

                if (hojas == cuantasImpresiones)
                {
                    MessageBox.Show("El pdf con la Cotización " + txtTicket.Text + " se creó correctamente", Text);

                    abrirCarpetaPdf();
                }
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancel button: needs a quote with a folio and a confirmation. It is shown only to role 0
        /// after a quote is loaded.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (txtTicket.Text == "0") 
            {
                MessageBox.Show("Favor de especificar un presupuesto para cancelar.", this.Text); 
                return;
            }

            if (MessageBox.Show("El presupuesto será cancelado.\n¿Desea Continuar?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            cancelarPresupuesto();
        }

        /// <summary>
        /// Cancels the quote in txtTicket for this branch. CancelarPresupuesto returns 0 on
        /// success, and then the cancel button is disabled and quantities are locked.
        /// </summary>
        private void cancelarPresupuesto()
        {
            oPresupuesto.idPresupuesto = int.Parse(txtTicket.Text);
            oPresupuesto.idSucursal = Globales.Sucursal;

            if (oPresupuesto.CancelarPresupuesto() == 0)
            {
                MessageBox.Show("El presupuesto se Canceló correctamente.", this.Text);
                button1.Enabled = false;
                productos.Columns[1].ReadOnly = true;
            }
            else MessageBox.Show("El presupuesto no se pudo cancelar.", this.Text);
        }

        private void button7_Click(object sender, EventArgs e){Close();}

        private void txtBuscarTicket_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }

        /// <summary>
        /// Loads a stored quote. limpiar runs first, so a failed search leaves an empty form.
        /// BuscarPresupuesto returns 0 when found and leaves the rows in Globales.oQuery.Resultado.
        /// The first row supplies the header, and every row with a nonzero quantity becomes a grid
        /// row marked as stored. The loaded quote ends up read-only, with code entry and saving
        /// disabled.
        /// </summary>
        private void buscarPresupuesto()
        {
            limpiar();
            int ti = 0;

            // Blank or non-integer input stops here, with a message and focus back on the search
            // box.
            if (txtBuscarTicket.Text.Trim().Length == 0 || !int.TryParse(txtBuscarTicket.Text, out ti))
            {
                MessageBox.Show("Favor de especicar un numero de presupuesto válido.", this.Text);
                txtBuscarTicket.Focus();
                return;
            }

            oPresupuesto.idPresupuesto = int.Parse(txtBuscarTicket.Text.Trim());
            oPresupuesto.idSucursal = Modulos.Globales.Sucursal;

            if (oPresupuesto.BuscarPresupuesto() == 0)
            {
                txtCliente.Tag = Modulos.Globales.oQuery.Resultado.Rows[0]["idcliente"].ToString();
                txtNumero.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["telefono"].ToString();
                txtCliente.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["cliente"].ToString();
                txtAtendio.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["nombeUsuario"].ToString();
                txtRecibe.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["Recibe"].ToString();
                txtDirección.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["direccionEntrega"].ToString();
                txtReferencias.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["referencias"].ToString();
                txtTicket.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["idPresupuesto"].ToString();
                txtFlete.Text = double.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["flete"].ToString()).ToString("N");
                lblParametro.Text = double.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["parametro"].ToString()).ToString("N");

                // The "impreso" value becomes estatus, which controls printing and reprint
                // confirmation.
                estatus = int.Parse(Modulos.Globales.oQuery.Resultado.Rows[0]["impreso"].ToString());

                txtEntrega.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["entrega"].ToString();
                formulaCelular = Modulos.Globales.oQuery.Resultado.Rows[0]["celular"].ToString();

                txtRfc.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["rfcCliente"].ToString();
                txtEmail.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["email"].ToString();
                txtCP.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["cp"].ToString();

                txtFecha.Text = Modulos.Globales.oQuery.Resultado.Rows[0]["fecha"].ToString().Substring(0, 10);

                // oPresupuesto.flete is synced to this quote, because calcularTotales reads it
                // when it decides to show freight.
                oPresupuesto.flete = double.Parse(txtFlete.Text);

                // The stored date is read by position: characters 0-3 are the year, 5-6 the month
                // and 8-9 the day. It is then shown as dd/MM/yyyy.
                string fecha = Modulos.Globales.oQuery.Resultado.Rows[0]["fecha"].ToString();
                fecha = fecha.Substring(0, 10);
                DateTime fechaTemp = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8)));
                txtFecha.Text = fechaTemp.ToString("dd/MM/yyyy");

                button6.Enabled = true;
                btnPdf.Enabled = true;
                button8.Enabled = true;
                // Only role 0 gets the cancel button enabled.
                if (Modulos.Globales.RolUsuario == 0) button1.Enabled = true;

                txtAtendio.Enabled = false;
                button3.Enabled = true;

                // A cancelled quote ("estatus" 2) stays visible but cannot be cancelled again,
                // printed, exported or zeroed, and its quantities are locked.
                if (Modulos.Globales.oQuery.Resultado.Rows[0]["estatus"].ToString() == "2")
                {
                    MessageBox.Show("El numero de presupuesto especificado está cancelado.", this.Text);
                    button1.Enabled = false;
                    productos.Columns[1].ReadOnly = true;
                    button6.Enabled = false;
                    btnPdf.Enabled = false;
                    button8.Enabled = false;
                }

                foreach (DataRow dr in Modulos.Globales.oQuery.Resultado.Rows)
                {
                    // Rows with quantity 0 are not loaded.
                    if(double.Parse(dr["cantidad"].ToString()) == 0) continue;

                    // Rows are built in grid column order and carry "1" in column 7, so a later
                    // grabar does not insert them again.
                    productos.Rows.Add(new object[] { dr["codigoInterno"].ToString()
                                                ,dr["cantidad"].ToString()
                                                 ,dr["producto"].ToString()
                                                 ,(double.Parse(dr["precio"].ToString())).ToString("N")
                                                 ,dr["iva"].ToString()
                                                 ,(double.Parse(dr["precio"].ToString()) * double.Parse(dr["cantidad"].ToString())).ToString("N")
                                                ,dr["idProducto"].ToString()
                                                , "1"});
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Tag = dr["precioVenta"].ToString(); //Precio con iva
                    // Rows with barcode 999999 show the freight amount as both price and amount.
                    if (dr["codigoBarra"].ToString() == "999999")
                    {
                        productos.Rows[productos.Rows.Count - 1].Cells[3].Value = txtFlete.Text;
                        productos.Rows[productos.Rows.Count - 1].Cells[5].Value = txtFlete.Text;
                    }
                    // The row Tag keeps that row's "impreso" value.
                    productos.Rows[productos.Rows.Count - 1].Tag = dr["impreso"].ToString();
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = dr["codigoBarra"].ToString();
                }

                // Totals are recalculated from the loaded amounts, which also reapplies the
                // freight threshold.
                calcularTotales();

                txtCodigo.Enabled = true;
                txtCodigo.Focus();

                // The final state of a loaded quote is a read-only grid with code entry and saving
                // disabled, even though code entry was enabled just before.
                productos.ReadOnly = true;

                txtCodigo.Enabled = false;
                button3.Enabled = false;
            }
            else MessageBox.Show("El numero de presupuesto especificado no se encontró", this.Text);
        }

        private void txtBuscarTicket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) buscarPresupuesto();
        }

        /// <summary>
        /// Every change in the search box clears the form, so typing a new number discards the
        /// quote on screen. Focus is then returned here, because limpiar moves it to the phone box.
        /// </summary>
        private void txtBuscarTicket_TextChanged(object sender, EventArgs e)
        {
            limpiar();
            txtBuscarTicket.Focus();
        }

        /// <summary>
        /// Enter in the Atendido box saves, like the Grabar button.
        /// </summary>
        private void txtAtendio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;

                grabar();

                Cursor.Current = Cursors.Default;
            }
        }

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }

        /// <summary>
        /// On leaving the grid, rows with quantity 0 are removed and the totals recalculated. The
        /// loop runs over a copied list, because removing rows while enumerating the live Rows
        /// collection would throw. A row whose quantity does not parse ends the loop, and the
        /// totals still run.
        /// </summary>
        private void productos_Leave(object sender, EventArgs e)
        {
            int regRecorridos = 0;
            try
            {
                foreach (DataGridViewRow item in productos.Rows.Cast<DataGridViewRow>().ToList())
                {
                    if (double.Parse(item.Cells[1].Value.ToString()) == 0)
                    {
                        productos.Rows.Remove(item);
                    }
                    regRecorridos += 1;
                }
            }
            catch { }

            calcularTotales();
        }

        /// <summary>
        /// Enter in the Entrega box saves, like the Grabar button.
        /// </summary>
        private void txtEntrega_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Cursor.Current = Cursors.WaitCursor;

                grabar();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the unit price and amount of every row to 0.00 on screen and recalculates the
        /// totals; nothing is written to the database here.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            foreach(DataGridViewRow item in productos.Rows)
            {
                item.Cells[3].Value = "0.00";
                item.Cells[5].Value = "0.00";
            }

            calcularTotales();
        }

        /// <summary>
        /// Exports every page to PDF (option 1) with a wait cursor.
        /// </summary>
        private void btnPdf_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            nuevaImpresion(1);

            Cursor.Current = Cursors.Default;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid's column order fixes the indices used throughout: 0 code
        /// (barcode in Tag), 1 quantity, 2 description, 3 unit price, 4 hidden IVA, 5 amount
        /// (VAT-inclusive price in Tag), 6 hidden product id and 7 hidden saved flag. KeyPreview
        /// lets the form's shortcuts work from any control.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.label11 = new Label();
            this.txtRecibe = new TextBox();
            this.txtReferencias = new TextBox();
            this.label12 = new Label();
            this.txtDirección = new TextBox();
            this.label9 = new Label();
            this.txtAtendio = new TextBox();
            this.label8 = new Label();
            this.idCliente = new Label();
            this.groupBox2 = new GroupBox();
            this.txtEntrega = new TextBox();
            this.label17 = new Label();
            this.txtCliente = new TextBox();
            this.txtNumero = new TextBox();
            this.label2 = new Label();
            this.label14 = new Label();
            this.cuantosProductos = new Label();
            this.label15 = new Label();
            this.impresiones = new PrintDocument();
            this.txtFlete = new TextBox();
            this.label13 = new Label();
            this.txtSubtotal = new TextBox();
            this.label7 = new Label();
            this.txtIva = new TextBox();
            this.label6 = new Label();
            this.txtTotal = new TextBox();
            this.txtFecha = new TextBox();
            this.label5 = new Label();
            this.groupBox1 = new GroupBox();
            this.txtTicket = new TextBox();
            this.txtBuscarTicket = new TextBox();
            this.label3 = new Label();
            this.txtCodigo = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.productos = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.button7 = new Button();
            this.button4 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button1 = new Button();
            this.button6 = new Button();
            this.label16 = new Label();
            this.cboImpresoras = new ComboBox();
            this.lblParametro = new Label();
            this.label18 = new Label();
            this.imprimiendo = new Label();
            this.button8 = new Button();
            this.btnPdf = new Button();
            this.txtEmail = new TextBox();
            this.label10 = new Label();
            this.label23 = new Label();
            this.label22 = new Label();
            this.txtCP = new TextBox();
            this.txtRfc = new TextBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(210, 46);
            this.label11.Name = "label11";
            this.label11.Size = new Size(55, 16);
            this.label11.TabIndex = 29;
            this.label11.Text = "Recibe:";
            // 
            // txtRecibe
            // 
            this.txtRecibe.BackColor = SystemColors.Window;
            this.txtRecibe.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRecibe.Location = new Point(271, 43);
            this.txtRecibe.MaxLength = 100;
            this.txtRecibe.Name = "txtRecibe";
            this.txtRecibe.Size = new Size(178, 22);
            this.txtRecibe.TabIndex = 28;
            // 
            // txtReferencias
            // 
            this.txtReferencias.BackColor = SystemColors.Window;
            this.txtReferencias.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtReferencias.Location = new Point(537, 71);
            this.txtReferencias.MaxLength = 100;
            this.txtReferencias.Multiline = true;
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Size = new Size(268, 48);
            this.txtReferencias.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(11, 88);
            this.label12.Name = "label12";
            this.label12.Size = new Size(68, 16);
            this.label12.TabIndex = 23;
            this.label12.Text = "Dirección:";
            // 
            // txtDirección
            // 
            this.txtDirección.BackColor = SystemColors.Window;
            this.txtDirección.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDirección.Location = new Point(82, 72);
            this.txtDirección.Multiline = true;
            this.txtDirección.Name = "txtDirección";
            this.txtDirección.Size = new Size(367, 47);
            this.txtDirección.TabIndex = 22;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(11, 46);
            this.label9.Name = "label9";
            this.label9.Size = new Size(71, 16);
            this.label9.TabIndex = 17;
            this.label9.Text = "Atendido x";
            // 
            // txtAtendio
            // 
            this.txtAtendio.BackColor = SystemColors.Window;
            this.txtAtendio.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtAtendio.Location = new Point(82, 43);
            this.txtAtendio.MaxLength = 7;
            this.txtAtendio.Name = "txtAtendio";
            this.txtAtendio.Size = new Size(121, 22);
            this.txtAtendio.TabIndex = 16;
            this.txtAtendio.KeyDown += new KeyEventHandler(this.txtAtendio_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(208, 18);
            this.label8.Name = "label8";
            this.label8.Size = new Size(60, 16);
            this.label8.TabIndex = 15;
            this.label8.Text = "Nombre:";
            // 
            // idCliente
            // 
            this.idCliente.AutoSize = true;
            this.idCliente.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.idCliente.Location = new Point(11, 18);
            this.idCliente.Name = "idCliente";
            this.idCliente.Size = new Size(65, 16);
            this.idCliente.TabIndex = 14;
            this.idCliente.Text = "Teléfono:";
            this.idCliente.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.txtEmail);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.txtCP);
            this.groupBox2.Controls.Add(this.txtRfc);
            this.groupBox2.Controls.Add(this.txtEntrega);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtRecibe);
            this.groupBox2.Controls.Add(this.txtReferencias);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtDirección);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtAtendio);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.idCliente);
            this.groupBox2.Controls.Add(this.txtCliente);
            this.groupBox2.Controls.Add(this.txtNumero);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new Point(5, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(811, 153);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Información del cliente";
            // 
            // txtEntrega
            // 
            this.txtEntrega.BackColor = SystemColors.Window;
            this.txtEntrega.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEntrega.Location = new Point(537, 43);
            this.txtEntrega.MaxLength = 50;
            this.txtEntrega.Name = "txtEntrega";
            this.txtEntrega.Size = new Size(268, 22);
            this.txtEntrega.TabIndex = 15;
            this.txtEntrega.KeyDown += new KeyEventHandler(this.txtEntrega_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(455, 46);
            this.label17.Name = "label17";
            this.label17.Size = new Size(58, 16);
            this.label17.TabIndex = 33;
            this.label17.Text = "Entrega:";
            // 
            // txtCliente
            // 
            this.txtCliente.BackColor = SystemColors.Window;
            this.txtCliente.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCliente.Location = new Point(271, 15);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new Size(534, 22);
            this.txtCliente.TabIndex = 13;
            // 
            // txtNumero
            // 
            this.txtNumero.BackColor = SystemColors.Window;
            this.txtNumero.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNumero.Location = new Point(82, 15);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new Size(121, 22);
            this.txtNumero.TabIndex = 0;
            this.txtNumero.KeyDown += new KeyEventHandler(this.txtNumero_KeyDown);
            this.txtNumero.KeyPress += new KeyPressEventHandler(this.txtNumero_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(11, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Teléfono:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(455, 88);
            this.label14.Name = "label14";
            this.label14.Size = new Size(84, 16);
            this.label14.TabIndex = 27;
            this.label14.Text = "Referencias:";
            // 
            // cuantosProductos
            // 
            this.cuantosProductos.BackColor = Color.Transparent;
            this.cuantosProductos.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cuantosProductos.Location = new Point(824, 420);
            this.cuantosProductos.Name = "cuantosProductos";
            this.cuantosProductos.Size = new Size(125, 17);
            this.cuantosProductos.TabIndex = 63;
            this.cuantosProductos.Text = "0";
            this.cuantosProductos.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BackColor = Color.Transparent;
            this.label15.Location = new Point(824, 402);
            this.label15.Name = "label15";
            this.label15.Size = new Size(127, 13);
            this.label15.TabIndex = 62;
            this.label15.Text = "Productos:";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtFlete
            // 
            this.txtFlete.BackColor = SystemColors.Window;
            this.txtFlete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFlete.Location = new Point(822, 568);
            this.txtFlete.Name = "txtFlete";
            this.txtFlete.ReadOnly = true;
            this.txtFlete.Size = new Size(127, 22);
            this.txtFlete.TabIndex = 60;
            this.txtFlete.Text = "0.00";
            this.txtFlete.TextAlign = HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(867, 549);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 16);
            this.label13.TabIndex = 59;
            this.label13.Text = "Flete:";
            // 
            // txtSubtotal
            // 
            this.txtSubtotal.BackColor = SystemColors.Window;
            this.txtSubtotal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSubtotal.Location = new Point(822, 480);
            this.txtSubtotal.Name = "txtSubtotal";
            this.txtSubtotal.ReadOnly = true;
            this.txtSubtotal.Size = new Size(127, 22);
            this.txtSubtotal.TabIndex = 56;
            this.txtSubtotal.Text = "0.00";
            this.txtSubtotal.TextAlign = HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(855, 461);
            this.label7.Name = "label7";
            this.label7.Size = new Size(66, 16);
            this.label7.TabIndex = 55;
            this.label7.Text = "SubTotal:";
            // 
            // txtIva
            // 
            this.txtIva.BackColor = SystemColors.Window;
            this.txtIva.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIva.Location = new Point(822, 524);
            this.txtIva.Name = "txtIva";
            this.txtIva.ReadOnly = true;
            this.txtIva.Size = new Size(127, 22);
            this.txtIva.TabIndex = 54;
            this.txtIva.Text = "0.00";
            this.txtIva.TextAlign = HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(867, 505);
            this.label6.Name = "label6";
            this.label6.Size = new Size(32, 16);
            this.label6.TabIndex = 53;
            this.label6.Text = "IVA:";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = SystemColors.Window;
            this.txtTotal.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new Point(822, 630);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new Size(127, 26);
            this.txtTotal.TabIndex = 52;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // txtFecha
            // 
            this.txtFecha.BackColor = SystemColors.Window;
            this.txtFecha.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFecha.Location = new Point(696, 14);
            this.txtFecha.Name = "txtFecha";
            this.txtFecha.ReadOnly = true;
            this.txtFecha.Size = new Size(109, 22);
            this.txtFecha.TabIndex = 10;
            this.txtFecha.Text = "12/12/2012";
            this.txtFecha.TextAlign = HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(866, 606);
            this.label5.Name = "label5";
            this.label5.Size = new Size(49, 20);
            this.label5.TabIndex = 51;
            this.label5.Text = "Total";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.txtTicket);
            this.groupBox1.Controls.Add(this.txtFecha);
            this.groupBox1.Controls.Add(this.txtBuscarTicket);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtCodigo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new Point(5, 156);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(811, 45);
            this.groupBox1.TabIndex = 45;
            this.groupBox1.TabStop = false;
            // 
            // txtTicket
            // 
            this.txtTicket.BackColor = SystemColors.ActiveBorder;
            this.txtTicket.BorderStyle = BorderStyle.None;
            this.txtTicket.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtTicket.Location = new Point(429, 17);
            this.txtTicket.Name = "txtTicket";
            this.txtTicket.ReadOnly = true;
            this.txtTicket.Size = new Size(58, 15);
            this.txtTicket.TabIndex = 20;
            this.txtTicket.Text = "0";
            this.txtTicket.TextAlign = HorizontalAlignment.Center;
            // 
            // txtBuscarTicket
            // 
            this.txtBuscarTicket.BackColor = SystemColors.Window;
            this.txtBuscarTicket.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBuscarTicket.Location = new Point(524, 14);
            this.txtBuscarTicket.Name = "txtBuscarTicket";
            this.txtBuscarTicket.Size = new Size(101, 22);
            this.txtBuscarTicket.TabIndex = 2;
            this.txtBuscarTicket.TextAlign = HorizontalAlignment.Right;
            this.txtBuscarTicket.TextChanged += new EventHandler(this.txtBuscarTicket_TextChanged);
            this.txtBuscarTicket.KeyDown += new KeyEventHandler(this.txtBuscarTicket_KeyDown);
            this.txtBuscarTicket.KeyPress += new KeyPressEventHandler(this.txtBuscarTicket_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(340, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(84, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Presupuesto";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = SystemColors.Window;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new Point(82, 14);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(247, 22);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.KeyDown += new KeyEventHandler(this.txtCodigo_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(11, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Codigo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(644, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Fecha";
            // 
            // productos
            // 
            this.productos.AllowUserToAddRows = false;
            this.productos.AllowUserToDeleteRows = false;
            this.productos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.productos.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.ControlLight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.productos.DefaultCellStyle = dataGridViewCellStyle1;
            this.productos.Location = new Point(5, 206);
            this.productos.MultiSelect = false;
            this.productos.Name = "productos";
            this.productos.RowHeadersVisible = false;
            this.productos.RowTemplate.Resizable = DataGridViewTriState.False;
            this.productos.Size = new Size(811, 424);
            this.productos.TabIndex = 65;
            this.productos.CellClick += new DataGridViewCellEventHandler(this.productos_CellClick);
            this.productos.CellEndEdit += new DataGridViewCellEventHandler(this.productos_CellEndEdit);
            this.productos.CellValidating += new DataGridViewCellValidatingEventHandler(this.productos_CellValidating);
            this.productos.Leave += new EventHandler(this.productos_Leave);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "CODIGO";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "CANTIDAD";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "DESCRIPCION";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 390;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "P. UNITARIO";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "IVA";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Visible = false;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "IMPORTE";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "idProducto";
            this.Column7.Name = "Column7";
            this.Column7.Visible = false;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "estatus";
            this.Column8.Name = "Column8";
            this.Column8.Visible = false;
            // 
            // button7
            // 
            this.button7.BackColor = SystemColors.Control;
            this.button7.BackgroundImage = Properties.Resources.salir2;
            this.button7.BackgroundImageLayout = ImageLayout.Zoom;
            this.button7.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button7.Location = new Point(824, 279);
            this.button7.Name = "button7";
            this.button7.Size = new Size(127, 48);
            this.button7.TabIndex = 64;
            this.button7.Text = "&Salir";
            this.button7.TextAlign = ContentAlignment.BottomCenter;
            this.button7.UseCompatibleTextRendering = true;
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button4
            // 
            this.button4.BackColor = SystemColors.Control;
            this.button4.BackgroundImage = Properties.Resources.buscar;
            this.button4.BackgroundImageLayout = ImageLayout.Zoom;
            this.button4.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new Point(824, 117);
            this.button4.Name = "button4";
            this.button4.Size = new Size(127, 48);
            this.button4.TabIndex = 48;
            this.button4.Text = "&Buscar";
            this.button4.TextAlign = ContentAlignment.BottomCenter;
            this.button4.UseCompatibleTextRendering = true;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button2
            // 
            this.button2.BackColor = SystemColors.Control;
            this.button2.BackgroundImage = Properties.Resources.nuevo1;
            this.button2.BackgroundImageLayout = ImageLayout.Zoom;
            this.button2.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new Point(824, 9);
            this.button2.Name = "button2";
            this.button2.Size = new Size(127, 48);
            this.button2.TabIndex = 46;
            this.button2.Text = "&Nueva";
            this.button2.TextAlign = ContentAlignment.BottomCenter;
            this.button2.UseCompatibleTextRendering = true;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.Control;
            this.button3.BackgroundImage = Properties.Resources.guardar2;
            this.button3.BackgroundImageLayout = ImageLayout.Zoom;
            this.button3.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new Point(824, 63);
            this.button3.Name = "button3";
            this.button3.Size = new Size(127, 48);
            this.button3.TabIndex = 47;
            this.button3.Text = "&Grabar";
            this.button3.TextAlign = ContentAlignment.BottomCenter;
            this.button3.UseCompatibleTextRendering = true;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.Control;
            this.button1.BackgroundImage = Properties.Resources.cancelar;
            this.button1.BackgroundImageLayout = ImageLayout.Zoom;
            this.button1.Enabled = false;
            this.button1.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new Point(824, 225);
            this.button1.Name = "button1";
            this.button1.Size = new Size(127, 48);
            this.button1.TabIndex = 49;
            this.button1.Text = "&Cancelar";
            this.button1.TextAlign = ContentAlignment.BottomCenter;
            this.button1.UseCompatibleTextRendering = true;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button6
            // 
            this.button6.BackColor = SystemColors.Control;
            this.button6.BackgroundImage = Properties.Resources.imprimir;
            this.button6.BackgroundImageLayout = ImageLayout.Zoom;
            this.button6.Enabled = false;
            this.button6.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button6.Location = new Point(824, 171);
            this.button6.Name = "button6";
            this.button6.Size = new Size(127, 48);
            this.button6.TabIndex = 58;
            this.button6.Text = "&Imprimir";
            this.button6.TextAlign = ContentAlignment.BottomCenter;
            this.button6.UseCompatibleTextRendering = true;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(2, 639);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 13);
            this.label16.TabIndex = 66;
            this.label16.Text = "Impresora";
            this.label16.Visible = false;
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboImpresoras.FormattingEnabled = true;
            this.cboImpresoras.Location = new Point(87, 636);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new Size(319, 21);
            this.cboImpresoras.TabIndex = 67;
            this.cboImpresoras.Visible = false;
            // 
            // lblParametro
            // 
            this.lblParametro.AutoSize = true;
            this.lblParametro.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblParametro.Location = new Point(492, 637);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.Size = new Size(44, 20);
            this.lblParametro.TabIndex = 69;
            this.lblParametro.Text = "0.00";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(418, 639);
            this.label18.Name = "label18";
            this.label18.Size = new Size(74, 16);
            this.label18.TabIndex = 68;
            this.label18.Text = "Parametro:";
            // 
            // imprimiendo
            // 
            this.imprimiendo.AutoSize = true;
            this.imprimiendo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.imprimiendo.Location = new Point(672, 633);
            this.imprimiendo.Name = "imprimiendo";
            this.imprimiendo.Size = new Size(144, 24);
            this.imprimiendo.TabIndex = 71;
            this.imprimiendo.Text = "Imprimiendo...";
            this.imprimiendo.Visible = false;
            // 
            // button8
            // 
            this.button8.BackColor = SystemColors.Control;
            this.button8.BackgroundImageLayout = ImageLayout.Zoom;
            this.button8.Enabled = false;
            this.button8.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button8.Location = new Point(824, 238);
            this.button8.Name = "button8";
            this.button8.Size = new Size(127, 35);
            this.button8.TabIndex = 72;
            this.button8.Text = "Montos Ceros";
            this.button8.TextAlign = ContentAlignment.BottomCenter;
            this.button8.UseCompatibleTextRendering = true;
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Visible = false;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.BackColor = SystemColors.Control;
            this.btnPdf.BackgroundImage = Properties.Resources.icono_pdf;
            this.btnPdf.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnPdf.Enabled = false;
            this.btnPdf.Font = new Font("Arial Black", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPdf.Location = new Point(824, 225);
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new Size(127, 48);
            this.btnPdf.TabIndex = 76;
            this.btnPdf.Text = "Generar Pdf";
            this.btnPdf.TextAlign = ContentAlignment.BottomCenter;
            this.btnPdf.UseCompatibleTextRendering = true;
            this.btnPdf.UseVisualStyleBackColor = false;
            this.btnPdf.Click += new EventHandler(this.btnPdf_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = SystemColors.Control;
            this.txtEmail.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.txtEmail.Location = new Point(537, 125);
            this.txtEmail.MaxLength = 5;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.ReadOnly = true;
            this.txtEmail.Size = new Size(268, 22);
            this.txtEmail.TabIndex = 100;
            this.txtEmail.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(6, 128);
            this.label10.Name = "label10";
            this.label10.Size = new Size(38, 16);
            this.label10.TabIndex = 96;
            this.label10.Text = "RFC:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(450, 130);
            this.label23.Name = "label23";
            this.label23.Size = new Size(38, 13);
            this.label23.TabIndex = 99;
            this.label23.Text = "Correo";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(298, 130);
            this.label22.Name = "label22";
            this.label22.Size = new Size(24, 13);
            this.label22.TabIndex = 98;
            this.label22.Text = "CP:";
            // 
            // txtCP
            // 
            this.txtCP.BackColor = SystemColors.Control;
            this.txtCP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.txtCP.Location = new Point(327, 125);
            this.txtCP.MaxLength = 5;
            this.txtCP.Name = "txtCP";
            this.txtCP.ReadOnly = true;
            this.txtCP.Size = new Size(79, 22);
            this.txtCP.TabIndex = 97;
            this.txtCP.TabStop = false;
            // 
            // txtRfc
            // 
            this.txtRfc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtRfc.Location = new Point(82, 125);
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.ReadOnly = true;
            this.txtRfc.Size = new Size(167, 22);
            this.txtRfc.TabIndex = 95;
            this.txtRfc.TabStop = false;
            // 
            // frmPresupuesto
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(961, 668);
            this.Controls.Add(this.btnPdf);
            this.Controls.Add(this.imprimiendo);
            this.Controls.Add(this.lblParametro);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cboImpresoras);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.productos);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cuantosProductos);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtFlete);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSubtotal);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtIva);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button8);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPresupuesto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Presupuestos";
            this.Load += new EventHandler(this.frmPresupuesto_Load);
            this.KeyDown += new KeyEventHandler(this.frmPresupuesto_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label11;
        private TextBox txtRecibe;
        private TextBox txtReferencias;
        private Label label12;
        private TextBox txtDirección;
        private Label label9;
        private TextBox txtAtendio;
        private Label label8;
        private Label idCliente;
        private GroupBox groupBox2;
        private TextBox txtCliente;
        private TextBox txtNumero;
        private Label label2;
        private Label label14;
        private Label cuantosProductos;
        private Label label15;
        private PrintDocument impresiones;
        private TextBox txtFlete;
        private Label label13;
        private TextBox txtSubtotal;
        private Label label7;
        private TextBox txtIva;
        private Label label6;
        private TextBox txtTotal;
        private TextBox txtFecha;
        private Label label5;
        private Button button4;
        private Button button2;
        private GroupBox groupBox1;
        private TextBox txtBuscarTicket;
        private Label label3;
        private TextBox txtCodigo;
        private Label label1;
        private Label label4;
        private Button button3;
        private Button button1;
        private Button button6;
        private Button button7;
        /// <summary>
        /// Quote lines. Rows are added only by code, because the designer disables adding and
        /// deleting rows by the user.
        /// </summary>
        private DataGridView productos;
        private Label label16;
        private ComboBox cboImpresoras;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        /// <summary>
        /// Hidden saved flag: "-1" for a pending row, "1" for a row already stored.
        /// </summary>
        private DataGridViewTextBoxColumn Column8;
        /// <summary>
        /// Freight threshold compared with the pre-VAT subtotal in calcularTotales.
        /// </summary>
        private Label lblParametro;
        private Label label18;
        private TextBox txtEntrega;
        private Label label17;
        private Label imprimiendo;
        private Button button8;
        /// <summary>
        /// Folio of the quote on screen; "0" means not yet saved.
        /// </summary>
        private TextBox txtTicket;
        private Button btnPdf;
        private TextBox txtEmail;
        private Label label10;
        private Label label23;
        private Label label22;
        private TextBox txtCP;
        private TextBox txtRfc;
    }
}
