/*
 * Holds event handlers and helpers for the point-of-sale form. They print a Crystal Reports
 * summary of sent orders, turn the current ticket's products into an order, credit or no-shipping
 * note, change and apply panel colors, and poll notifications in the background. The report
 * filters listaPedidosEnviados by the two date pickers, fills a DataTable of string columns, sets
 * formula fields and prints to the printer stored under impresoraPresupuesto. The abrirVentana
 * methods set Globales.TipoNota and Globales.esRecepcion first, then reuse an owned window of the
 * right type or create one, passing the productos table when transforming a ticket. The
 * notification timer starts an asynchronous search whose worker updates the status bar through
 * Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using SelbeFen.Formularios;
using System.Data.OleDb;
using OfficeOpenXml;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Xml.Xsl;
using System.Drawing.Printing;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, IReceptorBusqueda
    {
        #region EVENTOS

        #region Reportes

        /// <summary>
        /// Funcion que genera el reporte de pedidos enviados pagados dentro del
        /// rango de fechas seleccionado y lo envia a la impresora
        /// </summary>
        private void impresionReporteRecibidos()
        {
            Boolean existeInformacion = false;
            // A new report object is built on every call into the oReporteRecibidos field; it
            // stays non-null only when at least one order falls in the range.
            oReporteRecibidos = new reporteRecibidos();

            DataSet ds = new DataSet();
            DataTable resultados = new DataTable();
            Double totalPagado = 0;
            Double totalPorPagar = 0;
            Double totalPedidos = 0;
            // All columns are strings and rows are added by position, so the values in Rows.Add
            // must follow this exact order: firmas lands in importeNota, montoAbono in pagado,
            // montoRestante in campo1, fechaPago in campo2 and the status text in campo3.
            resultados.Columns.Add("fecha", typeof(string));
            resultados.Columns.Add("idPedido", typeof(string));
            resultados.Columns.Add("chofer", typeof(string));
            resultados.Columns.Add("importeNota", typeof(string));
            resultados.Columns.Add("pagado", typeof(string));
            resultados.Columns.Add("origen", typeof(string));
            resultados.Columns.Add("tipoNota", typeof(string));
            resultados.Columns.Add("feria", typeof(string));
            resultados.Columns.Add("campo1", typeof(string));
            resultados.Columns.Add("campo2", typeof(string));
            resultados.Columns.Add("campo3", typeof(string));
            resultados.Columns.Add("campo4", typeof(string));
            resultados.Columns.Add("campo5", typeof(string));

            foreach (pedidosEnviados pe in listaPedidosEnviados)
            {

                // Both ends of the range are inclusive, so an order paid exactly on the start or
                // end date is kept. A FormatException from DateTime.Parse here or Double.Parse
                // below ends the method before anything is printed.
                if (DateTime.Parse(pe.fechaPago) >= DateTime.Parse(txtFechaInicial.Text)
                    && DateTime.Parse(pe.fechaPago) <= DateTime.Parse(txtFechaFinal.Text))
                {
                    existeInformacion = true;
                    // Totals are summed as doubles from the text fields; for example montoAbono
                    // values "100" and "50.5" give totalPagado 150.5, which ToString("N") shows
                    // with two decimals and the culture's group separator.
                    totalPagado += Double.Parse(pe.montoAbono);
                    totalPorPagar += Double.Parse(pe.montoRestante);
                    totalPedidos += Double.Parse(pe.firmas);
                    {
                        resultados.Rows.Add(
                        pe.fecha,
                        pe.idPedido,
                        pe.chofer,
                        pe.firmas,
                        pe.montoAbono,
                        this.obtenerSucursal(pe.idSucursalOrigen),
                        pe.tipo,
                        "",
                        pe.montoRestante,
                        pe.fechaPago,
                        this.estatusPedidoEnviado(pe.pagado),
                        "",
                        ""
                        );
                    }
                }                
            }
            // With no order in range, the report field is reset to null and nothing is sent to the
            // printer.
            if (!existeInformacion)
            {
                oReporteRecibidos = null;
                return;
            }
            ds.Tables.Add(resultados);
            // Each formula value is wrapped in single quotes so the Crystal formula reads it as a
            // string literal rather than an expression.
            oReporteRecibidos.DataDefinition.FormulaFields["totalPorCobrar"].Text = "'" + totalPorPagar.ToString("N") + "'";
            oReporteRecibidos.DataDefinition.FormulaFields["totalPagado"].Text = "'" + totalPagado.ToString("N") + "'";
            oReporteRecibidos.DataDefinition.FormulaFields["totalPedidos"].Text = "'" + totalPedidos.ToString("N") + "'";
            // totalReporte is set to an empty string literal, so the report shows nothing for it.
            oReporteRecibidos.DataDefinition.FormulaFields["totalReporte"].Text = "''";

            String rangoFechas = "";
            // Only the date parts of the pickers are compared, so equal days with different times
            // give the single-date wording instead of a range.
            if (txtFechaInicial.Value.Date == txtFechaFinal.Value.Date)
                rangoFechas = "Fecha del reporte: " + txtFechaInicial.Value.ToShortDateString();
            else
                rangoFechas = "Rango del reporte: " + txtFechaInicial.Value.ToShortDateString() + " - " + txtFechaFinal.Value.ToShortDateString();

            oReporteRecibidos.DataDefinition.FormulaFields["rangoFechas"].Text = "'" + rangoFechas + "'";


            // The data source must be attached before printing, because the rows and formula
            // fields are read at print time.
            oReporteRecibidos.SetDataSource(ds);
                PrinterSettings pscurrentPrinterSettings = new PrinterSettings();
                // The target printer is looked up by the key "impresoraPresupuesto" in the global
                // printer list.
                pscurrentPrinterSettings.PrinterName = Globales.listaImpresoras["impresoraPresupuesto"];
                PageSettings psnewPageSettings = new PageSettings(pscurrentPrinterSettings);
                psnewPageSettings.Margins.Left = 1;
                psnewPageSettings.Margins.Top = 0;
                psnewPageSettings.Margins.Right = 1;
                psnewPageSettings.Margins.Bottom = 1;
                // The Crystal page margins repeat the same left, top, right, bottom values (1, 0,
                // 1, 1) given to PageSettings above.
                PageMargins margins = new PageMargins(1, 0, 1, 1);

                oReporteRecibidos.PrintOptions.ApplyPageMargins(margins);
                oReporteRecibidos.PrintToPrinter(pscurrentPrinterSettings, psnewPageSettings, false);
        }


        /// <summary>
        /// Maps a branch id string to its display name for the origen column; any other id,
        /// including null, gives an empty string.
        /// </summary>
        private String obtenerSucursal(String origen)
        {
            switch (origen)
            {
                case "1":
                    return "M. Aleman";
                case "2":
                    return "Huinala";
                case "3":
                    return "El Triunfo";
                case "4":
                    return "Cedis";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Turns a paid-status code into the text shown in the report, for example "1" gives "Pago
        /// parcial"; unknown codes give an empty string.
        /// </summary>
        private String estatusPedidoEnviado(String idEstatus)
        {
            String estatus = "";
            switch (idEstatus)
            {
                case "0":
                    estatus = "Por Cobrar";
                    break;
                case "1":
                    estatus = "Pago parcial";
                    break;
                case "2":
                    estatus = "Pagado";
                    break;
                case "3":
                    estatus = "Por Firma";
                    break;
                default:
                    estatus = "";
                    break;
            }
            return estatus;
        }
        #endregion

        #region LLAMADAS DE EVENTOS

        /// <summary>
        /// Any KeyDown that reaches the form clears the message label.
        /// </summary>
        private void frmPuntoDeVenta_KeyDown(object sender, KeyEventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        #endregion

        #region CAMBIOS DE FORMULARIO

        /// <summary>
        /// Changing either report date clears any message shown for the previous range.
        /// </summary>
        private void txtFechaInicial_ValueChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFechaFinal_ValueChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }

        private void txtFecha_ValueChanged(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
        }
        #endregion

        /// <summary>
        /// clic en el boton flotante Ordenes de Traspaso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ordenDeTraspasoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The transfer window opens filtered to pending transfers through this global value,
            // so it must be set before abrirOrdenCompra.
            Globales.TipoOrden = (int)Globales.TipoOrdenTraspaso.PENDIENTES;

            this.abrirOrdenCompra();
        }

        #region TICKETS
        /*Funcionalidad del nuevo boton de transformar ticket a pedido/credito */
        private void btnTransformar_Click(object sender, EventArgs e)
        {
            // A ticket without product rows cannot be transformed; the message is shown against
            // txtCodigo and no choice window opens.
            if (productos.Rows.Count < 1)
            {
                Globales.establecerMensaje(lblMensaje, "No se han especificado Productos.", txtCodigo);
                return;
            }

            // The choice window returns which kind of document to build; true puts the chosen
            // window in transformation mode, and any other returned value leaves the ticket as it
            // is.
            switch (new frmTransformarTicket().inicializar())
            { 
                case Globales.TransformarProductosTicket.VENTANA_PEDIDOS :
                    this.abrirVentanaPedidos(true);
                   
                    break;
                case Globales.TransformarProductosTicket.VENTANA_CREDITOS:
                    this.abrirVentanaCreditos(true);
                    break;
                case Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO:
                    this.abrirVentanaNotasSinEnvio(true);
                    break;
                default:
                    break;
            }
        }

        private void abrirVentanaNotasSinEnvio(Boolean esTransformacion)
        {
            // TipoNota NOTASIN and esRecepcion 0 are set globally before the window is found or created.
            Globales.TipoNota = (int)Pedido.TipoEmision.NOTASIN;
            Globales.esRecepcion = 0;
            Cursor.Current = Cursors.WaitCursor;
            // Only windows shown with this form as owner appear in OwnedForms, and the first
            // frmNotaSinEnvio found is reused.
            frmNotaSinEnvio ventana = null;
            foreach (Form ownedSinEnvio in this.OwnedForms)
            {
                if (ownedSinEnvio is frmNotaSinEnvio)
                {
                    ventana = (frmNotaSinEnvio)ownedSinEnvio;
                    break;
                }
            }
            // An existing window is only restored, retitled and focused; the ticket products are
            // passed only when a new window is created.
            if (ventana != null)
            {
                ventana.Show();
                ventana.WindowState = FormWindowState.Normal;
                ventana.Text = "Nueva Nota sin Envío";
                ventana.Focus();
            }
            else
            {
                // The new window replaces whatever the sinEnvio field held before.
                sinEnvio = new frmNotaSinEnvio();
                sinEnvio.Text = "Nueva Nota sin Envío";
                // In transformation mode the new window is not shown here.
                // inicializarTransformacion gets the ticket products and this form instead.
                if (!esTransformacion)
                    sinEnvio.Show(this);
                else
                {
                    sinEnvio.inicializarTransformacion(productos, this);
                }
            }
            // The cursor is reset here because the form-building work above runs on the UI thread.
            Cursor.Current = Cursors.Default;
        }

        private void abrirVentanaCreditos(Boolean esTransformacion)
        {
            // TipoNota CREDITO marks a credit. It is global state, like in the other abrirVentana
            // methods.
            Globales.TipoNota = (int)Pedido.TipoEmision.CREDITO;
            Globales.esRecepcion = 0;
            Cursor.Current = Cursors.WaitCursor;
            frmCredito ventana = null;
            // Same lookup as for no-shipping notes: the first owned frmCredito is reused instead
            // of opening a second one.
            foreach (Form ownedCredito in this.OwnedForms)
            {
                if (ownedCredito is frmCredito)
                {
                    ventana = (frmCredito)ownedCredito;
                    break;
                }
            }
            if (ventana != null)
            {
                ventana.Show();
                ventana.WindowState = FormWindowState.Normal;
                ventana.Text = "Crédito";
                ventana.Focus();
            }
            else
            {
                // Show(this) makes the new credit window owned by this form, which lets the
                // OwnedForms search above find it on the next call.
                creditos = new frmCredito();
                creditos.Text = "Crédito";
                if (!esTransformacion)
                    creditos.Show(this);
                else
                {
                    creditos.inicializarTransformacion(productos, this);
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void abrirVentanaPedidos(Boolean esTransformacion)
        {
            Cursor.Current = Cursors.WaitCursor;
            // TipoNota PEDIDO marks an order. Unlike the other two, the title of an existing window is
            // left as it is.
            Globales.TipoNota = (int)Pedido.TipoEmision.PEDIDO;
            Globales.esRecepcion = 0;
            frmPedido ventana = null;
            // The first owned frmPedido found is reused; in that case productos is not handed over
            // even in transformation mode.
            foreach (Form ownedPedido in this.OwnedForms)
            {
                if (ownedPedido is frmPedido)
                {
                    ventana = (frmPedido)ownedPedido;
                    break;
                }
            }
            if (ventana != null)
            {
                ventana.Show();
                ventana.WindowState = FormWindowState.Normal;
                ventana.Focus();
            }
            else
            {
                // The new order window is stored in the pedidos field and keeps its own title.
                pedidos = new frmPedido();


                if (!esTransformacion)
                    pedidos.Show(this);
                else
                {

                    pedidos.inicializarTransformacion(productos, this);
                }
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region ZONA CAMBIO COLORES

        private void contenedor_Enter(object sender, EventArgs e)
        {

        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void panelBanner_DoubleClick(object sender, EventArgs e)
        {
            // Color editing is available only when Globales.permisosUsuario contains this
            // permission code; otherwise the double-click does nothing.
            if(!Globales.permisosUsuario.Contains("9111999"))
                return;

            // The banner, logo and panel5 share one color element, matching the PANEL_BANNER case
            // in cambiarColorElementos.
            List<Control> controls = new List<Control>(){
                panelBanner,
                logoSucursal,
                panel5
            };


            oColores.cambiarFondo(Globales.ColorElemento.PANEL_BANNER, controls, oQueryColores);
        }

        private void logoSucursal_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the logo does the same as double-clicking the banner, so either
            // control opens the banner color change.
            if (!Globales.permisosUsuario.Contains("9111999"))
                return;
            
            List<Control> controls = new List<Control>(){
                panelBanner,
                logoSucursal,
                panel5
            };


            oColores.cambiarFondo(Globales.ColorElemento.PANEL_BANNER, controls, oQueryColores);
        }

        private void panelPrincipal_DoubleClick(object sender, EventArgs e)
        {
            if (!Globales.permisosUsuario.Contains("9111999"))
                return;

            // The main panel has its own color element and is the only control changed.
            List<Control> controls = new List<Control>(){
                panelPrincipal
            };

            oColores.cambiarFondo(Globales.ColorElemento.PANEL_PRINCIPAL, controls, oQueryColores);
        }

        private void panelPedidos_DoubleClick(object sender, EventArgs e)
        {
            if (!Globales.permisosUsuario.Contains("9111999"))
                return;

            // The orders panel is changed alone under PANEL_PEDIDOS.
            List<Control> controls = new List<Control>(){
                panelPedidos


            };
            oColores.cambiarFondo(Globales.ColorElemento.PANEL_PEDIDOS, controls, oQueryColores);
        }

        private void principal_DoubleClick(object sender, EventArgs e)
        {
            if (!Globales.permisosUsuario.Contains("9111999"))
                return;

            // The ticket area and its label share PANEL_TICKETS so both keep the same background.
            List<Control> controls = new List<Control>(){
                principal,
                lblTicket
            };

            oColores.cambiarFondo(Globales.ColorElemento.PANEL_TICKETS, controls, oQueryColores);
        }

        /// <summary>
        /// Esta funcion se encarga de cambiar los colores los colores de los paneles en el formulario.
        /// </summary>
        private void cambiarColorElementos()
        {
            Globales.ColorElemento color;

            // Each key is a numeric string cast to ColorElemento, and each value holds "r,g,b";
            // for example "240,240,240" becomes Color.FromArgb(240, 240, 240).
            foreach (String k in Globales.colorElementos.Keys)
            {
                

                // A value with fewer than three parts throws IndexOutOfRangeException, and a
                // component outside 0 to 255 makes Color.FromArgb throw.
                String[] datos = Globales.colorElementos[k].Split(',') ;

                // Casting an int to the enum never fails, so a key with no matching member falls
                // to the default case and is ignored.
                color = (Globales.ColorElemento)int.Parse(k);
                switch (color)
                {
                    case Globales.ColorElemento.PANEL_PRINCIPAL:
                        panelPrincipal.BackColor = Color.FromArgb(int.Parse(datos[0]),int.Parse(datos[1]), int.Parse(datos[2]));
                        break;
                    case Globales.ColorElemento.PANEL_PEDIDOS:
                        panelPedidos.BackColor = Color.FromArgb(int.Parse(datos[0]), int.Parse(datos[1]), int.Parse(datos[2]));
                        break;
                    case Globales.ColorElemento.PANEL_BANNER:
                        panelBanner.BackColor = Color.FromArgb(int.Parse(datos[0]), int.Parse(datos[1]), int.Parse(datos[2]));
                        logoSucursal.BackColor = Color.FromArgb(int.Parse(datos[0]), int.Parse(datos[1]), int.Parse(datos[2]));
                        panel5.BackColor = Color.FromArgb(int.Parse(datos[0]), int.Parse(datos[1]), int.Parse(datos[2]));
                        break;
                    case Globales.ColorElemento.PANEL_TICKETS:
                        principal.BackColor = Color.FromArgb(int.Parse(datos[0]), int.Parse(datos[1]), int.Parse(datos[2]));
                        lblTicket.BackColor = Color.FromArgb(int.Parse(datos[0]), int.Parse(datos[1]), int.Parse(datos[2]));
                        break;
                    // These two banner background elements are accepted but change no control
                    // here.
                    case Globales.ColorElemento.FONDO_BANNER_PRIMARIO:
                        
                        break;
                    case Globales.ColorElemento.FONDO_BANNER_SECUNDARIO:
                        
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #endregion



        private void lblNotificaciones_Click(object sender, EventArgs e)
        {

            // The notifications window is created only when the global list has entries; with an
            // empty list the click does nothing.
            if (Globales.listaNotificaciones.Count > 0)
            {
                frmNotificaciones ventana = new frmNotificaciones();
                ventana.inicializar(Globales.listaNotificaciones);
            }
                
        }

        private void timNotificaciones_Tick(object sender, EventArgs e)
        {
            // Every timer tick starts a new background search.
            buscarNotificaciones();
        }

        private void buscarNotificaciones()
        {
            // The loading image is shown and centered on the UI thread before the search starts.
            imgCargar.Visible = true;
            Globales.centrarControl(imgCargar);

            delegados.llamadaBuscaRecepcionPedidos = new Delegados.LlamadaBuscaRecepcionPedidos(this.buscarNuevasNotificaciones);
            // Delegate BeginInvoke runs buscarNuevasNotificaciones on a thread-pool thread. When
            // it ends, the callback, also off the UI thread, passes the result to terminarBusqueda
            // and then hides imgCargar through delegados.modificarControles.
            delegados.asyncrona = delegados.llamadaBuscaRecepcionPedidos.BeginInvoke(delegate(IAsyncResult res)
            {
                terminarBusqueda(res);
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
            }, delegados.llamadaBuscaRecepcionPedidos);
            

        }

        /// <summary>
        /// Runs on the worker thread, so label text is set through statusStrip1.Invoke. A return of
        /// 0 from ObtenerNotificaciones shows the list count with a red tone, for example
        /// "Notificaciones (3)"; any other result shows "(0)" in green.
        /// </summary>
        private void buscarNuevasNotificaciones()
        {
            if (oNotificacion.ObtenerNotificaciones() == 0)
            {
                statusStrip1.Invoke(new Action(() => lblNotificaciones.Text = "Notificaciones (" + Globales.listaNotificaciones.Count + ")"));
                delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, statusStrip1, Color.FromArgb(255, 128, 128), (int)Globales.EstatusBarraEstado.NOTIFICACIONES);
                
            }
            else
            {
                statusStrip1.Invoke(new Action(() => lblNotificaciones.Text = "Notificaciones (0)"));
                delegados.modificarControles(Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO, statusStrip1, Color.FromArgb(0, 192, 0), (int)Globales.EstatusBarraEstado.NOTIFICACIONES);

            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // The button prints the current ticket.
            this.impresionTicket();
        }

        private void lblNombreUsuario_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only when called from Dispose(true), before the
            // base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
