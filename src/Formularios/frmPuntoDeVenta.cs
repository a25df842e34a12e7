/*
 * A point-of-sale screen: codes typed or sent from a search go into a product grid, line and sale
 * totals are recomputed, and the sale is saved and its ticket printed with the print routine that
 * matches the configured branch. The form also opens the other windows from its menu, reusing an
 * owned instance when one is already open. Limpia_Pantalla resets the form for a new sale,
 * buscarProducto adds rows, and calcularTotales keeps txtTotal and totalVenta in step with column
 * 5. guardarVenta reads these values and turns lblTicket into a nonzero ticket number. Once
 * lblTicket is above zero, later saves only reprint the ticket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using SelbeFen.Clases;
using System.Configuration;
using System.Drawing.Printing;
using System.Drawing;




namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, Modulos.IReceptorBusqueda
    {
        #region Variables
        private SelbeFen.Modulos.Delegados delegados = new SelbeFen.Modulos.Delegados();

        /// <summary>
        /// Filled by reference by frmAutenticar.Inicializar each time an authorization succeeds, so
        /// it holds the user from the most recent authorization.
        /// </summary>
        private int idUsuarioAutoriza;

        List<pedidosEnviados> listaPedidosEnviados = new List<pedidosEnviados>();

        /// <summary>
        /// Used in the Load handler to enable or disable this form's controls through
        /// ActivarControles.
        /// </summary>
        Seguridad oSeguridad = new Seguridad();
        Colores oColores = new Colores();
        Query oQueryColores = new Query();
        Notificacion oNotificacion = new Notificacion();

        /// <summary>
        /// Created fresh before each authorization prompt and set back to null after the prompt
        /// succeeds or is abandoned.
        /// </summary>
        frmAutenticar autenticar;
        /// <summary>
        /// Shared by the whole save flow: authorization writes cadenaInsert by reference, and
        /// guardarVenta fills the amount, user, branch and operation fields before it asks for a
        /// ticket and saves.
        /// </summary>
        Venta oVenta = new Venta();
        /// <summary>
        /// Holds the last sum from calcularTotales and is reset to zero by Limpia_Pantalla.
        /// </summary>
        double totalVenta = 0;

        /// <summary>
        /// Reused for every lookup; buscarProducto overwrites its search fields before each call to
        /// BuscarProductoVenta.
        /// </summary>
        Productos oProductos = new Productos();
        string fechaTicket = "";

        /// <summary>
        /// guardarVenta refuses to print while this equals 2; Limpia_Pantalla resets it to 0.
        /// </summary>
        int estatus;

        /// <summary>
        /// Holds the latest price-check window created by the menu handler; reuse is decided by
        /// scanning OwnedForms, not by this field.
        /// </summary>
        frmVerPrecio verPrecios;
        frmProductos catalogoProductos;
        frmPedido pedidos;
        frmClientes clientes;
        frmLineas lineas;
        frmMarcas marcas;
        frmProveedores proveedores;
        frmEmpleados empleados;
        frmUsuarios usuarios;
        frmColonias colonias;
        frmMunicipios municipios;
        frmImpresoras impresoras;

        frmCredito creditos;
        frmPagos pagoFacturas;

        /// <summary>
        /// Set to 1 when a product lookup throws and back to 0 at the start of each lookup and on
        /// clearing the screen.
        /// </summary>
        int error = 0;
        frmListaVenta ventasDiarias;
        frmPedidoCliente reporteCliente;
        reporteRecibidos oReporteRecibidos;
        frmReporteProductos reporteProductos;
        frmListaProductos listaProductos;
        frmSucursales sucursales;
        frmPresupuesto presupuesto;
        frmProductosFactura productosFactura;
        frmListaMovimientos movimientos;
        frmRecalculo recalculo;

        frmNotaInterna notaInterna;

        frmReporteCancelacionesDevoluciones reporteCancelaciones;

        int contadorBanner=0;

        frmGastos catGastos;
        frmEgresos egresos;
        frmNotaSinEnvio sinEnvio;
        frmDatosEmpresa datosEmpresa;
        frmCargarPedido cargarPedido;

        frmActualizarPrecios actualizaPrecios;
        frmCambiosSucursales cambiosSucursales;

        Envio oEnvio = new Envio();
        int estatusEnvio;
        frmEnviar enviar = null;

        frmOrdenCompra ordenCompra;


        frmReporteDeMovimientos reporteDeMovimientos;
        frmParametrosGenerales parametrosGenerales;


        frmCalendario calendario;

        frmReporteOrdenCompra reporteOrdenCompra;

        frmCalendarioConteo calendarioConteo;

        frmClasificarProductos clasificarProductos;

        frmCalendarioCompras calendarioCompras;

        frmReportesVarios reportesVarios;
        #endregion

        #region Controles
        private IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem nuevaVentaToolStripMenuItem;
        private ToolStripMenuItem cancelarToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem nuevoPedidoToolStripMenuItem;
        private ToolStripMenuItem nuevoCreditoToolStripMenuItem;
        private ToolStripMenuItem nuevoPresupuestoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem salirToolStripMenuItem;
        private ToolStripMenuItem catalogosToolStripMenuItem;
        private ToolStripMenuItem clientesToolStripMenuItem;
        private ToolStripMenuItem productosToolStripMenuItem;
        private ToolStripMenuItem lineasToolStripMenuItem;
        private ToolStripMenuItem marcasToolStripMenuItem;
        private ToolStripMenuItem proveedoresToolStripMenuItem;
        private ToolStripMenuItem empleadosToolStripMenuItem;
        private ToolStripMenuItem financieroToolStripMenuItem;
        private ToolStripMenuItem pagosYLiquidacionesToolStripMenuItem;
        private ToolStripMenuItem inventarioToolStripMenuItem;
        private ToolStripMenuItem movimientosDeAlmacenToolStripMenuItem;
        private ToolStripMenuItem recalculoDeInventariosToolStripMenuItem;
        private ToolStripMenuItem reportesToolStripMenuItem;
        private ToolStripMenuItem listadoDeProductosToolStripMenuItem;
        private ToolStripMenuItem ventasDelDiaToolStripMenuItem;
        private ToolStripMenuItem facturacionToolStripMenuItem;
        private ToolStripMenuItem listadoDeFacturasToolStripMenuItem;
        private ToolStripMenuItem ayudaToolStripMenuItem;
        private ToolStripMenuItem acercaDeToolStripMenuItem;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private Button cmdDescuento;
        private TextBox txtDescuento;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label label10;
        private Label label11;
        private TextBox txtTotal;
        private Label label9;
        private TextBox txtIva;
        private Label label8;
        private TextBox txtSubtotal;
        private Label label7;
        private DateTimePicker txtFecha;
        private TextBox txtTicket;
        private Button button3;
        private Label label5;
        private Button button4;
        private Label label6;
        private Button button2;
        private Button button1;
        private DataGridView productos;
        private GroupBox groupBox2;
        private Label label4;
        private Label label3;
        private Label lblBanner;
        private Label lblFecha;
        private Label lblHora;
        private System.Windows.Forms.Timer timer1;
        private TextBox txtAtiende;
        private Label label2;
        private TextBox txtCodigo;
        private Label label12;
        private Label label14;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private ToolStripMenuItem usuariosToolStripMenuItem;
        private ToolStripMenuItem municipiosToolStripMenuItem;
        private ToolStripMenuItem coloniasToolStripMenuItem;
        private ToolStripMenuItem configurarImpresorasToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.Timer banner;
        private Button button6;
        private Button button7;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem pedidosDelClienteToolStripMenuItem;
        private ToolStripMenuItem porProductosToolStripMenuItem;
        private ToolStripMenuItem sucursalesToolStripMenuItem;
        private CheckBox devolver;
        private ToolStripMenuItem nuevaNotaInternaToolStripMenuItem;
        private ToolStripMenuItem cancelacionesDevolucionesToolStripMenuItem;
        private ToolStripMenuItem gastosToolStripMenuItem;
        private ToolStripMenuItem egresosToolStripMenuItem;
        private ToolStripMenuItem nuevaNotaSinEnvioToolStripMenuItem;
        private ToolStripMenuItem configurarMensajesToolStripMenuItem;
        private ToolStripMenuItem cargarPedidoToolStripMenuItem;
        private GroupBox grupoPedidos;
        private Label lblRecibidos;
        private ListView lstPedidos;
        private ColumnHeader cPedido;
        private ColumnHeader cDescripcion;
        private System.Windows.Forms.Timer timerPedidos;
        private ColumnHeader usuarioOrigen;
        private ColumnHeader SucursalOrigen;
        private ColumnHeader UsuarioDestino;
        private ColumnHeader SucursalDestino;
        private ColumnHeader tipoNota;
        private DateTimePicker txtFechaInicial;
        private DateTimePicker txtFechaFinal;
        private Label label1;
        private Button btnActualizar;
        private Label lblEnvios;
        private ListView lstEnvios;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem actualizacionDePreciosToolStripMenuItem;
        private Button btnAcciones;
        private ToolStripMenuItem obtenerCambiosDeSucursalesToolStripMenuItem;
        private ToolStripMenuItem ordenDeCompraToolStripMenuItem;
        private Button btnPagar;
        private Label lblEstatusTicket;
        private TextBox lblTicket;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem deMovimientosToolStripMenuItem;
        private ToolStripMenuItem parametrosGeneralesToolStripMenuItem;
        private ToolStripMenuItem calendarioDeComprasToolStripMenuItem;
        private PictureBox imgCargar;
        private ToolStripMenuItem ordenDeCompraToolStripMenuItem1;
        private ToolStripMenuItem calendarioDeConteoToolStripMenuItem;
        private ContextMenuStrip subMenuAtipica;
        private ToolStripMenuItem marcarVentaAtipicaToolStripMenuItem;
        private ToolStripMenuItem clasificarProductosAYBToolStripMenuItem;
        private ToolStripMenuItem calendarioDeComprasToolStripMenuItem1;
        private ToolStripMenuItem otrosToolStripMenuItem;
        private Button btnImprimirReporte;
        private Label lblMensaje;
        private ToolStripMenuItem ordenDeTraspasoToolStripMenuItem;
        private Button btnTransformar;
        private Panel panel1;
        private Panel logoSucursal;
        private Panel principal;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolPedido;
        private ToolStripStatusLabel toolCredito;
        private ToolStripStatusLabel toolClientes;
        private ToolStripStatusLabel toolProductos;
        private ToolStripStatusLabel toolProveedores;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel lblNombreUsuario;
        private Panel panelPedidos;
        private Panel panelBanner;
        private Panel panelPrincipal;
        private Panel panel5;
        private ToolStripStatusLabel lblNotificaciones;
        private System.Windows.Forms.Timer timNotificaciones;
        #endregion

        /// <summary>
        /// Colors are applied after InitializeComponent, because the controls they change must
        /// already exist.
        /// </summary>
        public frmPuntoDeVenta()
        {
            InitializeComponent();
            cambiarColorElementos();
        }

        private void listadoDeFacturasToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Lets a search window hand a code back to this form. The code is placed in txtCodigo, and
        /// a simulated Enter is sent to the focused box, so txtCodigo_KeyDown runs exactly as it
        /// does for a typed code. Blank or whitespace-only codes are ignored.
        /// </summary>
        public void establecerCodigoBuscado(string codigoBarra)
        {
            if (codigoBarra.Trim().Length == 0) return;
            txtCodigo.Text = codigoBarra;
            txtCodigo.Focus();
            SendKeys.Send("{ENTER}");
        }
        
        public void establecerNumeroBuscado(string numeroTelefonico)
        {
            
        }
        private void frmPuntoDeVenta_Load(object sender, EventArgs e)
        {
            // The banner text comes from the "mensaje1" entry in the application settings; the
            // title gets global message "00001" appended in quotes.
            lblBanner.Text = ConfigurationManager.AppSettings["mensaje1"].ToString();
            this.Text = this.Text + " \"" + Modulos.Globales.mensaje("00001") + "\"";

            oSeguridad.ActivarControles(this);
            // The user name shown in the status bar is upper-cased.
            lblNombreUsuario.Text = "Usuario: " + Modulos.Globales.nombreUsuario.ToUpper();
            lblHora.Text = DateTime.Now.ToString("h:mm:ss tt");
            lblFecha.Text = DateTime.Now.ToShortDateString();
            txtCodigo.Focus();

            // Each status bar shortcut is enabled only when the user's permission list contains
            // that shortcut's code.
            toolPedido.Enabled = Modulos.Globales.permisosUsuario.Contains("11");
            toolCredito.Enabled = Modulos.Globales.permisosUsuario.Contains("12");
            toolClientes.Enabled = Modulos.Globales.permisosUsuario.Contains("21");
            toolProductos.Enabled = Modulos.Globales.permisosUsuario.Contains("22");
            toolProveedores.Enabled = Modulos.Globales.permisosUsuario.Contains("25");


            

            // When the printers cannot be loaded, the printer setup runs before the configuration
            // messages are loaded.
            if (!Modulos.Globales.cargarImpresoras())
            {
                configurarImpresoras();
            }

            Modulos.Globales.cargarMensajesConfiguracion();

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // ExitThread ends the message loop of this UI thread, which closes every form running
            // on it, not only this one.
            Application.ExitThread();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Refreshes the clock on each tick in 12-hour form with AM/PM, for example "3:07:45
            // PM".
            lblHora.Text = DateTime.Now.ToString("h:mm:ss tt");
            lblFecha.Text = DateTime.Now.ToShortDateString();          
        }

        private void infoCuchillaToolStripMenuItem_Click(object sender, EventArgs e)
        {
      
        }

        /// <summary>
        /// Returns the form to the empty-sale state: no ticket, an editable grid, code entry
        /// enabled and Save re-enabled. The ampersand in "&amp;Guardar" makes Alt+G the shortcut
        /// for the button.
        /// </summary>
        private void Limpia_Pantalla()
        {
            error = 0;
            fechaTicket = "";
            estatus = 0;


            lblEstatusTicket.Text = "";
            lblEstatusTicket.BackColor = Color.Transparent;
            btnPagar.Enabled = false;

            txtAtiende.Enabled = true;
            button1.Enabled = true;
            button1.Text = "&Guardar";


            totalVenta = 0;
            // A ticket label of "0" is what makes guardarVenta treat the next save as a new sale
            // rather than a reprint.
            lblTicket.Text = "0";
            productos.Rows.Clear();
            txtCodigo.Text = "";
            txtTicket.Text = "";
            txtAtiende.Text = "";
            txtSubtotal.Text = "0.00";
            txtTotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtDescuento.Text = "0.00";
            radioButton1.Checked = true;

            btnTransformar.Enabled = true;

            txtCodigo.Enabled = true;

            productos.ReadOnly = false;

            button7.Enabled = false;
            txtCodigo.Focus();
            // Cleared because authorization prompts write into this string by reference and a
            // saved sale replaces it with the ticket's insert text; a new sale must not carry
            // either over.
            oVenta.cadenaInsert = "";
        }

        private void nuevaVentaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Limpia_Pantalla();
        }

        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Limpia_Pantalla();
        }

        /// <summary>
        /// Looks for an open price-check window owned by this form and brings it back to a normal,
        /// focused state. A new window is created only when none is found; showing it with this
        /// form as owner puts it in OwnedForms for the next search.
        /// </summary>
        private void verificaPrecioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmVerPrecio frm = null;

            foreach (Form tmpfrm in this.OwnedForms)
            {
                if (tmpfrm is frmVerPrecio)
                {
                    frm = (frmVerPrecio)tmpfrm;
                    break;
                }
            }
            if (frm != null)
            {
                frm.Show();
                frm.WindowState = FormWindowState.Normal;
                frm.Focus();
            }
            else
            {
                verPrecios = new frmVerPrecio();
                verPrecios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void nuevoPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The global note type and reception flag are set before the search, so they are
            // updated even when an existing order window is only refocused.
            Modulos.Globales.TipoNota = (int)Pedido.TipoEmision.PEDIDO;
            Modulos.Globales.esRecepcion = 0;

            frmPedido frm = null;

            foreach (Form tmpfrm in this.OwnedForms)
            {
                if (tmpfrm is frmPedido)
                {
                    frm = (frmPedido)tmpfrm;
                    break;
                }
            }
            if (frm != null)
            {
                frm.Show();
                frm.WindowState = FormWindowState.Normal;
                frm.Focus();
            }
            else
            {
                pedidos = new frmPedido();
                pedidos.Show(this);
            }

            Cursor.Current = Cursors.Default;
            
        }

        private void productos_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, so header clicks do nothing.
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                productos.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                // Clicking the code or quantity column puts the cell straight into edit mode;
                // passing false leaves the text unselected.
                productos.BeginEdit(false);
            }                           
        }

        private void productos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When a quantity edit ends, focus returns to the code box so the next item can be
            // scanned at once.
            if (e.ColumnIndex == 1)
            {             
                
                txtCodigo.Text = "";
                txtCodigo.Focus();
            }
        }

        /// <summary>
        /// Looks up one code and, on a match, appends a grid row and re-totals. The match result is
        /// 0 when the product is found. A product with zero or negative stock is still added, with
        /// a warning. Exceptions are shown under the code box and set error to 1.
        /// </summary>
        private void buscarProducto(string codigoBarra)
        {
            error = 0;
            try
            {

                // The same input fills both the barcode and the internal code, so the lookup can
                // match the entry as either one.
                oProductos.codigoBarra = codigoBarra;
                oProductos.codigoInterno = codigoBarra;

                if (oProductos.BuscarProductoVenta() == 0 )
                {                    
                    
                    productos.Rows.Add();
                    
                    // Row layout: column 0 holds the internal code with the barcode in its Tag,
                    // column 1 the quantity, column 2 the description, column 3 the unit price,
                    // column 4 "0", column 5 the line total and column 6 the product id.
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Value = oProductos.codigoInterno;
                    productos.Rows[productos.Rows.Count - 1].Cells[0].Tag = oProductos.codigoBarra;

                    productos.Rows[productos.Rows.Count - 1].Cells[1].Value = "1";
                    productos.Rows[productos.Rows.Count - 1].Cells[2].Value = oProductos.descripcion;
                    productos.Rows[productos.Rows.Count - 1].Cells[3].Value = oProductos.precioVenta.ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[4].Value = "0";
                    // With the starting quantity of 1, the line total equals the unit price,
                    // formatted with "N" (for example 1250.5 becomes "1,250.50" in a culture that
                    // uses a comma for thousands).
                    productos.Rows[productos.Rows.Count - 1].Cells[5].Value = oProductos.precioVenta.ToString("N");
                    productos.Rows[productos.Rows.Count - 1].Cells[6].Value = oProductos.idProducto.ToString();
                    calcularTotales();

                    // The quantity cell becomes current so the cashier can type over the default
                    // 1.
                    productos.CurrentCell = productos.Rows[productos.Rows.Count - 1].Cells[1];

                    if (oProductos.existencia <= 0)
                    {
                        Modulos.Globales.establecerMensaje(lblMensaje, "No hay existencia en Inventario.",productos.Rows[productos.Rows.Count -1]);
                    }
                      

                    // For every code except 987654 the quantity cell opens for editing with its
                    // text selected, so typing replaces the 1; a row for 987654 is left out of
                    // edit mode.
                    if (codigoBarra != "987654")
                    {
                        productos.BeginEdit(true);

                    }
                }
                else
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "El producto no se Encontró.", txtCodigo);
                    
                }
            }
            catch (Exception ex) {
                error = 1;
                Modulos.Globales.establecerMensaje(lblMensaje, ex.Message, txtCodigo);
            }
        }

        private void txtCodigo_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press resets the first radio button and keeps focus on the code box, even
            // before Enter is checked.
            radioButton1.Checked = true;
            txtCodigo.Focus();
            // While the box holds 987654, no key, including Enter, starts a lookup from here.
            if (txtCodigo.Text.Trim() == "987654")
                return;
            if (e.KeyData == Keys.Return)
            {
                // Codes 001 and 002 need an authorization in mode 1 before the lookup; a nonzero
                // result cancels the lookup and discards the prompt.
                if (txtCodigo.Text.Trim() == "001" || txtCodigo.Text.Trim()=="002")
                {
                    autenticar = new frmAutenticar();
                    autenticar.Text = autenticar.Text + "[Autorizar venta de Código " + txtCodigo.Text.Trim() + "]";
                    if (autenticar.Inicializar(ref idUsuarioAutoriza,ref  oVenta.cadenaInsert, 1) != 0)
                    {
                        autenticar = null;
                        return;
                    }
                }

                buscarProducto(txtCodigo.Text.Trim());
            }

        }

        /// <summary>
        /// Sums the formatted line totals in column 5 and writes the same figure to subtotal and
        /// total; the tax box is not touched. For example, rows of "1,250.00" and "30.00" give
        /// 1280, shown as "1,280.00". double.Parse reads the "N" text back with the same current
        /// culture that formatted it.
        /// </summary>
        private void calcularTotales()
        {
            double total = 0;
            foreach (DataGridViewRow row in productos.Rows)
                total += double.Parse(row.Cells[5].Value.ToString());
            txtTotal.Text = total.ToString("N");
            txtSubtotal.Text = total.ToString("N");
            totalVenta = total;
        }

        private void productos_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double cantidad = 0;
            // Only the quantity column is validated. FormattedValue is the text being committed,
            // so the line total is worked out from it rather than from the cell's old Value.
            if (e.ColumnIndex == 1)
            {
                if (double.TryParse(e.FormattedValue.ToString(), out cantidad))
                {
                    if (cantidad < 0)
                    {
                        // Cancelling keeps the user in the cell until a quantity of zero or more
                        // is typed; text that is not a number is rejected the same way below.
                        e.Cancel = true;
                    }
                    else
                    {
                        // Line total is unit price times quantity. For example, a price of "12.50"
                        // and a quantity of 3 give "37.50", and a quantity of 0 gives "0.00".
                        productos.Rows[e.RowIndex].Cells[5].Value = (double.Parse(productos.Rows[e.RowIndex].Cells[3].Value.ToString()) * cantidad).ToString("N");
                        calcularTotales();
                    }
                }
                else {
                    e.Cancel = true;
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            // The return check box is cleared here as well, because Limpia_Pantalla leaves it as
            // it is.
            devolver.Checked = false;
            Limpia_Pantalla();
        }



        /// <summary>
        /// Same reuse-or-create pattern as the other menu windows; a new catalog also gets this
        /// form as its Opener before it is shown.
        /// </summary>
        private void productosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            frmProductos frm = null;

            foreach (Form tmpfrm in this.OwnedForms)
            {
                if (tmpfrm is frmProductos)
                {
                    frm = (frmProductos)tmpfrm;
                    break;
                }
            }
            if (frm != null)
            {
                frm.Show();
                frm.WindowState = FormWindowState.Normal;
                frm.Focus();
            }
            else
            {
                catalogoProductos = new frmProductos();
                catalogoProductos.Opener = this;
                catalogoProductos.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Modulos.Globales.ocultarMensaje(lblMensaje);
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor stays up for the whole save, including the authorization prompts and
            // printing.
            guardarVenta();          
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Has three paths. A cancelled ticket (estatus 2) is refused. A ticket that is already
        /// saved, shown as lblTicket above zero, is only reprinted after a mode-1 authorization.
        /// Otherwise the sale is validated, optionally authorized, saved and printed.
        /// </summary>
        private void guardarVenta()
        {

            if (estatus == 2)
            {
                Modulos.Globales.establecerMensaje(lblMensaje, "No se puede imprimir un ticket cancelado.",txtTicket);   
                return;
            }
            // The reprint path runs only when a ticket number exists and the grid still has rows;
            // with an empty grid, the empty-grid message below is shown instead.
            if (int.Parse(lblTicket.Text) > 0 && productos.Rows.Count > 0)
            {

                autenticar = new frmAutenticar();
                if (autenticar.Inicializar(ref idUsuarioAutoriza, ref oVenta.cadenaInsert, 1) == 0)
                {
                    // The branch value in the settings picks the print routine: 1, 4, 6 and 7 use
                    // impresionTicket, 2 uses impresionHuinala and 3 uses impresionEpsonTriunfo.
                    // Any other value prints nothing. The same choice is made again after a new
                    // sale is saved.
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "1" || ConfigurationManager.AppSettings["sucursal"].ToString() == "4" || ConfigurationManager.AppSettings["sucursal"].ToString() == "6" || ConfigurationManager.AppSettings["sucursal"].ToString() == "7" )
                    {
                         impresionTicket();                   
				    }
					if(ConfigurationManager.AppSettings["sucursal"].ToString() == "2")
					{
                        impresionHuinala();
					}

                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "3")
                    {
                        impresionEpsonTriunfo();
					}
                    autenticar = null;
                }
            }
            else if (productos.Rows.Count == 0)
            {
                Modulos.Globales.establecerMensaje(lblMensaje, "No hay productos para realizar la venta.",txtCodigo);         
                
                return;
            }
            else if (txtAtiende.Text.Trim().Length == 0)
            {
                Modulos.Globales.establecerMensaje(lblMensaje, "Favor de especificar quien atendió.",txtAtiende);        
                
                return;
            }
            else
            {

                // Matches on column 0, which holds the internal code. Any row with 987654 makes
                // the sale need a mode-1 authorization before anything is saved.
                if (productos.Rows.Cast<DataGridViewRow>().Any(x => x.Cells[0].Value.ToString() == "987654"))
                {

                autenticar = new frmAutenticar();
                    if (autenticar.Inicializar(ref idUsuarioAutoriza, ref oVenta.cadenaInsert, 1) != 0)
                    {
                        autenticar = null;
                        return;
                    }
                }

                
                if (devolver.Checked)
                {
                    // A return needs a mode-2 authorization. If it fails, the method exits before
                    // any ticket is requested.
                    autenticar = new frmAutenticar();
                    if (autenticar.Inicializar(ref idUsuarioAutoriza, ref oVenta.cadenaInsert, 2) == 0)
                    {
                        autenticar = null;
                        // The operation code is set before ObtenerTicket is called and is changed
                        // below before GuardarVenta, so each call sees its own code.
                        oVenta.Operacion = 20; //DEVOLVIENDO UNA VENTA
                    }
                    else
                        return;

                }
                else
                    oVenta.Operacion = 10; //REALIZANDO UNA VENTA



                // The amount and the discount are parsed back from the "N"-formatted text boxes.
                // The payment type is always set to 1 here.
                oVenta.monto = double.Parse(txtTotal.Text);
                oVenta.idUsuario = Modulos.Globales.Usuario;
                oVenta.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
                oVenta.descuento = double.Parse(txtDescuento.Text);
                oVenta.idTipoPago = 1;
                oVenta.nombreUsuario = txtAtiende.Text.Trim();

                // A ticket number greater than zero is required. The insert text is then built
                // from that ticket, replacing whatever the authorization prompts left in
                // cadenaInsert.
                if (oVenta.ObtenerTicket() > 0)
                {
                    oVenta.cadenaInsert = obtenerCadena(oVenta.idTicket);

                    if (devolver.Checked)
                        oVenta.Operacion = 21; //DESIGNADO PARA DEVOLUCIONES
                    else
                        oVenta.Operacion = 1;//REALIZANDO UNA VENTA

                    // A result of 0 means the sale was saved. The ticket number then goes into
                    // lblTicket, which turns later presses of Save into the reprint path above.
                    if (oVenta.GuardarVenta() == 0)
                    {
                        lblTicket.Text = oVenta.idTicket.ToString();
                        txtCodigo.Enabled = false;
                        if (ConfigurationManager.AppSettings["sucursal"].ToString() == "1" || ConfigurationManager.AppSettings["sucursal"].ToString() == "4" || ConfigurationManager.AppSettings["sucursal"].ToString() == "6" || ConfigurationManager.AppSettings["sucursal"].ToString() == "7" )
                        {
                            impresionTicket();                            
				        }
						 if(ConfigurationManager.AppSettings["sucursal"].ToString() == "2")
						{
							impresionHuinala();
						}

                        if (ConfigurationManager.AppSettings["sucursal"].ToString() == "3")
                        {
                            impresionEpsonTriunfo();
						}
                        // Save, transform and the attendant box are locked so the saved sale
                        // cannot be changed; only clearing the screen unlocks them.
                        button1.Enabled = false;
                        btnTransformar.Enabled = false;

                        txtAtiende.Enabled = false;
                        cambiarEstatus(1);
                    }
                    else
                    {
                        // On a failed save, lblTicket stays at zero and the controls stay enabled,
                        // so the cashier can try again.
                        Modulos.Globales.establecerMensaje(lblMensaje, "No se pudo guardar la Venta.");         
                        
                        
                    }
                }
                else
                {
                    Modulos.Globales.establecerMensaje(lblMensaje, "No se pudo generar el numero de Ticket.");         
                    
                }
            }
        }

        

    }
}
