/*
 * Builds, saves, reloads, cancels and prints a sales note kept in the productos grid. The customer
 * comes from buscarTelefono and the products from buscarProducto; establecerNumeroBuscado and
 * establecerCodigoBuscado take a phone or code from the windows opened with F7 and F9. Every
 * change to the rows ends in calcularTotales. grabar gets a folio on the first save and then sends
 * only unsaved rows as one text string; buscarNota reloads a saved note with all rows marked as
 * saved. The folio in txtTicket and the estatus field decide which buttons are enabled and whether
 * cancel and print go ahead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Nota de venta sobre Pedido, hecha a partir de frmPresupuesto: cliente por teléfono, productos por código
    /// o del catálogo (F9), guardar, buscar, cancelar, imprimir la remisión, frente y datos de factura.
    /// El tipo de nota es Globales.TipoNota al guardar o buscar (1 pedido, 2 crédito, 3 mayoreo, 4 nota sin
    /// envío): la ventana abierta se reutiliza con otro tipo. frmPedido, frmCredito y frmNotaSinEnvio son
    /// esta ventana con su título. Columnas del grid: 0 código (Tag = código de barras), 1 cantidad,
    /// 2 descripción, 3 precio sin IVA, 4 IVA (oculta), 5 importe (Tag = precio con IVA), 6 idProducto,
    /// 7 estado (oculta: "1" guardado, "-1" nuevo).
    /// </summary>
    public partial class frmNota : Form, IReceptorBusqueda
    {
        /// <summary>
        /// One Pedido carries the note header through lookup, save, cancel and print.
        /// buscarTelefono leaves the freight in it, and calcularTotales reads it back.
        /// </summary>
        private Pedido oPedido = new Pedido();
        private Productos oProductos = new Productos();
        private frmClientes clientes;
        private frmProductos catalogoProductos;

        /// <summary>Tipo de la nota en pantalla, tomado de Globales.TipoNota al guardarla o buscarla.</summary>
        private int tipoNota;
        /// <summary>0 sin imprimir, 1 impresa, 2 cancelada.</summary>
        private int estatus = 0;
        /// <summary>
        /// Set when the user agrees to register an unknown phone. obtenerClientes passes it to
        /// frmClientes and then clears it.
        /// </summary>
        private bool esRegistro = false;
        /// <summary>
        /// Cell phone text written into the remission's celular formula. It comes from the customer
        /// lookup or from the loaded note.
        /// </summary>
        private string formulaCelular = "";

        public frmNota()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// The number in txtTicket; 0 means the note has not been saved yet.
        /// </summary>
        private int folio { get { return int.Parse(txtTicket.Text); } }

        public void establecerCodigoBuscado(string codigoBarra)
        {
            // Ignored while txtCodigo is disabled, that is before a customer is set, after a save
            // or after a cancel.
            if (codigoBarra.Trim().Length == 0 || !txtCodigo.Enabled) return;
            buscarProducto(codigoBarra.Trim());
        }

        public void establecerNumeroBuscado(string numeroTelefonico)
        {
            if (numeroTelefonico.Trim().Length == 0) return;
            txtNumero.Text = numeroTelefonico.Trim();
            buscarTelefono();
        }

        /// <summary>
        /// Copia los renglones de un ticket (precios con IVA) y se muestra como ventana de owner. Los precios
        /// quedan sin IVA como en toda nota; falta el cliente para poder guardarla.
        /// </summary>
        public void inicializarTransformacion(DataGridView productosTicket, frmPuntoDeVenta owner)
        {
            foreach (DataGridViewRow fila in productosTicket.Rows)
            {
                if (fila.IsNewRow) continue;
                // Column 3 of the ticket holds the price with IVA. Dividing by 1.16 gives the net
                // price, for example 116.00 becomes 100.00.
                double precio = double.Parse(fila.Cells[3].Value.ToString());
                // The copied row is marked "-1", so obtenerCadena sends it on the first save. Its
                // IVA cell is "0".
                int i = productos.Rows.Add(fila.Cells[0].Value, fila.Cells[1].Value, fila.Cells[2].Value, (precio / 1.16).ToString("N"), "0",
                    (double.Parse(fila.Cells[5].Value.ToString()) / 1.16).ToString("N"), fila.Cells[6].Value, "-1");
                productos.Rows[i].Cells[0].Tag = fila.Cells[0].Tag;
                // As in buscarProducto, the gross price is kept in the Tag of the importe cell.
                productos.Rows[i].Cells[5].Tag = precio;
            }
            calcularTotales();
            Show(owner);
        }

        private void frmNota_Load(object sender, EventArgs e)
        {
            // Only users with RolUsuario 0 may type over the price column.
            if (Globales.RolUsuario == 0) productos.Columns[3].ReadOnly = false;
            txtFecha.Text = DateTime.Now.ToShortDateString();
            new Seguridad().ActivarControles(this);
        }

        private void frmNota_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
            if (e.KeyData == Keys.F7) obtenerClientes();
            if (e.KeyData == Keys.F9) buscarProductos();
        }

        /// <summary>Muestra la ventana del tipo T que esta ya tiene, o null si no tiene ninguna.</summary>
        private T ventanaPropia<T>() where T : Form
        {
            // Brings an already owned window of type T to the front instead of opening a second
            // one.
            foreach (Form item in OwnedForms)
                if (item is T) { item.Show(); item.Focus(); return (T)item; }
            return null;
        }

        private void buscarProductos()
        {
            if (ventanaPropia<frmProductos>() != null) return;
            catalogoProductos = new frmProductos();
            catalogoProductos.Opener = this;
            // The catalog's exit button is shown only while products can still be added to this
            // note.
            catalogoProductos.cmdSalir.Visible = txtCodigo.Enabled;
            catalogoProductos.Show(this);
        }

        private void obtenerClientes()
        {
            if (ventanaPropia<frmClientes>() == null)
            {
                clientes = new frmClientes();
                clientes.Opener = this;
                clientes.permiteRegreso = true;
                clientes.esRegistro = esRegistro;
                clientes.Show(this);
            }
            // esRegistro is cleared after every call, so only the window opened right after the
            // register prompt receives it.
            esRegistro = false;
        }

        private void txtNumero_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) buscarTelefono();
        }

        private void txtNumero_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }

        private void buscarTelefono()
        {
            oPedido.telefono = txtNumero.Text.Trim();
            // A nonzero result means the phone was not found. The user may then register it; the
            // number goes through Globales.numeroTelefonico and the customer window opens in
            // register mode.
            if (oPedido.InformacionCliente() != 0)
            {
                if (MessageBox.Show("El número teléfonico especificado no se encontró.\n¿Desea Registrarlo?", Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
                Globales.numeroTelefonico = txtNumero.Text;
                esRegistro = true;
                obtenerClientes();
                return;
            }
            // A customer with estatus 2 is treated as disabled and nothing about them is loaded.
            if (oPedido.estatus == 2)
            {
                MessageBox.Show("El cliente seleccionado se encuentra Deshabilitado", Text);
                return;
            }
            txtCliente.Text = oPedido.cliente;
            txtCliente.Tag = oPedido.idCliente;
            txtRecibe.Text = oPedido.recibe;
            txtDireccion.Text = oPedido.direccionEntrega;
            txtReferencias.Text = oPedido.referencias;
            txtEntreCalles.Text = oPedido.entreCalles;
            txtEmail.Text = oPedido.email;
            txtCP.Text = oPedido.cp;
            txtRfc.Text = oPedido.rfcCliente;
            lblAlerta.Text = oPedido.alerta;
            lblCredito.Text = "Crédito disponible: " + oPedido.creditoDisponible.ToString("N");
            // The available credit is shown only when the current Globales.TipoNota is the credit
            // type.
            lblCredito.Visible = Globales.TipoNota == (int)Pedido.TipoEmision.CREDITO;
            formulaCelular = oPedido.celular;
            // The subtotal threshold below which freight is charged; calcularTotales compares
            // against it.
            lblParametro.Text = oPedido.parametro.ToString("N");
            // Locks the phone and opens product entry, so each note has one customer.
            txtNumero.Enabled = false;
            txtCodigo.Enabled = true;
            txtCodigo.Text = "";
            // Rows may already be present, for example copied by inicializarTransformacion, so
            // totals and freight are recomputed against the new threshold.
            if (productos.Rows.Count > 0) calcularTotales();
            txtCodigo.Focus();
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) buscarProducto(txtCodigo.Text.Trim());
        }

        private void buscarProducto(string codigo)
        {
            oProductos.codigoBarra = codigo;
            oProductos.codigoInterno = codigo;
            if (oProductos.BuscarProductoVenta() != 0)
            {
                MessageBox.Show("El producto no se Encontró.", Text);
                txtCodigo.Text = "";
                return;
            }
            // Zero or negative stock only warns; the product is still added.
            if (oProductos.existencia <= 0) MessageBox.Show("No hay existencia en Inventario", Text);
            // Adding to a saved note disables print, invoice and send until the note is saved
            // again, because grabar turns them back on.
            if (folio > 0) btnImprimir.Enabled = btnFactura.Enabled = btnEnviar.Enabled = false;
            // precioVenta includes IVA while the note works net, for example 58.00 becomes 50.00.
            double precio = oProductos.precioVenta / 1.16;
            // The quantity starts at 1, so the importe starts equal to the net price. Marking the
            // row "-1" queues it for the next save.
            int i = productos.Rows.Add(oProductos.codigoInterno, "1", oProductos.descripcion, precio.ToString("N"), "0",
                precio.ToString("N"), oProductos.idProducto.ToString(), "-1");
            productos.Rows[i].Cells[0].Tag = oProductos.codigoBarra;
            productos.Rows[i].Cells[5].Tag = oProductos.precioVenta;
            calcularTotales();
            txtCodigo.Text = "";
            // Moves the cursor to the new row's quantity cell and starts editing it, so the user
            // can type the amount right away.
            productos.CurrentCell = productos.Rows[i].Cells[1];
            productos.BeginEdit(true);
        }

        /// <summary>El importe del renglón sigue a la cantidad o al precio que se está capturando.</summary>
        private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the quantity and price columns drive the importe.
            if (e.ColumnIndex != 1 && e.ColumnIndex != 3) return;
            double valor;
            // Input that is not a number keeps the user in the cell.
            if (!double.TryParse(e.FormattedValue.ToString(), out valor)) { e.Cancel = true; return; }
            // The other factor is the stored value of the other cell. Typing quantity 3 with price
            // 50.00 gives an importe of 150.00.
            double otro = double.Parse(productos.Rows[e.RowIndex].Cells[e.ColumnIndex == 1 ? 3 : 1].Value.ToString());
            productos.Rows[e.RowIndex].Cells[5].Value = (valor * otro).ToString("N");
            calcularTotales();
        }

        /// <summary>Un renglón ya guardado se corrige en la nota: cantidad (op 13) o precio (op 14).</summary>
        private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow fila = productos.Rows[e.RowIndex];
            // A typed price is reformatted, for example 50 becomes 50.00.
            if (e.ColumnIndex == 3) fila.Cells[3].Value = double.Parse(fila.Cells[3].Value.ToString()).ToString("N");
            // Only rows already saved in a saved note are updated here, one at a time. New rows
            // wait for the next grabar.
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 3) && fila.Cells[7].Value.ToString() == "1" && folio > 0)
            {
                Pedido renglon = new Pedido();
                renglon.idPedido = folio;
                renglon.idCliente = int.Parse(fila.Cells[6].Value.ToString());
                renglon.cantidad = double.Parse(fila.Cells[1].Value.ToString());
                renglon.precio = double.Parse(fila.Cells[3].Value.ToString());
                // The note's current total is sent along with the row's new values.
                renglon.monto = double.Parse(txtTotal.Text);
                if ((e.ColumnIndex == 1 ? renglon.ModificarRegistro() : renglon.ModificarRegistroPrecio()) != 0)
                    MessageBox.Show("No se pudo modificar el producto en la nota.", Text);
            }
            txtCodigo.Focus();
        }

        private void productos_Leave(object sender, EventArgs e)
        {
            // Walks backwards so that removing a row does not skip the next one. Rows with
            // quantity 0 are dropped when focus leaves the grid.
            for (int i = productos.Rows.Count - 1; i >= 0; i--)
                if (double.Parse(productos.Rows[i].Cells[1].Value.ToString()) == 0)
                    productos.Rows.RemoveAt(i);
            calcularTotales();
        }

        /// <summary>IVA del 16 % sobre el subtotal; el flete solo aplica mientras el subtotal no llega al parámetro.</summary>
        private void calcularTotales()
        {
            double suma = 0;
            // Sums the net importes. A subtotal of 100.00 gives an IVA of 16.00 and a total of
            // 116.00.
            foreach (DataGridViewRow item in productos.Rows) suma += double.Parse(item.Cells[5].Value.ToString());
            txtSubtotal.Text = suma.ToString("N");
            txtIva.Text = (suma * 1.16 - suma).ToString("N");
            txtTotal.Text = (suma * 1.16).ToString("N");
            cuantosProductos.Text = productos.Rows.Count.ToString();
            // With a threshold of 500.00 and a subtotal of 400.00, oPedido.flete is charged; at a
            // subtotal of 500.00 it is 0.00.
            txtFlete.Text = (double.Parse(lblParametro.Text) > suma ? oPedido.flete : 0).ToString("N");
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar();
        }

        private void limpiar()
        {
            foreach (TextBox caja in new[] { txtNumero, txtCliente, txtAtendio, txtRecibe, txtDireccion, txtReferencias, txtEntreCalles,
                txtEntrega, txtRfc, txtEmail, txtCP, txtCodigo })
                caja.Text = "";
            txtCliente.Tag = null;
            lblAlerta.Text = "";
            lblCredito.Visible = false;
            // A threshold of 0 means no freight until a customer is loaded, because 0 is never
            // greater than the subtotal.
            lblParametro.Text = "0.00";
            oPedido.flete = 0;
            estatus = 0;
            // Rows are emptied and the grid unlocked, since a cancelled note left it read-only.
            productos.Rows.Clear();
            productos.ReadOnly = false;
            productos.Columns[1].ReadOnly = false;
            // Folio 0 marks a new note for grabar, for printing and for cancelling.
            txtTicket.Text = "0";
            txtFecha.Text = DateTime.Now.ToShortDateString();
            txtFecha.Tag = null;
            chkFrente.Checked = false;
            // Back to the start of a note: the phone, the attendant and saving are open, and
            // everything that needs a saved note is closed.
            btnGrabar.Enabled = txtNumero.Enabled = txtAtendio.Enabled = true;
            txtCodigo.Enabled = btnCancelar.Enabled = btnImprimir.Enabled = btnFactura.Enabled = chkFrente.Enabled = btnEnviar.Enabled = false;
            calcularTotales();
            txtNumero.Focus();
        }

        private void btnGrabar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            grabar();
            Cursor.Current = Cursors.Default;
        }

        private void grabar()
        {
            // Checks run in order: customer, products, delivery, attendant. The first one missing
            // is reported and focused, and nothing is saved.
            if (txtCliente.Tag == null)
            {
                MessageBox.Show("Favor de especificar el teléfono del cliente.", Text);
                txtNumero.Focus();
            }
            else if (productos.Rows.Count == 0)
            {
                MessageBox.Show("No hay productos para realizar " + Globales.tipoNota(Globales.TipoNota).ToLower(), Text);
                txtCodigo.Focus();
            }
            else if (txtEntrega.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar la entrega.", Text);
                txtEntrega.Focus();
            }
            else if (txtAtendio.Text.Trim().Length == 0)
            {
                MessageBox.Show("Favor de especificar quien atendió.", Text);
                txtAtendio.Focus();
            }
            else
            {
                string cadena = obtenerCadena();
                // When every row is already marked "1", nothing is sent, before any folio or
                // header is written.
                if (cadena.Length == 0) { MessageBox.Show("No se detectaron cambios para guardar", Text); return; }
                if (folio == 0)
                {
                    // The type is fixed at the first save. Later saves of the same note keep it
                    // even if Globales.TipoNota has changed.
                    tipoNota = Globales.TipoNota;
                    oPedido.idPedido = 0;
                    oPedido.idCliente = (int)txtCliente.Tag;
                    oPedido.telefono = txtNumero.Text.Trim();
                    oPedido.monto = double.Parse(txtTotal.Text);
                    // The freight is sent in the descuento field.
                    oPedido.descuento = double.Parse(txtFlete.Text);
                    oPedido.idUsuario = Globales.Usuario;
                    oPedido.cantidad = 0;
                    oPedido.estatus = Globales.esRecepcion;
                    oPedido.nombreUsuario = txtAtendio.Text.Trim();
                    oPedido.direccionEntrega = txtDireccion.Text.Trim();
                    oPedido.referencias = txtReferencias.Text.Trim();
                    oPedido.recibe = txtRecibe.Text.Trim();
                    oPedido.entrega = txtEntrega.Text.Trim();
                    oPedido.entreCalles = txtEntreCalles.Text.Trim();
                    // ObtenerFolio must return a positive value and set idPedido; otherwise
                    // nothing else is written and the note stays at folio 0.
                    if (oPedido.ObtenerFolio() <= 0 || oPedido.idPedido == 0) return;
                    txtTicket.Text = oPedido.idPedido.ToString();
                }
                // From here on both new and existing notes save the same way: the folio, the
                // current total and the string of unsaved rows.
                oPedido.idPedido = folio;
                oPedido.monto = double.Parse(txtTotal.Text);
                oPedido.cadenaInsert = cadena;
                // Only the PEDIDO type uses GuardarPedido; every other type uses GuardarCredito.
                if ((tipoNota == (int)Pedido.TipoEmision.PEDIDO ? oPedido.GuardarPedido() : oPedido.GuardarCredito()) == 0)
                {
                    // Rows marked "1" are skipped by the next obtenerCadena, and quantity or price
                    // edits on them are written directly by CellEndEdit.
                    foreach (DataGridViewRow fila in productos.Rows) fila.Cells[7].Value = "1";
                    txtCodigo.Enabled = btnGrabar.Enabled = txtAtendio.Enabled = false;
                    btnImprimir.Enabled = btnFactura.Enabled = chkFrente.Enabled = btnEnviar.Enabled = true;
                    // Only users with RolUsuario 0 get the cancel button.
                    btnCancelar.Enabled = Globales.RolUsuario == 0;
                    MessageBox.Show(Globales.tipoNota(tipoNota) + " " + Globales.tipoNota(tipoNota, txtTicket.Text) + " se guardó correctamente.", Text);
                }
                else MessageBox.Show("No se pudo guardar " + Globales.tipoNota(tipoNota).ToLower(), Text);
            }
        }

        /// <summary>Renglones sin guardar como datos "idProducto,precio,cantidad;" que accionesPedidos separa.</summary>
        private string obtenerCadena()
        {
            // A row with idProducto 7, price 50.00 and quantity 2 becomes "7,50,2;".
            // InvariantCulture keeps a decimal point whatever the machine's locale, so 0.5 is sent
            // as "0.5".
            string cadena = "";
            foreach (DataGridViewRow item in productos.Rows)
                if (item.Cells[7].Value.ToString() != "1")
                    cadena += item.Cells[6].Value + "," + double.Parse(item.Cells[3].Value.ToString()).ToString(CultureInfo.InvariantCulture)
                        + "," + double.Parse(item.Cells[1].Value.ToString()).ToString(CultureInfo.InvariantCulture) + ";";
            return cadena;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscarNota();
        }

        private void txtBuscarTicket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) buscarNota();
        }

        private void buscarNota()
        {
            int numero;
            if (!int.TryParse(txtBuscarTicket.Text.Trim(), out numero))
            {
                MessageBox.Show("Favor de especificar un número de nota válido.", Text);
                txtBuscarTicket.Focus();
                return;
            }
            // The screen is cleared first, so a failed search leaves an empty new note.
            limpiar();
            oPedido.idPedido = numero;
            // The current Globales.TipoNota chooses the search and becomes the type of the loaded
            // note.
            if ((Globales.TipoNota == (int)Pedido.TipoEmision.PEDIDO ? oPedido.BuscarPedido() : oPedido.BuscarCredito()) != 0)
            {
                MessageBox.Show(Globales.tipoNota(Globales.TipoNota) + " especificado no se encontró", Text);
                return;
            }
            tipoNota = Globales.TipoNota;
            // Header fields are read from the first row, and the loop below takes one product from
            // each row.
            DataRow r = Globales.oQuery.Resultado.Rows[0];
            txtCliente.Tag = oPedido.idCliente = int.Parse(r["idCliente"].ToString());
            txtNumero.Text = r["telefono"].ToString();
            txtCliente.Text = r["cliente"].ToString();
            txtAtendio.Text = r["nombreUsuario"].ToString();
            txtRecibe.Text = r["recibe"].ToString();
            txtDireccion.Text = r["direccionEntrega"].ToString();
            txtReferencias.Text = r["referencias"].ToString();
            txtEntreCalles.Text = r["entreCalles"].ToString();
            txtEntrega.Text = r["entrega"].ToString();
            txtRfc.Text = r["rfcCliente"].ToString();
            txtEmail.Text = r["email"].ToString();
            txtCP.Text = r["cp"].ToString();
            lblAlerta.Text = r["alerta"].ToString();
            formulaCelular = r["celular"].ToString();
            txtTicket.Text = r["idPedido"].ToString();
            // The stored yyyy-MM-dd date is shown as dd/MM/yyyy. The hour goes to the Tag so
            // reprints keep it.
            txtFecha.Text = DateTime.ParseExact(r["fecha"].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd/MM/yyyy");
            txtFecha.Tag = r["hora"].ToString();
            oPedido.flete = double.Parse(r["flete"].ToString());
            lblParametro.Text = double.Parse(r["parametro"].ToString()).ToString("N");
            chkFrente.Checked = r["esFrente"].ToString() == "1";
            // A cancelled note, estatus "2", gives 2. Otherwise the impreso column gives 0 or 1.
            estatus = r["estatus"].ToString() == "2" ? 2 : int.Parse(r["impreso"].ToString());
            foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
            {
                double cantidad = double.Parse(dr["cantidad"].ToString());
                // Rows with quantity 0 are not loaded.
                if (cantidad == 0) continue;
                double precio = double.Parse(dr["precio"].ToString());
                int i = productos.Rows.Add(dr["codigoInterno"], cantidad.ToString(), dr["producto"], precio.ToString("N"), "0",
                    (precio * cantidad).ToString("N"), dr["idProducto"].ToString(), "1");
                productos.Rows[i].Cells[0].Tag = dr["codigoBarra"].ToString();
                productos.Rows[i].Cells[5].Tag = dr["precioVenta"].ToString();
            }
            calcularTotales();
            // Phone, attendant and saving are locked first. For a note that is not cancelled,
            // saving and product entry are opened again below.
            txtNumero.Enabled = txtAtendio.Enabled = btnGrabar.Enabled = false;
            if (estatus == 2)
            {
                MessageBox.Show(Globales.tipoNota(tipoNota) + " especificado está cancelado.", Text);
                productos.ReadOnly = true;
                return;
            }
            btnImprimir.Enabled = btnFactura.Enabled = chkFrente.Enabled = btnEnviar.Enabled = true;
            btnCancelar.Enabled = Globales.RolUsuario == 0;
            txtCodigo.Enabled = btnGrabar.Enabled = true;
        }

        /// <summary>
        /// Antes de cancelar: el frente a otra sucursal (Envio.validarFrenteoExistente, con el parámetro 16) y,
        /// si la nota ya se imprimió, la autorización de cancelación. Una nota que es frente regresa su existencia.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // A note must be saved and not already cancelled. The user must confirm before
            // anything is checked against the server.
            if (folio == 0) { MessageBox.Show("Favor de especificar una nota para cancelar.", Text); return; }
            if (estatus == 2) { MessageBox.Show(Globales.tipoNota(tipoNota) + " ya está cancelado.", Text); return; }
            if (MessageBox.Show(Globales.tipoNota(tipoNota) + " será cancelado.\n¿Desea Continuar?", Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            // A true result stops the cancellation.
            if (new Envio().validarFrenteoExistente(folio)) return;
            int idUsuarioAutoriza = 0;
            string motivo = "";
            // An unprinted note cancels without authorization. A printed one needs
            // Globales.autorizar to succeed.
            if (estatus == 1 && !Globales.autorizar(ref idUsuarioAutoriza, ref motivo, 2))
            {
                MessageBox.Show(Globales.tipoNota(tipoNota) + " ya se imprimió: se necesita autorización para cancelarlo.", Text);
                return;
            }
            oPedido.idPedido = folio;
            if (oPedido.CancelarPedido() != 0) { MessageBox.Show(Globales.tipoNota(tipoNota) + " no se pudo cancelar.", Text); return; }
            // The stock of a front note is returned only after the cancel itself succeeded.
            if (chkFrente.Checked)
            {
                oPedido.idSucursal = Globales.Sucursal;
                oPedido.RegresarInventarioFrenteCancelado();
            }
            estatus = 2;
            // A cancelled note can no longer be edited, printed, invoiced, sent or saved.
            btnCancelar.Enabled = btnImprimir.Enabled = btnFactura.Enabled = chkFrente.Enabled = txtCodigo.Enabled = btnGrabar.Enabled = btnEnviar.Enabled = false;
            productos.ReadOnly = true;
            MessageBox.Show(Globales.tipoNota(tipoNota) + " se canceló correctamente.", Text);
        }

        /// <summary>
        /// Marca o desmarca la nota como frente. Al quedar marcada salen sus productos (GuardarDatosEnvio); al
        /// desmarcarla regresan (RegresarInventarioFrenteCancelado).
        /// </summary>
        private void chkFrente_Click(object sender, EventArgs e)
        {
            // crearFrentePedido decides the final state. The box is set to what it returns, which
            // may differ from what was clicked.
            bool esFrente = Globales.crearFrentePedido(folio, chkFrente.Checked ? 1 : 0);
            chkFrente.Checked = esFrente;
            oPedido.idPedido = folio;
            oPedido.idSucursal = Globales.Sucursal;
            // When the box ends up checked, GuardarDatosEnvio takes the stock out; when unchecked,
            // RegresarInventarioFrenteCancelado puts it back.
            if ((esFrente ? oPedido.GuardarDatosEnvio() : oPedido.RegresarInventarioFrenteCancelado()) != 0)
                MessageBox.Show("No se pudo actualizar la existencia del frente.", "Frentes");
        }

        private void btnFactura_Click(object sender, EventArgs e)
        {
            oPedido.idPedido = folio;
            // The customer id comes from the Tag that buscarTelefono or buscarNota set.
            oPedido.idCliente = (int)txtCliente.Tag;
            oPedido.lstConceptos = new List<Conceptos>();
            foreach (DataGridViewRow fila in productos.Rows) oPedido.lstConceptos.Add(new Conceptos());
            Globales.AbrirVentanaGeneraFormatoFactura(oPedido);
        }

        /// <summary>
        /// Abre frmEnviar para mandar la nota guardada a otra sucursal (origen 2). Una sola ventana de envío: la que
        /// hubiera de otra nota se cierra.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {
            foreach (Form item in OwnedForms)
                if (item is frmEnviar) item.Close();
            // The new send window is owned by this note, so the loop above finds and closes it if
            // Enviar is pressed again.
            frmEnviar enviar = new frmEnviar();
            enviar.origen = 2;
            enviar.Owner = this;
            enviar.Inicializar(txtTicket.Text, Globales.tipoNota(tipoNota) + " " + Globales.tipoNota(tipoNota, txtTicket.Text), txtCliente.Text,
                txtEntrega.Text.Trim(), 3, Globales.Usuario, Globales.Sucursal, 0, 0, tipoNota.ToString(), 0);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // A cancelled note cannot print, and a note with folio 0 has not been saved. An
            // already printed note reprints only after the user confirms.
            if (estatus == 2) { MessageBox.Show("No se puede imprimir " + Globales.tipoNota(tipoNota).ToLower() + " cancelado.", Text); return; }
            if (folio == 0) { MessageBox.Show("No se ha guardado la nota.", Text); return; }
            if (estatus == 1 && MessageBox.Show(Globales.tipoNota(tipoNota) + " ya ha sido impreso. ¿Desea reimprimirlo?", Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
            // One remission sheet per 15 rows. 32 rows print three sheets, starting at rows 0, 15
            // and 30.
            for (int inicio = 0; inicio < productos.Rows.Count; inicio += 15) imprimirRemision(inicio);
            oPedido.idPedido = folio;
            // The note counts as printed only if the status change succeeds.
            if (oPedido.CambiarEstatus() == 0) estatus = 1;
        }

        /// <summary>Una hoja de remisión con hasta 15 renglones desde inicio, en la impresora impresoraRemision.</summary>
        private void imprimirRemision(int inicio)
        {
            DataTable dt = new DataTable();
            // Every column is text, filled with values already formatted from the grid and the
            // boxes.
            foreach (string columna in new[] { "hoja", "telefonoCliente", "nombreCliente", "atendido", "recibe", "direccion", "referencias",
                "idPresupuesto", "codigoProducto", "cantidad", "descripcion", "precioUnitario", "importe", "total", "fecha", "hora" })
                dt.Columns.Add(columna, typeof(string));
            double total = 0;
            // The total covers only the rows on this sheet, not the whole note.
            for (int i = inicio; i < productos.Rows.Count && i < inicio + 15; i++) total += double.Parse(productos.Rows[i].Cells[5].Value.ToString());
            string nota = Globales.tipoNota(tipoNota, txtTicket.Text);
            // A loaded note prints its stored hour; a new one prints the current time.
            string hora = txtFecha.Tag != null ? txtFecha.Tag.ToString() : DateTime.Now.ToString("HH:mm:ss");
            for (int i = inicio; i < productos.Rows.Count && i < inicio + 15; i++)
            {
                DataGridViewRow fila = productos.Rows[i];
                double cantidad = double.Parse(fila.Cells[1].Value.ToString());
                // Quantities of exactly 0.5 or 0.6 print as "1/2". Every row repeats the header
                // fields and the sheet total.
                dt.Rows.Add(txtEntrega.Text.Trim(), txtNumero.Text, txtCliente.Text, txtAtendio.Text, txtRecibe.Text, txtDireccion.Text,
                    txtReferencias.Text, nota, fila.Cells[0].Value.ToString(), cantidad == .5 || cantidad == .6 ? "1/2" : fila.Cells[1].Value.ToString(),
                    fila.Cells[2].Value.ToString(), double.Parse(fila.Cells[3].Value.ToString()).ToString("N"),
                    double.Parse(fila.Cells[5].Value.ToString()).ToString("N"), total.ToString("N"), txtFecha.Text, hora);
            }
            while (dt.Rows.Count < 14) dt.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "", total.ToString("N"), "", "");
            // Before this, blank rows carrying the sheet total have filled the table up to 14
            // rows.
            DataSet datos = new DataSet();
            datos.Tables.Add(dt);
            reporteRemision impresion = new reporteRemision();
            impresion.SetDataSource(datos);
            // The formula value is written as a quoted string literal.
            impresion.DataDefinition.FormulaFields["celular"].Text = "'" + formulaCelular + "'";
            PrinterSettings settings = new PrinterSettings();
            // The printer name is looked up under the key impresoraRemision in
            // Globales.listaImpresoras.
            settings.PrinterName = Globales.listaImpresoras["impresoraRemision"];
            PageSettings pagina = new PageSettings(settings);
            pagina.Margins.Left = 1;
            pagina.Margins.Top = 0;
            pagina.Margins.Right = 1;
            pagina.Margins.Bottom = 1;
            // The same margins are set both on the page settings and in the report's print
            // options.
            impresion.PrintOptions.ApplyPageMargins(new PageMargins(1, 0, 1, 1));
            impresion.PrintToPrinter(settings, pagina, false);
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
