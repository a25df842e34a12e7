using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    partial class frmPuntoDeVenta
    {
        private ToolStripMenuItem verificaPrecioToolStripMenuItem;
        private ToolStripMenuItem nuevoMayoreoToolStripMenuItem;
        private ToolStripMenuItem facturasYProductosToolStripMenuItem;
        private ToolStripMenuItem traspasosToolStripMenuItem;
        private ToolStripMenuItem infoCuchillaToolStripMenuItem;
        private Button button5;

        /// <summary>Crea un elemento de menú con su Tag de permiso ("0" = siempre activo), su manejador y sus subelementos.</summary>
        private static ToolStripMenuItem menu(string nombre, string texto, string tag, EventHandler click, params ToolStripItem[] hijos)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(texto) { Name = nombre, Tag = tag };
            if (click != null) item.Click += click;
            item.DropDownItems.AddRange(hijos);
            return item;
        }

        private static ToolStripStatusLabel etiquetaBarra(string nombre, string texto, EventHandler click)
        {
            ToolStripStatusLabel etiqueta = new ToolStripStatusLabel(texto) { Name = nombre, BorderSides = ToolStripStatusLabelBorderSides.Right };
            etiqueta.Click += click;
            return etiqueta;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Font grande = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);

            // Menú: los Tag son los códigos de permiso que revisa Seguridad.ActivarControles.
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.toolStripMenuItem4 = new ToolStripSeparator();
            this.toolStripMenuItem5 = new ToolStripSeparator();
            this.toolStripMenuItem6 = new ToolStripSeparator();
            this.nuevaVentaToolStripMenuItem = menu("nuevaVentaToolStripMenuItem", "&Nueva venta", "0", this.nuevaVentaToolStripMenuItem_Click);
            this.cancelarToolStripMenuItem = menu("cancelarToolStripMenuItem", "&Cancelar venta", "0", this.cancelarToolStripMenuItem_Click);
            this.nuevoPedidoToolStripMenuItem = menu("nuevoPedidoToolStripMenuItem", "Nuevo &pedido", "11", this.nuevoPedidoToolStripMenuItem_Click);
            this.nuevoCreditoToolStripMenuItem = menu("nuevoCreditoToolStripMenuItem", "Nuevo c&rédito", "12", this.nuevoCreditoToolStripMenuItem_Click);
            this.nuevoMayoreoToolStripMenuItem = menu("nuevoMayoreoToolStripMenuItem", "Nuevo &mayoreo", "0", this.nuevoMayoreoToolStripMenuItem_Click);
            this.nuevaNotaSinEnvioToolStripMenuItem = menu("nuevaNotaSinEnvioToolStripMenuItem", "Nueva nota sin &envío", "0", this.nuevaNotaSinEnvioToolStripMenuItem_Click);
            this.nuevaNotaInternaToolStripMenuItem = menu("nuevaNotaInternaToolStripMenuItem", "Nueva nota &interna", "0", this.nuevaNotaInternaToolStripMenuItem_Click);
            this.nuevoPresupuestoToolStripMenuItem = menu("nuevoPresupuestoToolStripMenuItem", "Nuevo pre&supuesto", "0", this.nuevoPresupuestoToolStripMenuItem_Click);
            this.cargarPedidoToolStripMenuItem = menu("cargarPedidoToolStripMenuItem", "C&argar pedido", "0", this.cargarPedidoToolStripMenuItem_Click);
            this.verificaPrecioToolStripMenuItem = menu("verificaPrecioToolStripMenuItem", "&Verificar precio", "0", this.verificaPrecioToolStripMenuItem_Click);
            this.salirToolStripMenuItem = menu("salirToolStripMenuItem", "Sa&lir", "0", this.salirToolStripMenuItem_Click);
            this.archivoToolStripMenuItem = menu("archivoToolStripMenuItem", "&Archivo", "0", null,
                this.nuevaVentaToolStripMenuItem, this.cancelarToolStripMenuItem, this.toolStripMenuItem2,
                this.nuevoPedidoToolStripMenuItem, this.nuevoCreditoToolStripMenuItem, this.nuevoMayoreoToolStripMenuItem,
                this.nuevaNotaSinEnvioToolStripMenuItem, this.nuevaNotaInternaToolStripMenuItem, this.nuevoPresupuestoToolStripMenuItem,
                this.cargarPedidoToolStripMenuItem, this.verificaPrecioToolStripMenuItem, this.toolStripMenuItem3, this.salirToolStripMenuItem);

            this.clientesToolStripMenuItem = menu("clientesToolStripMenuItem", "&Clientes", "21", this.clientesToolStripMenuItem_Click);
            this.productosToolStripMenuItem = menu("productosToolStripMenuItem", "&Productos", "22", this.productosToolStripMenuItem_Click);
            this.lineasToolStripMenuItem = menu("lineasToolStripMenuItem", "&Líneas", "23", this.lineasToolStripMenuItem_Click);
            this.marcasToolStripMenuItem = menu("marcasToolStripMenuItem", "&Marcas", "24", this.marcasToolStripMenuItem_Click);
            this.proveedoresToolStripMenuItem = menu("proveedoresToolStripMenuItem", "P&roveedores", "25", this.proveedoresToolStripMenuItem_Click);
            this.empleadosToolStripMenuItem = menu("empleadosToolStripMenuItem", "&Empleados", "0", this.empleadosToolStripMenuItem_Click);
            this.usuariosToolStripMenuItem = menu("usuariosToolStripMenuItem", "&Usuarios", "0", this.usuariosToolStripMenuItem_Click);
            this.municipiosToolStripMenuItem = menu("municipiosToolStripMenuItem", "M&unicipios", "0", this.municipiosToolStripMenuItem_Click);
            this.coloniasToolStripMenuItem = menu("coloniasToolStripMenuItem", "C&olonias", "0", this.coloniasToolStripMenuItem_Click);
            this.sucursalesToolStripMenuItem = menu("sucursalesToolStripMenuItem", "&Sucursales", "0", this.sucursalesToolStripMenuItem_Click);
            this.gastosToolStripMenuItem = menu("gastosToolStripMenuItem", "&Gastos", "0", this.gastosToolStripMenuItem_Click);
            this.configurarImpresorasToolStripMenuItem = menu("configurarImpresorasToolStripMenuItem", "Configurar &impresoras", "0", this.configurarImpresorasToolStripMenuItem_Click);
            this.configurarMensajesToolStripMenuItem = menu("configurarMensajesToolStripMenuItem", "&Datos de la empresa", "0", this.configurarMensajesToolStripMenuItem_Click);
            this.parametrosGeneralesToolStripMenuItem = menu("parametrosGeneralesToolStripMenuItem", "P&arámetros generales", "0", this.parametrosGeneralesToolStripMenuItem_Click);
            this.obtenerCambiosDeSucursalesToolStripMenuItem = menu("obtenerCambiosDeSucursalesToolStripMenuItem", "O&btener cambios de sucursales", "0", this.obtenerCambiosDeSucursalesToolStripMenuItem_Click);
            this.catalogosToolStripMenuItem = menu("catalogosToolStripMenuItem", "&Catálogos", "0", null,
                this.clientesToolStripMenuItem, this.productosToolStripMenuItem, this.lineasToolStripMenuItem, this.marcasToolStripMenuItem,
                this.proveedoresToolStripMenuItem, this.empleadosToolStripMenuItem, this.usuariosToolStripMenuItem, this.municipiosToolStripMenuItem,
                this.coloniasToolStripMenuItem, this.sucursalesToolStripMenuItem, this.gastosToolStripMenuItem, this.toolStripMenuItem4,
                this.configurarImpresorasToolStripMenuItem, this.configurarMensajesToolStripMenuItem, this.parametrosGeneralesToolStripMenuItem,
                this.obtenerCambiosDeSucursalesToolStripMenuItem);

            this.pagosYLiquidacionesToolStripMenuItem = menu("pagosYLiquidacionesToolStripMenuItem", "&Pagos y liquidaciones", "0", this.pagosYLiquidacionesToolStripMenuItem_Click);
            this.egresosToolStripMenuItem = menu("egresosToolStripMenuItem", "&Egresos", "0", this.egresosToolStripMenuItem_Click);
            this.financieroToolStripMenuItem = menu("financieroToolStripMenuItem", "&Financiero", "0", null,
                this.pagosYLiquidacionesToolStripMenuItem, this.egresosToolStripMenuItem);

            this.movimientosDeAlmacenToolStripMenuItem = menu("movimientosDeAlmacenToolStripMenuItem", "&Movimientos de almacén", "0", this.movimientosDeAlmacenToolStripMenuItem_Click);
            this.recalculoDeInventariosToolStripMenuItem = menu("recalculoDeInventariosToolStripMenuItem", "&Recálculo de inventarios", "0", this.recalculoDeInventariosToolStripMenuItem_Click);
            // traspasos e infoCuchilla y listadoDeFacturas tienen manejadores vacíos: se crean ocultos.
            this.traspasosToolStripMenuItem = menu("traspasosToolStripMenuItem", "&Traspasos", "0", this.traspasosToolStripMenuItem_Click);
            this.traspasosToolStripMenuItem.Visible = false;
            this.actualizacionDePreciosToolStripMenuItem = menu("actualizacionDePreciosToolStripMenuItem", "&Actualización de precios", "0", this.actualizacionDePreciosToolStripMenuItem_Click);
            this.ordenDeCompraToolStripMenuItem = menu("ordenDeCompraToolStripMenuItem", "&Orden de compra", "0", this.ordenDeCompraToolStripMenuItem_Click);
            this.ordenDeTraspasoToolStripMenuItem = menu("ordenDeTraspasoToolStripMenuItem", "Orden de &traspaso", "0", this.ordenDeTraspasoToolStripMenuItem_Click);
            this.calendarioDeComprasToolStripMenuItem = menu("calendarioDeComprasToolStripMenuItem", "&Calendario de compras", "0", this.calendarioDeComprasToolStripMenuItem_Click);
            this.calendarioDeComprasToolStripMenuItem1 = menu("calendarioDeComprasToolStripMenuItem1", "Calendario de compras por &zona", "0", this.calendarioDeComprasToolStripMenuItem1_Click);
            this.calendarioDeConteoToolStripMenuItem = menu("calendarioDeConteoToolStripMenuItem", "Calendario de co&nteo", "0", this.calendarioDeConteoToolStripMenuItem_Click);
            this.inventarioToolStripMenuItem = menu("inventarioToolStripMenuItem", "&Inventario", "0", null,
                this.movimientosDeAlmacenToolStripMenuItem, this.recalculoDeInventariosToolStripMenuItem, this.traspasosToolStripMenuItem,
                this.toolStripMenuItem6, this.actualizacionDePreciosToolStripMenuItem, this.ordenDeCompraToolStripMenuItem,
                this.ordenDeTraspasoToolStripMenuItem, this.calendarioDeComprasToolStripMenuItem, this.calendarioDeComprasToolStripMenuItem1,
                this.calendarioDeConteoToolStripMenuItem);

            this.ventasDelDiaToolStripMenuItem = menu("ventasDelDiaToolStripMenuItem", "&Ventas del día", "0", this.ventasDelDiaToolStripMenuItem_Click);
            this.listadoDeProductosToolStripMenuItem = menu("listadoDeProductosToolStripMenuItem", "&Listado de productos", "0", this.listadoDeProductosToolStripMenuItem_Click);
            this.porProductosToolStripMenuItem = menu("porProductosToolStripMenuItem", "Ventas por &productos", "0", this.porProductosToolStripMenuItem_Click);
            this.pedidosDelClienteToolStripMenuItem = menu("pedidosDelClienteToolStripMenuItem", "Pedidos del &cliente", "0", this.pedidosDelClienteToolStripMenuItem_Click);
            this.cancelacionesDevolucionesToolStripMenuItem = menu("cancelacionesDevolucionesToolStripMenuItem", "Cancelaciones y &devoluciones", "0", this.cancelacionesDevolucionesToolStripMenuItem_Click);
            this.deMovimientosToolStripMenuItem = menu("deMovimientosToolStripMenuItem", "De &movimientos (kardex)", "0", this.deMovimientosToolStripMenuItem_Click);
            this.clasificarProductosAYBToolStripMenuItem = menu("clasificarProductosAYBToolStripMenuItem", "Clasificar productos &A y B", "0", this.clasificarProductosAYBToolStripMenuItem_Click);
            this.ordenDeCompraToolStripMenuItem1 = menu("ordenDeCompraToolStripMenuItem1", "Órdenes de &compra", "0", this.ordenDeCompraToolStripMenuItem1_Click);
            this.otrosToolStripMenuItem = menu("otrosToolStripMenuItem", "&Otros", "0", this.otrosToolStripMenuItem_Click);
            this.reportesToolStripMenuItem = menu("reportesToolStripMenuItem", "&Reportes", "0", null,
                this.ventasDelDiaToolStripMenuItem, this.listadoDeProductosToolStripMenuItem, this.porProductosToolStripMenuItem,
                this.pedidosDelClienteToolStripMenuItem, this.cancelacionesDevolucionesToolStripMenuItem, this.toolStripMenuItem5,
                this.deMovimientosToolStripMenuItem, this.clasificarProductosAYBToolStripMenuItem, this.ordenDeCompraToolStripMenuItem1,
                this.toolStripMenuItem1, this.otrosToolStripMenuItem);

            this.listadoDeFacturasToolStripMenuItem = menu("listadoDeFacturasToolStripMenuItem", "&Listado de facturas", "0", this.listadoDeFacturasToolStripMenuItem_Click);
            this.listadoDeFacturasToolStripMenuItem.Visible = false;
            this.facturasYProductosToolStripMenuItem = menu("facturasYProductosToolStripMenuItem", "&Facturas y productos", "0", this.facturasYProductosToolStripMenuItem_Click);
            this.facturacionToolStripMenuItem = menu("facturacionToolStripMenuItem", "Fac&turación", "0", null,
                this.listadoDeFacturasToolStripMenuItem, this.facturasYProductosToolStripMenuItem);

            this.acercaDeToolStripMenuItem = menu("acercaDeToolStripMenuItem", "&Acerca de...", "0", this.acercaDeToolStripMenuItem_Click);
            this.infoCuchillaToolStripMenuItem = menu("infoCuchillaToolStripMenuItem", "&Info", "0", this.infoCuchillaToolStripMenuItem_Click);
            this.infoCuchillaToolStripMenuItem.Visible = false;
            this.ayudaToolStripMenuItem = menu("ayudaToolStripMenuItem", "A&yuda", "0", null,
                this.acercaDeToolStripMenuItem, this.infoCuchillaToolStripMenuItem);

            this.menuStrip1 = new MenuStrip();
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.archivoToolStripMenuItem, this.catalogosToolStripMenuItem, this.financieroToolStripMenuItem,
                this.inventarioToolStripMenuItem, this.reportesToolStripMenuItem, this.facturacionToolStripMenuItem, this.ayudaToolStripMenuItem });

            // Menú contextual del número de ticket (lblTicket_MouseDoubleClick).
            this.marcarVentaAtipicaToolStripMenuItem = menu("marcarVentaAtipicaToolStripMenuItem", "Marcar como venta &atípica", "0", this.marcarVentaAtipicaToolStripMenuItem_Click);
            this.subMenuAtipica = new ContextMenuStrip(this.components);
            this.subMenuAtipica.Name = "subMenuAtipica";
            this.subMenuAtipica.Items.Add(this.marcarVentaAtipicaToolStripMenuItem);

            // Barra de estado: lblNotificaciones debe quedar en el índice 7 (Globales.EstatusBarraEstado.NOTIFICACIONES).
            this.toolStripStatusLabel1 = etiquetaBarra("toolStripStatusLabel1", "Verificar precio", this.toolStripStatusLabel1_Click);
            this.toolPedido = etiquetaBarra("toolPedido", "Pedido", this.toolPedido_Click);
            this.toolCredito = etiquetaBarra("toolCredito", "Crédito", this.toolCredito_Click);
            this.toolClientes = etiquetaBarra("toolClientes", "Clientes", this.toolClientes_Click);
            this.toolProductos = etiquetaBarra("toolProductos", "Productos", this.toolProductos_Click);
            this.toolProveedores = etiquetaBarra("toolProveedores", "Proveedores", this.toolProveedores_Click);
            this.lblNombreUsuario = etiquetaBarra("lblNombreUsuario", "Usuario:", this.lblNombreUsuario_Click);
            this.lblNombreUsuario.Spring = true;
            this.lblNotificaciones = etiquetaBarra("lblNotificaciones", "Notificaciones (0)", this.lblNotificaciones_Click);
            this.statusStrip1 = new StatusStrip();
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel1, this.toolPedido, this.toolCredito, this.toolClientes,
                this.toolProductos, this.toolProveedores, this.lblNombreUsuario, this.lblNotificaciones });

            // Banner: logo, mensaje, fecha y hora.
            this.logoSucursal = new Panel { Name = "logoSucursal", Dock = DockStyle.Left, Width = 190,
                BackgroundImage = Properties.Resources.logo, BackgroundImageLayout = ImageLayout.Zoom };
            this.logoSucursal.DoubleClick += this.logoSucursal_DoubleClick;
            this.lblBanner = new Label { Name = "lblBanner", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold), ForeColor = Color.White };
            this.label3 = new Label { Name = "label3", Text = "Fecha:", Location = new Point(8, 12), AutoSize = true, ForeColor = Color.White };
            this.lblFecha = new Label { Name = "lblFecha", Location = new Point(60, 12), AutoSize = true, ForeColor = Color.White };
            this.label4 = new Label { Name = "label4", Text = "Hora:", Location = new Point(8, 38), AutoSize = true, ForeColor = Color.White };
            this.lblHora = new Label { Name = "lblHora", Location = new Point(60, 38), AutoSize = true, ForeColor = Color.White };
            this.panel5 = new Panel { Name = "panel5", Dock = DockStyle.Right, Width = 180 };
            this.panel5.Controls.AddRange(new Control[] { this.label3, this.lblFecha, this.label4, this.lblHora });
            this.panel5.Paint += this.panel5_Paint;
            this.panelBanner = new Panel { Name = "panelBanner", Dock = DockStyle.Top, Height = 70 };
            this.panelBanner.Controls.AddRange(new Control[] { this.lblBanner, this.panel5, this.logoSucursal });
            this.panelBanner.DoubleClick += this.panelBanner_DoubleClick;

            // Pedidos enviados y recibidos (visible solo cuando el usuario recibe pedidos).
            this.label1 = new Label { Name = "label1", Text = "Del / al:", Location = new Point(8, 22), AutoSize = true };
            this.txtFechaInicial = new DateTimePicker { Name = "txtFechaInicial", Format = DateTimePickerFormat.Short, Location = new Point(60, 18), Size = new Size(95, 20), TabIndex = 20 };
            this.txtFechaInicial.ValueChanged += this.txtFechaInicial_ValueChanged;
            this.txtFechaFinal = new DateTimePicker { Name = "txtFechaFinal", Format = DateTimePickerFormat.Short, Location = new Point(160, 18), Size = new Size(95, 20), TabIndex = 21 };
            this.txtFechaFinal.ValueChanged += this.txtFechaFinal_ValueChanged;
            this.btnActualizar = new Button { Name = "btnActualizar", Text = "Actualizar", Location = new Point(262, 16), Size = new Size(80, 24), TabIndex = 22 };
            this.btnActualizar.Click += this.btnActualizar_Click;
            this.lblRecibidos = new Label { Name = "lblRecibidos", Text = "Recepción de Pedidos [0]", Location = new Point(8, 48), AutoSize = true, Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold) };
            this.cPedido = new ColumnHeader { Text = "Pedido", Width = 60 };
            this.cDescripcion = new ColumnHeader { Text = "Descripción", Width = 120 };
            this.usuarioOrigen = new ColumnHeader { Text = "Usuario origen", Width = 40 };
            this.SucursalOrigen = new ColumnHeader { Text = "Sucursal origen", Width = 40 };
            this.UsuarioDestino = new ColumnHeader { Text = "Usuario destino", Width = 40 };
            this.SucursalDestino = new ColumnHeader { Text = "Sucursal destino", Width = 40 };
            this.tipoNota = new ColumnHeader { Text = "Tipo", Width = 50 };
            this.lstPedidos = new ListView { Name = "lstPedidos", View = View.Details, FullRowSelect = true, MultiSelect = false,
                Location = new Point(8, 68), Size = new Size(336, 200), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 23 };
            this.lstPedidos.Columns.AddRange(new ColumnHeader[] { this.cPedido, this.cDescripcion, this.usuarioOrigen, this.SucursalOrigen, this.UsuarioDestino, this.SucursalDestino, this.tipoNota });
            this.lstPedidos.MouseDoubleClick += this.lstPedidos_MouseDoubleClick;
            this.lblEnvios = new Label { Name = "lblEnvios", Text = "Envío de Pedidos [0]", Location = new Point(8, 276), AutoSize = true, Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold) };
            this.columnHeader1 = new ColumnHeader { Text = "Pedido", Width = 60 };
            this.columnHeader2 = new ColumnHeader { Text = "Descripción", Width = 120 };
            this.columnHeader3 = new ColumnHeader { Text = "Usuario origen", Width = 40 };
            this.columnHeader4 = new ColumnHeader { Text = "Sucursal origen", Width = 40 };
            this.columnHeader5 = new ColumnHeader { Text = "Usuario destino", Width = 40 };
            this.columnHeader6 = new ColumnHeader { Text = "Sucursal destino", Width = 40 };
            this.columnHeader7 = new ColumnHeader { Text = "Tipo", Width = 50 };
            this.lstEnvios = new ListView { Name = "lstEnvios", View = View.Details, FullRowSelect = true, MultiSelect = false,
                Location = new Point(8, 296), Size = new Size(336, 200), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 24 };
            this.lstEnvios.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4, this.columnHeader5, this.columnHeader6, this.columnHeader7 });
            this.lstEnvios.MouseDoubleClick += this.lstEnvios_MouseDoubleClick;
            this.btnImprimirReporte = new Button { Name = "btnImprimirReporte", Text = "Imprimir reporte de recibidos", Location = new Point(8, 504), Size = new Size(200, 26), TabIndex = 25 };
            this.btnImprimirReporte.Click += this.btnImprimirReporte_Click;
            this.grupoPedidos = new GroupBox { Name = "grupoPedidos", Text = "Pedidos", Dock = DockStyle.Fill };
            this.grupoPedidos.Controls.AddRange(new Control[] { this.label1, this.txtFechaInicial, this.txtFechaFinal, this.btnActualizar,
                this.lblRecibidos, this.lstPedidos, this.lblEnvios, this.lstEnvios, this.btnImprimirReporte });
            this.panelPedidos = new Panel { Name = "panelPedidos", Dock = DockStyle.Right, Width = 360, Visible = false };
            this.panelPedidos.Controls.Add(this.grupoPedidos);
            this.panelPedidos.DoubleClick += this.panelPedidos_DoubleClick;

            // Encabezado del ticket: número, estatus, código, quién atendió y devolución.
            this.label12 = new Label { Name = "label12", Text = "Ticket:", Location = new Point(10, 14), AutoSize = true, Font = grande };
            this.lblTicket = new TextBox { Name = "lblTicket", Text = "0", ReadOnly = true, BorderStyle = BorderStyle.None, TabStop = false,
                Location = new Point(80, 8), Size = new Size(130, 30), Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold) };
            this.lblTicket.MouseDoubleClick += this.lblTicket_MouseDoubleClick;
            this.lblEstatusTicket = new Label { Name = "lblEstatusTicket", Location = new Point(220, 10), Size = new Size(220, 28), TextAlign = ContentAlignment.MiddleCenter, Font = grande };
            this.devolver = new CheckBox { Name = "devolver", Text = "Devolución", Location = new Point(460, 14), AutoSize = true, TabIndex = 5 };
            this.devolver.CheckedChanged += this.devolver_CheckedChanged;
            this.label2 = new Label { Name = "label2", Text = "Código:", Location = new Point(10, 56), AutoSize = true, Font = grande };
            this.label2.Click += this.label2_Click;
            this.txtCodigo = new TextBox { Name = "txtCodigo", Location = new Point(90, 52), Size = new Size(250, 26), Font = grande, TabIndex = 0 };
            this.txtCodigo.KeyDown += this.txtCodigo_KeyDown;
            this.label14 = new Label { Name = "label14", Text = "Atendió:", Location = new Point(360, 56), AutoSize = true, Font = grande };
            this.txtAtiende = new TextBox { Name = "txtAtiende", Location = new Point(450, 52), Size = new Size(200, 26), Font = grande, TabIndex = 1 };
            this.txtAtiende.KeyDown += this.txtAtiende_KeyDown;
            this.lblMensaje = new Label { Name = "lblMensaje", Location = new Point(10, 86), Size = new Size(640, 20), ForeColor = Color.DarkRed, Visible = false,
                Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold) };
            this.principal = new Panel { Name = "principal", Dock = DockStyle.Top, Height = 110 };
            this.principal.Controls.AddRange(new Control[] { this.label12, this.lblTicket, this.lblEstatusTicket, this.devolver,
                this.label2, this.txtCodigo, this.label14, this.txtAtiende, this.lblMensaje });
            this.principal.DoubleClick += this.principal_DoubleClick;

            // Renglones del ticket: 0 código (código de barras en Tag), 1 cantidad, 2 descripción, 3 precio,
            // 4 "0", 5 importe, 6 idProducto.
            this.Column1 = new DataGridViewTextBoxColumn { Name = "Column1", HeaderText = "Código", Width = 120 };
            this.Column2 = new DataGridViewTextBoxColumn { Name = "Column2", HeaderText = "Cantidad", Width = 80 };
            this.Column3 = new DataGridViewTextBoxColumn { Name = "Column3", HeaderText = "Descripción", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.Column4 = new DataGridViewTextBoxColumn { Name = "Column4", HeaderText = "Precio", ReadOnly = true, Width = 90 };
            this.Column5 = new DataGridViewTextBoxColumn { Name = "Column5", HeaderText = "Descuento", ReadOnly = true, Visible = false };
            this.Column6 = new DataGridViewTextBoxColumn { Name = "Column6", HeaderText = "Importe", ReadOnly = true, Width = 100 };
            this.Column7 = new DataGridViewTextBoxColumn { Name = "Column7", HeaderText = "idProducto", ReadOnly = true, Visible = false };
            this.productos = new DataGridView { Name = "productos", Dock = DockStyle.Fill, AllowUserToAddRows = false, MultiSelect = false,
                RowHeadersWidth = 24, TabIndex = 2, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize };
            this.productos.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7 });
            this.productos.CellClick += this.productos_CellClick;
            this.productos.CellEndEdit += this.productos_CellEndEdit;
            this.productos.CellValidating += this.productos_CellValidating;
            this.productos.Leave += this.productos_Leave;
            this.groupBox2 = new GroupBox { Name = "groupBox2", Text = "Productos", Dock = DockStyle.Fill };
            this.groupBox2.Controls.Add(this.productos);

            // Búsqueda de un ticket guardado (número y fecha; Enter en la fecha).
            this.label5 = new Label { Name = "label5", Text = "Ticket:", Location = new Point(10, 24), AutoSize = true };
            this.txtTicket = new TextBox { Name = "txtTicket", Location = new Point(60, 20), Size = new Size(90, 20), TabIndex = 10 };
            this.txtTicket.KeyPress += this.txtTicket_KeyPress;
            this.label6 = new Label { Name = "label6", Text = "Fecha:", Location = new Point(10, 52), AutoSize = true };
            this.txtFecha = new DateTimePicker { Name = "txtFecha", Format = DateTimePickerFormat.Short, Location = new Point(60, 48), Size = new Size(90, 20), TabIndex = 11 };
            this.txtFecha.KeyDown += this.txtFecha_KeyDown;
            this.txtFecha.ValueChanged += this.txtFecha_ValueChanged;
            this.button4 = new Button { Name = "button4", Text = "&Buscar", Location = new Point(60, 76), Size = new Size(90, 26), TabIndex = 12 };
            this.button4.Click += this.button4_Click;
            this.groupBox3 = new GroupBox { Name = "groupBox3", Text = "Buscar ticket", Location = new Point(6, 4), Size = new Size(165, 112) };
            this.groupBox3.Controls.AddRange(new Control[] { this.label5, this.txtTicket, this.label6, this.txtFecha, this.button4 });

            // Totales y descuento.
            this.label7 = new Label { Name = "label7", Text = "Subtotal:", Location = new Point(10, 22), AutoSize = true };
            this.txtSubtotal = new TextBox { Name = "txtSubtotal", Text = "0.00", ReadOnly = true, TextAlign = HorizontalAlignment.Right, Location = new Point(80, 18), Size = new Size(100, 20), TabStop = false };
            this.label8 = new Label { Name = "label8", Text = "IVA:", Location = new Point(10, 48), AutoSize = true };
            this.txtIva = new TextBox { Name = "txtIva", Text = "0.00", ReadOnly = true, TextAlign = HorizontalAlignment.Right, Location = new Point(80, 44), Size = new Size(100, 20), TabStop = false };
            this.label9 = new Label { Name = "label9", Text = "Total:", Location = new Point(10, 78), AutoSize = true, Font = grande };
            this.txtTotal = new TextBox { Name = "txtTotal", Text = "0.00", ReadOnly = true, TextAlign = HorizontalAlignment.Right, Location = new Point(80, 72), Size = new Size(100, 26), Font = grande, TabStop = false };
            this.label10 = new Label { Name = "label10", Text = "Descuento:", Location = new Point(196, 22), AutoSize = true };
            this.txtDescuento = new TextBox { Name = "txtDescuento", Text = "0.00", TextAlign = HorizontalAlignment.Right, Location = new Point(266, 18), Size = new Size(70, 20), TabIndex = 13 };
            this.txtDescuento.KeyPress += this.txtDescuento_KeyPress;
            this.txtDescuento.KeyDown += this.txtDescuento_KeyDown;
            this.cmdDescuento = new Button { Name = "cmdDescuento", Text = "Aplicar", Location = new Point(342, 16), Size = new Size(60, 24), TabIndex = 14 };
            this.cmdDescuento.Click += this.cmdDescuento_Click;
            this.label11 = new Label { Name = "label11", Text = "Tipo de descuento:", Location = new Point(196, 48), AutoSize = true };
            this.radioButton1 = new RadioButton { Name = "radioButton1", Text = "Ninguno", Checked = true, Location = new Point(196, 68), Size = new Size(80, 20) };
            this.radioButton2 = new RadioButton { Name = "radioButton2", Text = "Importe", Location = new Point(280, 68), Size = new Size(76, 20) };
            this.radioButton3 = new RadioButton { Name = "radioButton3", Text = "%", Location = new Point(358, 68), Size = new Size(44, 20) };
            this.groupBox4 = new GroupBox { Name = "groupBox4", Text = "Totales", Location = new Point(176, 4), Size = new Size(410, 112) };
            this.groupBox4.Controls.AddRange(new Control[] { this.label7, this.txtSubtotal, this.label8, this.txtIva, this.label9, this.txtTotal,
                this.label10, this.txtDescuento, this.cmdDescuento, this.label11, this.radioButton1, this.radioButton2, this.radioButton3 });

            // Botones del ticket.
            this.button1 = new Button { Name = "button1", Text = "&Guardar", Location = new Point(594, 10), Size = new Size(110, 30), TabIndex = 3 };
            this.button1.Click += this.button1_Click;
            this.button2 = new Button { Name = "button2", Text = "&Nueva venta", Location = new Point(710, 10), Size = new Size(110, 30), TabIndex = 4 };
            this.button2.Click += this.button2_Click;
            this.button6 = new Button { Name = "button6", Text = "&Reimprimir", Location = new Point(594, 46), Size = new Size(110, 30), TabIndex = 15 };
            this.button6.Click += this.button6_Click;
            this.button7 = new Button { Name = "button7", Text = "Cancelar &ticket", Location = new Point(710, 46), Size = new Size(110, 30), Enabled = false, TabIndex = 16 };
            this.button7.Click += this.button7_Click;
            this.btnPagar = new Button { Name = "btnPagar", Text = "&Pagar", Location = new Point(594, 82), Size = new Size(110, 30), Enabled = false, TabIndex = 17 };
            this.btnPagar.Click += this.btnPagar_Click;
            this.btnTransformar = new Button { Name = "btnTransformar", Text = "Trans&formar", Location = new Point(710, 82), Size = new Size(110, 30), TabIndex = 18 };
            this.btnTransformar.Click += this.btnTransformar_Click;
            this.button5 = new Button { Name = "button5", Text = "Prueba de impresión", Location = new Point(826, 46), Size = new Size(140, 30), TabIndex = 19 };
            this.button5.Click += this.button5_Click;
            this.button3 = new Button { Name = "button3", Text = "&Salir", Location = new Point(826, 82), Size = new Size(140, 30), TabIndex = 20 };
            this.button3.Click += this.button3_Click;
            // btnAcciones_Click está vacío: el botón se crea oculto.
            this.btnAcciones = new Button { Name = "btnAcciones", Text = "Acciones", Location = new Point(826, 10), Size = new Size(110, 30), Visible = false };
            this.btnAcciones.Click += this.btnAcciones_Click;
            this.panel1 = new Panel { Name = "panel1", Dock = DockStyle.Bottom, Height = 122 };
            this.panel1.Controls.AddRange(new Control[] { this.groupBox3, this.groupBox4, this.button1, this.button2, this.button6, this.button7,
                this.btnPagar, this.btnTransformar, this.button5, this.button3, this.btnAcciones });

            this.panelPrincipal = new Panel { Name = "panelPrincipal", Dock = DockStyle.Fill };
            this.panelPrincipal.Controls.AddRange(new Control[] { this.groupBox2, this.panel1, this.principal });
            this.panelPrincipal.DoubleClick += this.panelPrincipal_DoubleClick;

            this.imgCargar = new PictureBox { Name = "imgCargar", Image = Properties.Resources.progreso2, SizeMode = PictureBoxSizeMode.AutoSize, Visible = false };

            // Temporizadores.
            this.timer1 = new Timer(this.components) { Interval = 1000, Enabled = true };
            this.timer1.Tick += this.timer1_Tick;
            this.banner = new Timer(this.components) { Interval = 1000 };
            this.timerPedidos = new Timer(this.components) { Interval = 60000 };
            this.timerPedidos.Tick += this.timerPedidos_Tick;
            this.timNotificaciones = new Timer(this.components) { Interval = 60000, Enabled = true };
            this.timNotificaciones.Tick += this.timNotificaciones_Tick;

            // frmPuntoDeVenta: el menú queda directamente en la ventana (Seguridad.ActivarControles lo busca ahí).
            this.ClientSize = new Size(1280, 760);
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.panelPrincipal);
            this.Controls.Add(this.panelPedidos);
            this.Controls.Add(this.panelBanner);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.KeyPreview = true;
            this.Name = "frmPuntoDeVenta";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Punto de Venta";
            this.WindowState = FormWindowState.Maximized;
            this.Load += this.frmPuntoDeVenta_Load;
            this.KeyDown += this.frmPuntoDeVenta_KeyDown;
            this.Resize += this.frmPuntoDeVenta_Resize;
        }
    }
}
