using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Envío de una nota entre sucursales. origen 0: pedido recibido (Aceptar toma la mercancía de la existencia
    /// y lo marca recibido; Visualizar imprime la remisión), 1: pedido enviado (registrar la salida con chofer,
    /// checador y observación), 2: nota por enviar, abierta desde la ventana de la nota (sus renglones locales; sucursal
    /// y usuario destino; Aceptar la envía, publica sus renglones en el central y, como la surte el destino, regresa a
    /// la existencia del origen la mercancía que la nota ya había sacado).
    /// Códigos de accionesEnvios que esta ventana pone en Envio.opcion: 12 cambio de estatus
    /// (CambiarEstatusInternet), 13 contador de impresión (AumentarContadorImpresion).
    /// Estatus del envío: 1 enviado, 2 cancelado, 3 en camino, 4 recibido.
    /// </summary>
    public partial class frmEnviar : Form
    {
        public const int OPCION_CAMBIAR_ESTATUS = 12;
        public const int OPCION_CONTADOR_IMPRESION = 13;
        public int origen;
        Envio oEnvio = new Envio();
        DataTable productos = new DataTable();
        string informacion = "";
        static readonly string[] estatusEnvio = { "", "Enviado", "Cancelado", "En camino", "Recibido" };

        public frmEnviar()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Carga el envío (o la nota por enviar, origen 2) con sus productos y muestra la ventana.
        /// </summary>
        public void Inicializar(string idPedido, string descripcion, string cliente, string entrega, int opcion, int idUsuarioOrigen,
            int idSucursalOrigen, int idUsuarioDestino, int idSucursalDestino, string tipo, int estatus)
        {
            oEnvio.idPedido = int.Parse(idPedido);
            oEnvio.descripcion = descripcion;
            oEnvio.cliente = cliente;
            oEnvio.entrega = entrega;
            oEnvio.opcion = opcion;
            oEnvio.idUsuarioOrigen = idUsuarioOrigen;
            oEnvio.idSucursalOrigen = idSucursalOrigen;
            oEnvio.idUsuarioDestino = idUsuarioDestino;
            oEnvio.idSucursalDestino = idSucursalDestino;
            oEnvio.tipo = int.Parse(tipo);
            oEnvio.estatus = estatus;
            this.Text = (origen == 0 ? "Recepción de " : "Envío de ") + Globales.tipoNota(oEnvio.tipo, idPedido);
            grpRecepcion.Visible = origen == 0;
            grpSalida.Visible = btnSalida.Visible = origen == 1;
            grpDestino.Visible = origen == 2;
            if (origen == 2)
            {
                btnVisualizar.Visible = false;
                informacion = string.Format("{0}\nCliente: {1}\nEntrega: {2}", descripcion, cliente, entrega);
                cargarSucursales();
            }
            else if (oEnvio.ObtenerInformacionEnvio() == 0)
            {
                DataRow envio = Globales.oQueryInternetBuscaEnvios.Resultado.Rows[0];
                informacion = string.Format("{0}   Fecha: {1}   Estatus: {2}\nDe la sucursal {3} (usuario {4}) a la sucursal {5} (usuario {6})\nCliente: {7}   Entrega: {8}\nEnvía: {9}   Recibe: {10}   Total: {11:N2}",
                    envio["descripcion"], envio["fecha"], estatusEnvio[int.Parse(envio["estatusEnvio"].ToString())], envio["idSucursalOrigen"], envio["idUsuarioOrigen"],
                    envio["idSucursalDestino"], envio["idUsuarioDestino"], envio["cliente"], envio["entrega"], envio["envia"], envio["recibe"], envio["total"]);
                oEnvio.descripcion = envio["descripcion"].ToString();
                oEnvio.cliente = envio["cliente"].ToString();
                oEnvio.entrega = envio["entrega"].ToString();
                txtChofer.Text = envio["chofer"].ToString();
                txtChecador.Text = envio["checador"].ToString();
                txtObservacionSalida.Text = envio["observacionSalida"].ToString();
                txtObservacionEntrega.Text = envio["observacionEntrega"].ToString();
            }
            lblEnvio.Text = informacion;
            if (origen == 2)
                cargarRenglonesNota();
            else if (oEnvio.ObtenerInformacionEnvioProductos() == 0)
                productos = Globales.oQueryInternetInformacionEnvios.Resultado.Copy();
            dgvProductos.DataSource = productos;
            this.Show();
        }

        /// <summary>
        /// La nota por enviar aún no está en el central: sus renglones se leen en la sucursal (BuscarPedido o
        /// BuscarCredito, que toma el tipo de Globales.TipoNota), con las columnas de la op 3.
        /// </summary>
        private void cargarRenglonesNota()
        {
            productos.Columns.Add("codigoInterno");
            productos.Columns.Add("descripcion");
            foreach (string columna in new[] { "cantidad", "precio", "importe" })
                productos.Columns.Add(columna, typeof(double));
            Globales.TipoNota = oEnvio.tipo;
            Pedido oPedido = new Pedido();
            oPedido.idPedido = oEnvio.idPedido;
            if ((oEnvio.tipo == (int)Pedido.TipoEmision.PEDIDO ? oPedido.BuscarPedido() : oPedido.BuscarCredito()) != 0)
                return;
            // El total del envío es el de la nota (con IVA), no la suma de los renglones.
            oEnvio.total = double.Parse(Globales.oQuery.Resultado.Rows[0]["monto"].ToString());
            foreach (DataRow fila in Globales.oQuery.Resultado.Rows)
            {
                double cantidad = double.Parse(fila["cantidad"].ToString()), precio = double.Parse(fila["precio"].ToString());
                if (cantidad != 0)
                    productos.Rows.Add(fila["codigoInterno"], fila["producto"], cantidad, precio, Math.Round(cantidad * precio, 2));
            }
        }

        private void cargarSucursales()
        {
            if (new Sucursal().CargarSucursalesInternet() != 0)
                return;
            DataTable sucursales = Globales.oQueryInternetInformacionEnvios.Resultado.Copy();
            sucursales.DefaultView.RowFilter = string.Format("{0} <> {1}", sucursales.Columns[0].ColumnName, oEnvio.idSucursalOrigen);
            cmbSucursal.ValueMember = sucursales.Columns[0].ColumnName;
            cmbSucursal.DisplayMember = sucursales.Columns[1].ColumnName;
            cmbSucursal.DataSource = sucursales.DefaultView;
        }

        private void cmbSucursal_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbUsuario.DataSource = null;
            if (cmbSucursal.SelectedValue == null || cmbSucursal.SelectedValue is DataRowView)
                return;
            Usuario oUsuario = new Usuario();
            oUsuario.idSucursal = int.Parse(cmbSucursal.SelectedValue.ToString());
            if (oUsuario.ObtenerUsuariosEnvio() != 0)
                return;
            DataTable usuarios = Globales.oQueryInternetInformacionEnvios.Resultado.Copy();
            cmbUsuario.ValueMember = usuarios.Columns[0].ColumnName;
            cmbUsuario.DisplayMember = usuarios.Columns[1].ColumnName;
            cmbUsuario.DataSource = usuarios;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (origen == 2)
            {
                enviar();
                return;
            }
            oEnvio.ObservacionEntrega = txtObservacionEntrega.Text.Trim();
            // La base del destino no tiene la nota: los renglones son los que dio el central (op 3).
            string renglones = string.Concat(productos.Rows.Cast<DataRow>().Select(r => string.Format(CultureInfo.InvariantCulture,
                "{0}|{1};", r["codigoInterno"], r["cantidad"])));
            if (oEnvio.DescargarInventarioPedidoRecibido(renglones) != 0)
            {
                MessageBox.Show("No se pudo tomar de la existencia la mercancía del pedido " + oEnvio.idPedido + ".", this.Text);
                return;
            }
            cambiarEstatus(4, "El pedido se recibió correctamente.");
        }

        private void btnSalida_Click(object sender, EventArgs e)
        {
            oEnvio.chofer = txtChofer.Text.Trim();
            oEnvio.checador = txtChecador.Text.Trim();
            oEnvio.observacionSalida = txtObservacionSalida.Text.Trim();
            cambiarEstatus(3, "Se registró la salida del pedido.");
        }

        private void cambiarEstatus(int estatus, string mensaje)
        {
            oEnvio.opcion = OPCION_CAMBIAR_ESTATUS;
            oEnvio.estatus = estatus;
            if (oEnvio.CambiarEstatusInternet() != 0)
            {
                MessageBox.Show("No se pudo cambiar el estatus del envío en el servidor central.", this.Text);
                return;
            }
            MessageBox.Show(mensaje, this.Text);
            this.Close();
        }

        private void enviar()
        {
            if (cmbSucursal.SelectedValue == null || cmbUsuario.SelectedValue == null)
            {
                MessageBox.Show("Seleccione la sucursal y el usuario que recibe.", "Envío de Pedidos");
                return;
            }
            oEnvio.idSucursalDestino = int.Parse(cmbSucursal.SelectedValue.ToString());
            oEnvio.idUsuarioDestino = int.Parse(cmbUsuario.SelectedValue.ToString());
            oEnvio.envia = Globales.nombreUsuario;
            oEnvio.recibe = cmbUsuario.Text;
            // Se envía por cobrar (pagado 0): todo el total queda por cobrar.
            oEnvio.montoRestante = oEnvio.total;
            Globales.TipoNota = oEnvio.tipo;  // GuardarEnvio y GuardarEnvioInternet toman de aquí el tipo de la nota
            if (oEnvio.ValidaEnvioExistente() != 0)
            {
                MessageBox.Show("El pedido " + oEnvio.idPedido + " ya fue enviado.", "Envío de Pedidos");
                return;
            }
            if (oEnvio.GuardarEnvio() != 0)
                return;
            if (oEnvio.GuardarEnvioInternet() != 0)
            {
                MessageBox.Show("No se pudo registrar el envío en el servidor central.", "Envío de Pedidos");
                return;
            }
            // Los renglones de la nota quedan en el central para la sucursal destino (op 3).
            string renglones = string.Concat(productos.Rows.Cast<DataRow>().Select(r => string.Format(CultureInfo.InvariantCulture,
                "{0}|{1}|{2}|{3}\n", r["cantidad"], r["precio"], r["codigoInterno"], r["descripcion"])));
            string aviso = oEnvio.GuardarEnvioProductosInternet(renglones) == 0 ? "" : "\nNo se publicaron los productos en el servidor central.";
            if (oEnvio.RegresarInventarioPedidoEnvio() != 0) aviso += "\nNo se regresó mercancía a la existencia.";
            MessageBox.Show("El pedido se envió a la sucursal " + cmbSucursal.Text + "." + aviso, "Envío de Pedidos");
            this.Close();
        }

        /// <summary>Imprime la remisión del pedido recibido y cuenta la impresión en ambos servidores.</summary>
        private void btnVisualizar_Click(object sender, EventArgs e)
        {
            oEnvio.opcion = OPCION_CONTADOR_IMPRESION;
            if (oEnvio.AumentarContadorImpresion() != 0)
            {
                MessageBox.Show("No se pudo registrar la impresión en el servidor central.", this.Text);
                return;
            }
            bool reimpresion = Globales.registrarInformacionPedido(oEnvio) == 1;
            StringBuilder texto = new StringBuilder();
            texto.AppendLine((reimpresion ? "REIMPRESION " : "") + this.Text);
            texto.AppendLine(informacion);
            foreach (DataRow fila in productos.Rows)
                texto.AppendLine(string.Join("  ", fila.ItemArray));
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraRemision"], texto.ToString());
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEnviar_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmEnviar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
