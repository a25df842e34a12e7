/*
 * Loads shipments for a date range on a background thread, splits them into received orders
 * (lstPedidos) and sent ones (lstEnvios), colours each row by its status, and keeps a formatted
 * copy of the received rows in listaPedidosEnviados for the report button.
 * buscaPedidosEnviadosRecibidos disables the refresh and print buttons and starts buscarEnvios
 * through a delegate's BeginInvoke. The completion callback calls terminarBusqueda to collect any
 * error, then re-enables the buttons. Double-clicking a row opens frmEnviar with the values kept
 * in that row's sub-items. The rest of the partial class handles menu and toolbar items, many of
 * which reuse an owned form of a given type if one is open or else create one owned by this form,
 * and the ticket status in lblEstatusTicket, which drives paying and marking a sale as atypical.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelbeFen.Modulos;
using SelbeFen.Clases;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.CrystalReports;
using System.Drawing.Printing;
using System.Timers;
using System.Drawing.Imaging;
namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, IReceptorBusqueda
    {
        /// <summary>
        /// Runs on the thread-pool thread started by buscaPedidosEnviadosRecibidos. Every list, row
        /// colour and label change here goes through delegados.modificarControles, not through
        /// direct property sets as in buscaPedidosEnviadosRecibidos, which runs on the UI thread.
        /// </summary>
        private void buscarEnvios()
        {
            // cRec and cEnv count the rows added to each list. Each is incremented only after its
            // row is coloured, so it also gives the index of the row just added: the third
            // received row is coloured at index 2, then cRec becomes 3. The final values go into
            // the label counts.
            int cRec = 0, cEnv = 0;

            // Both lists and listaPedidosEnviados are cleared before the query, so a failed query
            // leaves them empty and the labels end at [0].
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW, "", null, this.lstPedidos, null, false, null);
            delegados.modificarControles(Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW, "", null, this.lstEnvios, null, false, null);
            // The date pickers are written into oEnvio as yyyy-MM-dd text; they must be set before
            // ObtenerEnvios is called.
            oEnvio.fechaInicial = this.txtFechaInicial.Value.ToString("yyyy-MM-dd");
            oEnvio.fechaFinal = this.txtFechaFinal.Value.ToString("yyyy-MM-dd");
            this.listaPedidosEnviados.Clear();
            // A return of 0 is taken as success, and the rows are then read from
            // Globales.oQueryInternetBuscaEnvios.Resultado, not from oEnvio. Any other return
            // skips the loop.
            if (oEnvio.ObtenerEnvios()==0)
            {
                foreach(DataRow ren in Globales.oQueryInternetBuscaEnvios.Resultado.Rows)
                {
                   // Only rows whose recibido column reads exactly "1" go to lstPedidos and the
                   // report list. Every other value, including an empty one, goes to lstEnvios
                   // only.
                   if(ren["recibido"].ToString() == "1"){
                        // The item text is idPedido, which makes it sub-item 0. The next columns
                        // are sub-items 1 to 7 in this order: descripcion, idUsuarioOrigen,
                        // idSucursalOrigen, idUsuarioDestino, idSucursalDestino, tipo,
                        // estatusEnvio. Both double-click handlers read them by these indexes, so
                        // the order must stay the same.
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ITEM_LIST_VIEW, ren["idPedido"].ToString(), null, this.lstPedidos, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["descripcion"].ToString(), null, this.lstPedidos, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idUsuarioOrigen"].ToString(), null, this.lstPedidos, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idSucursalOrigen"].ToString(), null, this.lstPedidos, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idUsuarioDestino"].ToString(), null, this.lstPedidos, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idSucursalDestino"].ToString(), null, this.lstPedidos, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["tipo"].ToString(), null, this.lstPedidos, null, false, null);
                        // Sub-item 7, past the visible columns, keeps the row's status for the
                        // double-click.
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["estatusEnvio"].ToString(), null, this.lstPedidos, null, false, null);
                        // The status goes into the form-level estatusEnvio. int.Parse throws on a
                        // non-integer status, which ends the whole search and reaches
                        // terminarBusqueda through EndInvoke. Values 1 to 4 pick a row colour, and
                        // any other value leaves the default colour.
                        estatusEnvio = int.Parse(ren["estatusEnvio"].ToString());
                        if( estatusEnvio == 1) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstPedidos, Color.SkyBlue, cRec, 0);
                        if (estatusEnvio == 2) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstPedidos, Color.Red, cRec, 0);
                        if (estatusEnvio == 3) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstPedidos, Color.Yellow, cRec, 0);
                        if (estatusEnvio == 4) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstPedidos, Color.Green, cRec, 0);

                        // Only received rows get a pedidosEnviados entry, and its amounts are
                        // stored as text already formatted for the report.
                        pedidosEnviados item = new pedidosEnviados();
                        item.fecha = ren["fecha"].ToString();
                        item.idPedido = ren["idPedido"].ToString();
                        item.pagado = ren["pagado"].ToString();
                        item.idSucursalOrigen = ren["idSucursalOrigen"].ToString();
                        item.tipo = ren["tipo"].ToString();
                        item.chofer = ren["chofer"].ToString();
                        // double.Parse and ToString("N") both use the current culture. Under a
                        // culture with comma grouping and two decimals, 1234.5 becomes "1,234.50".
                        // An empty or non-numeric amount throws and ends the search, as a bad
                        // status does.
                        item.importe = double.Parse(ren["importe"].ToString()).ToString("N");
                        // Only the first ten characters of the payment date text are kept. A value
                        // shorter than ten characters makes Substring throw.
                        item.fechaPago = ren["fechaPago"].ToString().Substring(0, 10);
                        item.montoAbono = double.Parse( ren["montoAbono"].ToString()).ToString("N");
                        item.montoRestante = double.Parse(ren["montoRestante"].ToString()).ToString("N");
                        item.idSucursalPago = ren["idSucursalPago"].ToString();
                        item.firmas = "0.00";
                        // When pagado is "3", the whole importe counts as firmas and nothing
                        // remains: importe 500 gives firmas "500.00" and montoRestante "0.00".
                        // Otherwise firmas stays "0.00" and montoRestante keeps the query's
                        // formatted value.
                        if (item.pagado == "3")
                        {
                            item.firmas = double.Parse(ren["importe"].ToString()).ToString("N");
                            item.montoRestante = "0.00";
                        }

                        listaPedidosEnviados.Add(item);

                        cRec++;
                    }
                    else{
                        // Sent shipments get the same eight columns and colours but nothing in
                        // listaPedidosEnviados, so they never reach the report.
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_ITEM_LIST_VIEW, ren["idPedido"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["descripcion"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idUsuarioOrigen"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idSucursalOrigen"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idUsuarioDestino"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["idSucursalDestino"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["tipo"].ToString(), null, this.lstEnvios, null, false, null);
                        delegados.modificarControles(Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW, ren["estatusEnvio"].ToString(), null, this.lstEnvios, null, false, null);
                        estatusEnvio = int.Parse(ren["estatusEnvio"].ToString());
                        if (estatusEnvio == 1) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstEnvios, Color.SkyBlue, cEnv, 0);
                        if (estatusEnvio == 2) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstEnvios, Color.Red, cEnv, 0);
                        if (estatusEnvio == 3) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstEnvios, Color.Yellow, cEnv, 0);
                        if (estatusEnvio == 4) delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW, this.lstEnvios, Color.Green, cEnv, 0);
                        // cEnv is independent of cRec, so the row indexes of each list start at 0.
                        cEnv++;
                    }
                }
            }
            // These labels are set even when ObtenerEnvios fails, and then show [0].
            delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "Recepción de Pedidos" + " [" + cRec.ToString() + "]", null, this.lblRecibidos, null, false, null);
            delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, "Envío de Pedidos" + " [" + cEnv.ToString() + "]", null, this.lblEnvios, null, false, null);
        }
        private void lstPedidos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Only the first selected row is used. With nothing selected, the double-click only
            // toggles the cursor.
            if (lstPedidos.SelectedItems.Count > 0)
            {
                // A new frmEnviar replaces the field on every double-click. Here origen is 0,
                // while the sent list sets 1.
                enviar = new frmEnviar();
                enviar.origen = 0;

                // The status passed here is the selected row's, kept in sub-item 7. Sub-items 2
                // to 5 must hold whole numbers or int.Parse throws.
                enviar.Inicializar(
                    lstPedidos.SelectedItems[0].Text,
                    "",
                    "",
                    "",
                    3, int.Parse(lstPedidos.SelectedItems[0].SubItems[2].Text), int.Parse(lstPedidos.SelectedItems[0].SubItems[3].Text), int.Parse(lstPedidos.SelectedItems[0].SubItems[4].Text), int.Parse(lstPedidos.SelectedItems[0].SubItems[5].Text), lstPedidos.SelectedItems[0].SubItems[6].Text, int.Parse(lstPedidos.SelectedItems[0].SubItems[7].Text));

            }
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Runs on the UI thread. It resets the labels and shows imgCargar directly, then hands
        /// buscarEnvios to a delegate whose BeginInvoke runs it on a thread-pool thread and returns
        /// at once.
        /// </summary>
        private void buscaPedidosEnviadosRecibidos()
        {            
            imgCargar.Visible = true;
            // The buttons stay disabled until the callback runs, so a second search cannot start
            // and the report cannot read the lists while one is running and clearing them.
            btnActualizar.Enabled = false;
            btnImprimirReporte.Enabled = false;
            lblEnvios.Text = "Envío de Pedidos [0]";
            lblRecibidos.Text = "Recepción de Pedidos [0]";
            Globales.centrarControl(imgCargar);
            // The delegate itself is passed as the async state, so terminarBusqueda can cast
            // AsyncState back and call EndInvoke on the same instance. The IAsyncResult is kept in
            // delegados.asyncrona.
            delegados.llamadaBuscaRecepcionPedidos = new Delegados.LlamadaBuscaRecepcionPedidos(buscarEnvios);
            delegados.asyncrona = delegados.llamadaBuscaRecepcionPedidos.BeginInvoke(delegate(IAsyncResult res)
            {
                // The callback runs on the worker thread once buscarEnvios returns or throws.
                // terminarBusqueda runs first, so an error is shown before the buttons and loading
                // image are restored, and they are restored in both cases.
                terminarBusqueda(res);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizar, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnImprimirReporte, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, delegados.llamadaBuscaRecepcionPedidos);

        }

        /// <summary>
        /// Ends a background search started with its delegate as the state, on the worker thread,
        /// and shows the search's exception, if any, in lblMensaje.
        /// </summary>
        private void terminarBusqueda(IAsyncResult res)
        {
            // EndInvoke rethrows any exception raised inside buscarEnvios, such as a failed
            // int.Parse or Substring. That rethrow is how a failure reaches this catch.
            try { ((Delegados.LlamadaBuscaRecepcionPedidos)res.AsyncState).EndInvoke(res); }
            catch (Exception ex)
            {
                // The message text is set before the label is made visible.
                delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, ex.Message, null, lblMensaje, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, lblMensaje, null, true, null);
            }
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            // Hides any message left by an earlier search or action before the new search starts.
            Globales.ocultarMensaje(lblMensaje);
            buscaPedidosEnviadosRecibidos();
        }

        private void lstEnvios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (lstEnvios.SelectedItems.Count > 0)
            {
                enviar = new frmEnviar();
                // origen 1 marks the sent list. The accept and view buttons are hidden before
                // Inicializar, and the same sub-item indexes as in the received list are read.
                enviar.origen = 1;
                enviar.btnAceptar.Visible = false;
                enviar.btnVisualizar.Visible = false;
                // Like the received list, this passes the selected shipment's own status.
                enviar.Inicializar(
                    lstEnvios.SelectedItems[0].Text,
                    "",
                    "",
                    "",
                    3, int.Parse(lstEnvios.SelectedItems[0].SubItems[2].Text), int.Parse(lstEnvios.SelectedItems[0].SubItems[3].Text), int.Parse(lstEnvios.SelectedItems[0].SubItems[4].Text), int.Parse(lstEnvios.SelectedItems[0].SubItems[5].Text), lstEnvios.SelectedItems[0].SubItems[6].Text, int.Parse(lstEnvios.SelectedItems[0].SubItems[7].Text));
            }
            Cursor.Current = Cursors.Default;
        }
       
        /// <summary>
        /// Reuses an open frmActualizarPrecios only if this form owns it. Only forms shown with
        /// Show(this) appear in OwnedForms, so one opened any other way is not found and a second
        /// one is created. A found form is shown, restored from minimized and focused. Otherwise a
        /// new one is stored in actualizaPrecios and shown owned by this form.
        /// </summary>
        private void actualizacionDePreciosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmActualizarPrecios frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmActualizarPrecios)
                {
                    frm = (frmActualizarPrecios)item;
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
                actualizaPrecios = new frmActualizarPrecios();
                actualizaPrecios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
        private void txtDescuento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering for the discount box is left to Globales.soloNumeros, which also
            // receives the box itself. The ticket box below passes only the event to
            // Globales.Numeros.
            Globales.soloNumeros(e, txtDescuento);
        }

        private void txtTicket_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.Numeros(e);
        }

        private void txtDescuento_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter applies the discount.
            // Shift+Enter does not equal Keys.Return.
            if (e.KeyData == Keys.Return) calcularDescuento();
        }

        private void btnAcciones_Click(object sender, EventArgs e)
        {
        }

        private void acercaDeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new frmInfo is opened modally each time, and this form waits until it closes.
            frmInfo info = new frmInfo();
            info.ShowDialog();
        }

        private void toolProductos_Click(object sender, EventArgs e)
        {
            // The toolbar handlers call the menu handlers with a null sender and null arguments,
            // so those handlers must not read either.
            productosToolStripMenuItem_Click(null, null);
        }

        private void toolProveedores_Click(object sender, EventArgs e)
        {
            proveedoresToolStripMenuItem_Click(null, null);
        }

        private void toolClientes_Click(object sender, EventArgs e)
        {
            clientesToolStripMenuItem_Click(null, null);
        }

        private void toolCredito_Click(object sender, EventArgs e)
        {
            nuevoCreditoToolStripMenuItem_Click(null, null);
        }

        private void toolPedido_Click(object sender, EventArgs e)
        {
            nuevoPedidoToolStripMenuItem_Click(null, null);
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
            verificaPrecioToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Same find-or-create pattern as the price update, for frmCambiosSucursales stored in
        /// cambiosSucursales.
        /// </summary>
        private void obtenerCambiosDeSucursalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmCambiosSucursales frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmCambiosSucursales)
                {
                    frm = (frmCambiosSucursales)item;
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
                cambiosSucursales = new frmCambiosSucursales();
                cambiosSucursales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void ordenDeCompraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TipoOrden is set to 0 before abrirOrdenCompra, which reuses an open owned
            // frmOrdenCompra rather than creating one.
            Globales.TipoOrden = 0;
            abrirOrdenCompra();
        }
        /// <summary>
        /// Shared find-or-create for frmOrdenCompra. A new instance is kept in ordenCompra and
        /// owned by this form, so the next call finds it.
        /// </summary>
        private void abrirOrdenCompra()
        {
            Cursor.Current = Cursors.WaitCursor;

            frmOrdenCompra frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmOrdenCompra)
                {
                    frm = (frmOrdenCompra)item;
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
                ordenCompra = new frmOrdenCompra();
                ordenCompra.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            frmPagar pagar = new frmPagar();
            // A ticket whose status text contains Pagado opens pagar with the same arguments, but
            // the result is ignored. txtTotal and lblTicket must hold numbers, or Parse throws
            // before frmPagar does anything.
            if (lblEstatusTicket.Text.IndexOf("Pagado") >= 0)
            {
                pagar.pagar(1, double.Parse(txtTotal.Text), int.Parse(lblTicket.Text), txtFecha.Text, lblEstatusTicket.Text, false);
            }
            else
            {
                // For any other status, a result of 0 from pagar leads to oVenta.CancelarVenta
                // with Operacion 24 and the ticket date rewritten as yyyy-MM-dd. Only when that
                // also returns 0 does the status switch to 3, which shows Pagado, so the next
                // click takes the first branch.
                if (pagar.pagar(1, double.Parse(txtTotal.Text), int.Parse(lblTicket.Text), txtFecha.Text, lblEstatusTicket.Text, false) == 0)
                {
                    oVenta.cadenaInsert = "";
                    oVenta.fechaInicio = DateTime.Parse(txtFecha.Text).ToString("yyyy-MM-dd");
                    oVenta.Operacion = 24;
                    if(oVenta.CancelarVenta()==0)
                    {
                        cambiarEstatus(3);
                    }
                }
            }
        }
        private void cambiarEstatus(int estatus){

            // Maps a status code to label colour, label text and pay button: 1 Impreso, 2
            // Cancelado, 3 Pagado, 10 No encontrado. Any other code leaves all three unchanged but
            // still runs the atypical check below.
            switch (estatus)
            {
                case 1:
                    lblEstatusTicket.BackColor = Color.Yellow;
                    lblEstatusTicket.Text = "Impreso";
                    // The pay button is enabled only when Globales.permisosUsuario contains that
                    // code. Cases 2 and 10 disable it but keep its text, for example Ver Pagos
                    // left from a paid ticket.
                    btnPagar.Enabled = Globales.permisosUsuario.Contains("666777");
                    btnPagar.Text = "&Pagar";
                    break;
                case 2:
                    lblEstatusTicket.BackColor = Color.DarkRed;
                    lblEstatusTicket.Text = "Cancelado";
                    btnPagar.Enabled = false;
                    break;
                case 3:
                    lblEstatusTicket.BackColor = Color.Green;
                    lblEstatusTicket.Text = "Pagado";
                    btnPagar.Text = "Ver Pagos";
                    btnPagar.Enabled = Globales.permisosUsuario.Contains("666777");
                    break;
                case 10:
                    lblEstatusTicket.BackColor = Color.DarkRed;
                    lblEstatusTicket.Text = "No encontrado";
                    btnPagar.Enabled = false;
                    break;
            }

            // Ticket 0 skips the atypical check. Otherwise the label and the text just set are
            // passed to Venta.buscarVentaAtipica. lblTicket must hold an integer, or int.Parse
            // throws.
            if(int.Parse(lblTicket.Text) > 0)
            Venta.buscarVentaAtipica(1, lblTicket.Text, txtFecha.Value.ToString("yyyy-MM-dd"), lblEstatusTicket, lblEstatusTicket.Text);

        }
        /// <summary>
        /// Same find-or-create pattern for frmReporteDeMovimientos, stored in reporteDeMovimientos.
        /// </summary>
        private void deMovimientosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmReporteDeMovimientos frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmReporteDeMovimientos)
                {
                    frm = (frmReporteDeMovimientos)item;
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
                reporteDeMovimientos = new frmReporteDeMovimientos();
                reporteDeMovimientos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same find-or-create pattern for frmParametrosGenerales, stored in parametrosGenerales.
        /// </summary>
        private void parametrosGeneralesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmParametrosGenerales frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmParametrosGenerales)
                {
                    frm = (frmParametrosGenerales)item;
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
                parametrosGenerales = new frmParametrosGenerales();
                parametrosGenerales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same find-or-create pattern for frmCalendario, stored in calendario.
        /// </summary>
        private void calendarioDeComprasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmCalendario frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmCalendario)
                {
                    frm = (frmCalendario)item;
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
                calendario = new frmCalendario();
                calendario.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same find-or-create pattern for frmReporteOrdenCompra, stored in reporteOrdenCompra.
        /// </summary>
        private void ordenDeCompraToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmReporteOrdenCompra frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmReporteOrdenCompra)
                {
                    frm = (frmReporteOrdenCompra)item;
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
                reporteOrdenCompra = new frmReporteOrdenCompra();
                reporteOrdenCompra.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same find-or-create pattern for frmCalendarioConteo, stored in calendarioConteo.
        /// </summary>
        private void calendarioDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmCalendarioConteo frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmCalendarioConteo)
                {
                    frm = (frmCalendarioConteo)item;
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
                calendarioConteo = new frmCalendarioConteo();
                calendarioConteo.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void marcarVentaAtipicaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            autenticar = new frmAutenticar();
            string observ = "";
            // Marking a sale as atypical needs a successful authentication first. It fills
            // idUsuarioAutoriza and the observation that are saved with the mark.
            if (autenticar.Inicializar(ref this.idUsuarioAutoriza, ref observ, 0) == 0)
            {
                // The sale is identified by the ticket text and the date picker's day. The status
                // label and its current text are passed along with the observation and the
                // authorizing user.
                Venta.marcarVentaAtipica(1, lblTicket.Text, txtFecha.Value.ToString("yyyy-MM-dd"), observ, idUsuarioAutoriza, lblEstatusTicket, lblEstatusTicket.Text);
            }
            else autenticar = null;
        }

        private void lblTicket_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Returns when the ticket is 0 or the status text contains ATIPICA after its first
            // character, because IndexOf > 0 does not count a match at position 0. Trim allows
            // surrounding spaces, but a non-number still throws.
            if (int.Parse(lblTicket.Text.Trim()) == 0 || lblEstatusTicket.Text.IndexOf("ATIPICA") > 0) return;
            // Cursor.Position is in screen coordinates, which is what the menu's Show takes, so
            // the menu opens at the pointer.
            subMenuAtipica.Show(Cursor.Position);
        }

        /// <summary>
        /// Same find-or-create pattern for frmClasificarProductos, stored in clasificarProductos.
        /// </summary>
        private void clasificarProductosAYBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmClasificarProductos frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmClasificarProductos)
                {
                    frm = (frmClasificarProductos)item;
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
                clasificarProductos = new frmClasificarProductos();
                clasificarProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same find-or-create pattern for frmCalendarioCompras, stored in calendarioCompras.
        /// </summary>
        private void calendarioDeComprasToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmCalendarioCompras frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmCalendarioCompras)
                {
                    frm = (frmCalendarioCompras)item;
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
                calendarioCompras = new frmCalendarioCompras();
                calendarioCompras.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Same find-or-create pattern for frmReportesVarios, stored in reportesVarios.
        /// </summary>
        private void otrosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmReportesVarios frm = null;

            foreach (Form item in this.OwnedForms)
            {
                if (item is frmReportesVarios)
                {
                    frm = (frmReportesVarios)item;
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
                reportesVarios = new frmReportesVarios();
                reportesVarios.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }
        private void btnImprimirReporte_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            // listaPedidosEnviados holds only received rows from the last search. A search that
            // found only sent shipments therefore also gets this message.
            if (listaPedidosEnviados.Count == 0)
            {
                MessageBox.Show("No hay registros para generar el reporte", this.Text);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is set before the report is built and reset after it, on the UI
            // thread.
            impresionReporteRecibidos();
            
            Cursor.Current = Cursors.Default;

        }
    }

}
