/*
 * Prints sale tickets on the ticket printer chosen in Globales.listaImpresoras and handles the
 * sale window's other commands. button6 picks a ticket layout from the "sucursal" app setting.
 * impresionTicket draws through the VB6-compatible Printer object, while impresionEpson and
 * impresionNuevaHuinalaTicketEpson build a plain string and send it raw with RawPrinterHelper.
 * Every layout reads the same form state: lblTicket, lblFecha/lblHora or fechaTicket, the
 * productos grid, txtTotal and txtAtiende. The rest covers ticket cancellation with authorisation,
 * the return toggle, removing zero-quantity rows, order polling, and menu items that reuse an
 * already open owned window or create and own a new one.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using Microsoft.VisualBasic;
using SelbeFen.Modulos;
namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, IReceptorBusqueda
    {

        #region Impresion

        /// <summary>
        /// Lays the ticket out on the VB6-compatible Printer object: logo, seven header lines from
        /// app settings, date and time, ticket number, one block per grid row, total, attendant and
        /// footer. Font properties set before each Print apply to everything printed after them, so
        /// each size or bold change has to stay ahead of the text it is meant for.
        /// </summary>
        private void impresionTicket()
        {
            Printer impresora = null;
            PrinterCollection impresoras = GlobalModule.Printers;
            // The printer name must be stored under the key "impresoraTicket". Without that key a
            // message is shown and nothing is printed.
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            
                //el usuario indico la impresora, buscamos entre las impresoras la coincidente

                for (int i = 0; i < impresoras.Count; i++)
                {
                    // The configured name is compared with == against each installed DeviceName,
                    // which is an exact, case-sensitive match, and the first match wins.
                    if (impresoras[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                    {
                        impresora = impresoras[i];
                        break;
                    }
                }
            
            // A name that is configured but matches no installed printer gets the same message, so
            // both failures look identical to the user.
            if (impresora == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            // The logo is painted before any text, and the blank lines that follow push the header
            // below it.
            impresora.PaintPicture(Properties.Resources.logo, 400, 50, 10000, 4000, 0, 0, float.NaN, float.NaN);

            impresora.Print("\n", "\n", "\n", "\n", "\n", "\n");

            impresora.FontName = "Verdana";
            impresora.FontSize = 7;
            impresora.FontBold = true;
            // AppSettings returns null for a missing key, and ToString on null throws, so all
            // seven lineaEpson keys must exist. The leading spaces are the only horizontal
            // placement each header line gets.
            impresora.Print("       " + ConfigurationManager.AppSettings["lineaEpson1"].ToString());
            impresora.FontBold = false;

            impresora.Print(ConfigurationManager.AppSettings["lineaEpson2"].ToString());
            impresora.Print("                " + ConfigurationManager.AppSettings["lineaEpson3"].ToString());
            impresora.Print("            " + ConfigurationManager.AppSettings["lineaEpson4"].ToString());
            impresora.Print("             " + ConfigurationManager.AppSettings["lineaEpson5"].ToString());
            impresora.Print("                " + ConfigurationManager.AppSettings["lineaEpson6"].ToString());
            impresora.Print("            " + ConfigurationManager.AppSettings["lineaEpson7"].ToString());
            // This layout always takes the date and time from the labels, while the raw layouts
            // prefer fechaTicket when it is set.
            impresora.Print("                  " + lblFecha.Text + "       " + lblHora.Text);

            impresora.FontSize = 4;
            impresora.Print("___________________________________________________________________________________");
            impresora.FontSize = 6;

            impresora.FontBold = true;
            // The devolver checkbox picks the caption. The number is zero-padded to six digits, so
            // "42" prints as "000042". A non-numeric lblTicket throws FormatException.
            impresora.Print((!(devolver.Checked)?"                                TICKET #: " : "                       DEVOLUCION #: ")+ int.Parse(lblTicket.Text).ToString("000000"));
            impresora.FontBold = false;

            // Each grid row prints as three lines: column 0, then column 2, then columns 1, 3 and
            // 5. In the third line the separate Print arguments go into successive print zones.
            foreach (DataGridViewRow row in productos.Rows)
            {
                impresora.FontSize = 6;
                impresora.Print(row.Cells[0].Value.ToString());
                impresora.Print(row.Cells[2].Value.ToString());
                // A column 1 value of exactly 0.5 or 0.6 prints as "1/2", and any other value
                // prints as stored, so 2 prints "2". double.Parse uses the current culture and
                // throws on text it cannot read. A null cell Value throws on ToString.
                impresora.Print((double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString()) == 0.6 ? "1/2" : row.Cells[1].Value.ToString()), row.Cells[3].Value.ToString(), row.Cells[5].Value.ToString());
            }

            impresora.FontSize = 9;
            impresora.FontBold = true;
            // The empty first argument fills the first print zone, which shifts "TOTAL:" and the
            // amount into the next two zones.
            impresora.Print("", "TOTAL: ", txtTotal.Text);
            impresora.FontBold = false;

            impresora.FontSize = 4;
            impresora.Print("___________________________________________________________________________________");
            impresora.FontSize = 5;
            // The attendant name comes from txtAtiende as typed and goes into the zone after the
            // label.
            impresora.Print("                                     LO ATENDIÓ:", txtAtiende.Text);

            impresora.FontSize = 4;
            impresora.Print("___________________________________________________________________________________");

            impresora.FontSize = 5;
            impresora.FontBold = true;
            impresora.Print("                                    \"Tenemos tu herramienta\"");
            impresora.Print("                                      Gracias por tu compra \n\n");
            impresora.FontBold = false;

            // Empty arguments skip print zones so the contact text lands in separate columns.
            impresora.Print("", "WhatsApp: 00 0000 0000", "", "http://tienda.example");
            impresora.Write("__");

            // EndDoc closes the print job and releases it to the spooler. Any output after this
            // call would begin a new document.
            impresora.EndDoc();
        }

        /// <summary>
        /// Builds the same ticket data as one plain string with "\n" line breaks and "\t" column
        /// separators, then sends it raw to the printer by name. The Printer lookup only confirms
        /// that the configured name matches an installed printer before anything is sent.
        /// </summary>
        private void impresionEpson()
        {
            string texto = "";
            Printer impresora = null;

            PrinterCollection impresoras = GlobalModule.Printers;

            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            //el usuario indico la impresora, buscamos entre las impresoras la coincidente

            for (int i = 0; i < impresoras.Count; i++)
            {
                if (impresoras[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    impresora = impresoras[i];
                    break;
                }
            }
            if (impresora == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            impresora.FontName = "Verdana";

            texto = texto +ConfigurationManager.AppSettings["lineaEpson1"].ToString()+"\n";

            texto = texto + ConfigurationManager.AppSettings["lineaEpson2"].ToString()+"\n";
            texto = texto + ConfigurationManager.AppSettings["lineaEpson3"].ToString()+"\n";
            texto = texto + ConfigurationManager.AppSettings["lineaEpson4"].ToString()+"\n";
            texto = texto + ConfigurationManager.AppSettings["lineaEpson5"].ToString()+"\n";
            texto = texto + ConfigurationManager.AppSettings["lineaEpson6"].ToString()+"\n";
            texto = texto + ConfigurationManager.AppSettings["lineaEpson7"].ToString()+"\n";
            // When fechaTicket is empty the labels are used. Otherwise its first 10 characters
            // print as the date and the rest as the time, so a value shorter than 10 characters
            // throws ArgumentOutOfRangeException.
            texto += fechaTicket== ""?"     "+lblFecha.Text+"       "+lblHora.Text:
                                      "     " + fechaTicket.Substring(0,10) + "       " + fechaTicket.Substring(10);
            texto += "\n________________________________________\n";
            // Same number rule as the drawn ticket: six digits, zero-padded, with the caption
            // chosen by devolver.
            texto = texto + (!(devolver.Checked)?"           TICKET #: ":"       DEVOLUCION #: ") +int.Parse(lblTicket.Text).ToString("000000")+"\n";

            foreach (DataGridViewRow row in productos.Rows)
            {
                texto = texto + row.Cells[0].Value.ToString() + "\n";
                texto = texto + row.Cells[2].Value.ToString() + "\n";
                // Tabs separate columns 1, 3 and 5 here, so their alignment depends on how the
                // printer expands tab characters. The quantity rule that turns 0.5 or 0.6 into
                // "1/2" matches the drawn ticket.
                texto = texto + (double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString())==0.6 ? "1/2" : row.Cells[1].Value.ToString()) + "\t" + row.Cells[3].Value.ToString() + "\t" + row.Cells[5].Value.ToString() +
                    "\n";
            }

            texto = texto + "\n           TOTAL: " + txtTotal.Text + "\n\n";

            texto += "________________________________________\n";

            texto = texto + "          LO ATENDIO:" + txtAtiende.Text + "\n";

            texto += "________________________________________\n";


            // The run of trailing newlines advances the paper past the footer line.
            texto += "     ¡GRACIAS POR SU PREFERENCIA!\n\n\n\n\n\n\n\n\n";
            

            // The raw text goes to the configured name string, not to the Printer object found
            // above.
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], texto);
        }

        #endregion

        /// <summary>
        /// KeyData includes modifier keys, so only a plain Enter triggers the lookup and
        /// Shift+Enter does not. A blank txtTicket skips buscarInformacionTicket.
        /// </summary>
        private void txtFecha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (txtTicket.Text.Trim().Length == 0) return;
                buscarInformacionTicket();
            }
        }

        /// <summary>
        /// A plain Enter in the attendant box saves the sale. The wait cursor is shown only while
        /// guardarVenta runs.
        /// </summary>
        private void txtAtiende_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                Cursor.Current = Cursors.WaitCursor;

                guardarVenta();

                Cursor.Current = Cursors.Default;

            }
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Leaving the grid removes every row whose column 1 parses to zero and then recomputes
        /// totals, so the totals never count zero-quantity lines.
        /// </summary>
        private void productos_Leave(object sender, EventArgs e)
        {
            // The rows are copied to a list first because removing rows from productos.Rows while
            // enumerating it directly would break the enumeration.
            foreach (DataGridViewRow r in this.productos.Rows.Cast<DataGridViewRow>().ToList())
            {
                // Column 1 must parse as a number. For example, a value of "0" or "0.00" is
                // removed, while "0.5" is kept.
                if (double.Parse(r.Cells[1].Value.ToString()) == 0)
                {
                    this.productos.Rows.Remove(r);
                }
            }
            // calcularTotales runs after all removals, so the total reflects the final row set.
            calcularTotales();

        }

        private void nuevoCreditoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TipoNota CREDITO selects the credit note type; the same window is opened with MAYOREO
            // for wholesale, so this value must be set before it is shown.
            Globales.TipoNota = (int)Pedido.TipoEmision.CREDITO;

            // esRecepcion is set to 0 before the window is created or shown.
            Globales.esRecepcion = 0;

            Cursor.Current = Cursors.WaitCursor;

            frmCredito creditos = null;

            // An already open frmCredito owned by this form is reused, so only one credit or
            // wholesale window exists at a time.
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCredito)
                {
                    creditos = (frmCredito)f;
                    break;
                }
            }

            if (creditos != null)
            {
                creditos.Show();
                creditos.WindowState = FormWindowState.Normal;
                creditos.Text = "Crédito";
                creditos.Focus();
            }
            else
            {
                // The local variable shadows the field of the same name. The new window is stored
                // in the field and shown with this form as owner, which puts it in OwnedForms for
                // the next search.
                this.creditos = new frmCredito();
                this.creditos.Text = "Crédito";
                this.creditos.Show(this);
            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Uses the same reuse-or-create pattern for the payments window: restore and focus an
        /// owned frmPagos if one exists, otherwise create one owned by this form.
        /// </summary>
        private void pagosYLiquidacionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            Cursor.Current = Cursors.WaitCursor;

            frmPagos pagoFacturas = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmPagos)
                {
                    pagoFacturas = (frmPagos)f;
                    break;
                }
            }

            if (pagoFacturas != null)
            {
                pagoFacturas.Show();
                pagoFacturas.WindowState = FormWindowState.Normal;
                pagoFacturas.Focus();
            }
            else
            {
                this.pagoFacturas = new frmPagos();
                this.pagoFacturas.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Picks the ticket layout from the "sucursal" app setting, compared as a string. "1" or
        /// "4" use the drawn ticket, "2" uses impresionHuinala and "3" uses impresionEpsonTriunfo.
        /// Any other value prints nothing, and a missing key throws on ToString.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (ConfigurationManager.AppSettings["sucursal"].ToString() == "1" ||
                ConfigurationManager.AppSettings["sucursal"].ToString() == "4")
            {
                impresionTicket();
            }

            if (ConfigurationManager.AppSettings["sucursal"].ToString() == "2")
            {
                impresionHuinala();
            }
            if (ConfigurationManager.AppSettings["sucursal"].ToString() == "3")
            {
                impresionEpsonTriunfo();
            }
        }

        private void impresionHuinala()
        {
            // Without a ticket printer the Epson layout shows the missing-printer message.
            string impresora = Globales.listaImpresoras.ContainsKey("impresoraTicket") ? Globales.listaImpresoras["impresoraTicket"] : "";
            // A printer name containing "Emergencia" anywhere uses the emergency layout.
            if(impresora.IndexOf("Emergencia")>=0)
                impresionNuevaHuinalaEmergencia();
            else
            {
                impresionNuevaHuinalaTicketEpson();
            }
        }

        #region Impresion de Huinala
        /// <summary>
        /// Raw-text variant that takes its seven header lines from the HuinalaEpson app settings.
        /// It differs from impresionEpson in spacing: extra blank lines around the total and
        /// separators without their own line break. The FontSize assignments change the Printer
        /// object only, while the text itself goes out through RawPrinterHelper.
        /// </summary>
        private void impresionNuevaHuinalaTicketEpson()
        {
            string texto = "";
            Printer impresora = null;

            PrinterCollection impresoras = GlobalModule.Printers;

            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            //el usuario indico la impresora, buscamos entre las impresoras la coincidente

            for (int i = 0; i < impresoras.Count; i++)
            {
                if (impresoras[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                {
                    impresora = impresoras[i];
                    break;
                }
            }
            if (impresora == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }

            impresora.FontName = "Verdana";
            impresora.FontSize = 5;
            
            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson1"].ToString() + "\n";

            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson2"].ToString() + "\n";
            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson3"].ToString() + "\n";
            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson4"].ToString() + "\n";
            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson5"].ToString() + "\n";
            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson6"].ToString() + "\n";
            texto = texto + ConfigurationManager.AppSettings["HuinalaEpson7"].ToString() + "\n";
            impresora.FontSize = 7;
            // Date rule as in impresionEpson: an empty fechaTicket falls back to the labels,
            // otherwise the value is split at character 10.
            texto += fechaTicket == "" ? "     " + lblFecha.Text + "       " + lblHora.Text :
                                      "     " + fechaTicket.Substring(0, 10) + "       " + fechaTicket.Substring(10);
            impresora.FontSize = 4;
            texto += "\n________________________________________\n";
            impresora.FontSize = 6;
            texto = texto + (!(devolver.Checked) ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000") + "\n";
            

            foreach (DataGridViewRow row in productos.Rows)
            {
                impresora.FontSize = 6;
                texto = texto + row.Cells[0].Value.ToString() + "\n";
                texto = texto + row.Cells[2].Value.ToString() + "\n";
                texto = texto + (double.Parse(row.Cells[1].Value.ToString()) == 0.5 || double.Parse(row.Cells[1].Value.ToString()) == 0.6 ? "1/2" : row.Cells[1].Value.ToString()) + "\t" + row.Cells[3].Value.ToString() + "\t" + row.Cells[5].Value.ToString() 
                    + "\n";
            }
            impresora.FontSize = 7;
            // Three blank lines come before the total and four after it.
            texto = texto + "\n\n\n           TOTAL: " + txtTotal.Text + "\n\n\n\n";

            impresora.FontSize = 4;
            // This separator ends without "\n", so "LO ATENDIO:" follows directly after the
            // underscores in the text stream.
            texto += "________________________________________";

            impresora.FontSize = 5;
            texto = texto + "          LO ATENDIO:" + txtAtiende.Text + "\n";

            impresora.FontSize = 4;
            texto += "________________________________________ ";


            impresora.FontSize = 5;
            texto += "     ¡GRACIAS POR SU PREFERENCIA!\x1B\n\n\n\n\n\n\n\n\n";

            // Sent raw by the configured name, as in impresionEpson.
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"], texto);
        }
        #endregion

        /// <summary>
        /// Reuse-or-create pattern for the daily sales list, owned by this form so later clicks
        /// find it again.
        /// </summary>
        private void ventasDelDiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmListaVenta ventasDiarias = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmListaVenta)
                {
                    ventasDiarias = (frmListaVenta)f;
                    break;
                }
            }

            if (ventasDiarias != null)
            {
                ventasDiarias.Show();
                ventasDiarias.WindowState = FormWindowState.Normal;
                ventasDiarias.Focus();
            }
            else
            {
                this.ventasDiarias = new frmListaVenta();
                this.ventasDiarias.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Cancels the loaded ticket after several checks in order: the status must not be 2, a
        /// ticket must be loaded, the user must confirm, and authorisation must succeed. Only when
        /// CancelarVenta returns 0 is the form updated.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Globales.ocultarMensaje(lblMensaje);
            // Status 2 is handled as already cancelled and stops with a message that sends focus
            // to txtTicket.
            if (estatus == 2)
            {
                Globales.establecerMensaje(lblMensaje, "El ticket ya esta cancelado.", txtTicket);
                return;
            }
                      
            // A ticket number of "0" means no ticket is loaded. devolver_CheckedChanged sets this
            // same value when return mode is switched on.
            if (lblTicket.Text.Trim() == "0")
            {
                Globales.establecerMensaje(lblMensaje, "Debe de especificar un ticket para cancelarlo.", txtTicket);
                return;
            }

            // Answering No leaves everything unchanged.
            if (MessageBox.Show("¿Confirma que desea Cancelar el ticket #" + lblTicket.Text.Trim() + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The operation code on oVenta is chosen by the devolver checkbox and must be set
            // before authorisation, which receives oVenta.cadenaInsert by reference.
            if (devolver.Checked)
                oVenta.Operacion = 23;
            else
                oVenta.Operacion = 12;

            autenticar = new frmAutenticar();
            // Any non-zero result from the authorisation window aborts the cancellation; on
            // success idUsuarioAutoriza holds the user who authorised it and is recorded as the
            // user of the cancellation.
            if (autenticar.Inicializar(ref idUsuarioAutoriza, ref oVenta.cadenaInsert, 2) != 0)
            {
                autenticar = null;
                return;
            }
            autenticar = null;
            // The cancellation is recorded under the authorising user rather than the logged-in
            // one.
            oVenta.idUsuario = idUsuarioAutoriza;
            // A return value of 0 is success. The cancel button is then disabled and the status
            // set to 2, the value the first check rejects. Any other return value leaves the form
            // as it was.
            if (oVenta.CancelarVenta() == 0)
            {
                this.button7.Enabled = false;
                MessageBox.Show("El Ticket " + lblTicket.Text + " se canceló correctamente", this.Text);

                cambiarEstatus(2);
            }
        }

        /// <summary>
        /// Reuse-or-create pattern for the customer orders report window.
        /// </summary>
        private void pedidosDelClienteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmPedidoCliente reporteCliente = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmPedidoCliente)
                {
                    reporteCliente = (frmPedidoCliente)f;
                    break;
                }
            }

            if (reporteCliente != null)
            {
                reporteCliente.Show();
                reporteCliente.WindowState = FormWindowState.Normal;
                reporteCliente.Focus();
            }
            else
            {
                this.reporteCliente = new frmPedidoCliente();
                this.reporteCliente.Show(this);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the products report window.
        /// </summary>
        private void porProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmReporteProductos reporteProductos = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmReporteProductos)
                {
                    reporteProductos = (frmReporteProductos)f;
                    break;
                }
            }

            if (reporteProductos != null)
            {
                reporteProductos.Show();
                reporteProductos.WindowState = FormWindowState.Normal;
                reporteProductos.Focus();
            }
            else
            {
                this.reporteProductos = new frmReporteProductos();
                this.reporteProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the product list window.
        /// </summary>
        private void listadoDeProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmListaProductos listaProductos = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmListaProductos)
                {
                    listaProductos = (frmListaProductos)f;
                    break;
                }
            }

            if (listaProductos != null)
            {
                listaProductos.Show();
                listaProductos.WindowState = FormWindowState.Normal;
                listaProductos.Focus();
            }
            else
            {
                this.listaProductos = new frmListaProductos();
                this.listaProductos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the branches window.
        /// </summary>
        private void sucursalesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmSucursales sucursales = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmSucursales)
                {
                    sucursales = (frmSucursales)f;
                    break;
                }
            }

            if (sucursales != null)
            {
                sucursales.Show();
                sucursales.WindowState = FormWindowState.Normal;
                sucursales.Focus();
            }
            else
            {
                this.sucursales = new frmSucursales();
                this.sucursales.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the invoices-and-products window.
        /// </summary>
        private void facturasYProductosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmProductosFactura productosFactura = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmProductosFactura)
                {
                    productosFactura = (frmProductosFactura)f;
                    break;
                }
            }

            if (productosFactura != null)
            {
                productosFactura.Show();
                productosFactura.WindowState = FormWindowState.Normal;
                productosFactura.Focus();
            }
            else
            {
                this.productosFactura = new frmProductosFactura();
                this.productosFactura.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the warehouse movements window.
        /// </summary>
        private void movimientosDeAlmacenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmListaMovimientos movimientos = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmListaMovimientos)
                {
                    movimientos = (frmListaMovimientos)f;
                    break;
                }
            }

            if (movimientos != null)
            {
                movimientos.Show();
                movimientos.WindowState = FormWindowState.Normal;
                movimientos.Focus();
            }
            else
            {
                this.movimientos = new frmListaMovimientos();
                this.movimientos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Turning return mode on clears the ticket number to "0" and relabels button1
        /// "&amp;Devolver", where the &amp; marks D as its access key. Turning it off restores the
        /// number from txtTicket only when the grid has rows and txtTicket is non-blank, and sets
        /// the caption to "Imprimir". Otherwise the number becomes "0" and the caption "Guardar".
        /// For example, three rows with txtTicket "15" give "15" and "Imprimir", while an empty
        /// grid gives "0" and "Guardar".
        /// </summary>
        private void devolver_CheckedChanged(object sender, EventArgs e)
        {
            if (this.devolver.Checked)
            {
                this.lblTicket.Text = "0";
                this.button1.Text = "&Devolver";
                return;
            }
            this.lblTicket.Text = ((this.productos.Rows.Count > 0) && (this.txtTicket.Text.Trim().Length > 0) ? this.txtTicket.Text.Trim() : "0");
            this.button1.Text = ((this.productos.Rows.Count > 0) && (this.txtTicket.Text.Trim().Length > 0) ? "Imprimir" : "Guardar");
        }

        /// <summary>
        /// Reuse-or-create pattern for the inventory recalculation window.
        /// </summary>
        private void recalculoDeInventariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmRecalculo recalculo = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmRecalculo)
                {
                    recalculo = (frmRecalculo)f;
                    break;
                }
            }

            if (recalculo != null)
            {
                recalculo.Show();
                recalculo.WindowState = FormWindowState.Normal;
                recalculo.Focus();
            }
            else
            {
                this.recalculo = new frmRecalculo();
                this.recalculo.Show(this);
            }
            Cursor.Current = Cursors.Default;

        }

        private void traspasosToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reuse-or-create pattern for the internal note window.
        /// </summary>
        private void nuevaNotaInternaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmNotaInterna notaInterna = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmNotaInterna)
                {
                    notaInterna = (frmNotaInterna)f;
                    break;
                }
            }

            if (notaInterna != null)
            {
                notaInterna.Show();
                notaInterna.WindowState = FormWindowState.Normal;
                notaInterna.Focus();
            }
            else
            {
                this.notaInterna = new frmNotaInterna();
                this.notaInterna.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the cancellations and returns report.
        /// </summary>
        private void cancelacionesDevolucionesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmReporteCancelacionesDevoluciones reporteCancelaciones = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmReporteCancelacionesDevoluciones)
                {
                    reporteCancelaciones = (frmReporteCancelacionesDevoluciones)f;
                    break;
                }
            }

            if (reporteCancelaciones != null)
            {
                reporteCancelaciones.Show();
                reporteCancelaciones.WindowState = FormWindowState.Normal;
                reporteCancelaciones.Focus();
            }
            else
            {
                this.reporteCancelaciones = new frmReporteCancelacionesDevoluciones();
                this.reporteCancelaciones.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the expenses catalogue window.
        /// </summary>
        private void gastosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmGastos catGastos = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmGastos)
                {
                    catGastos = (frmGastos)f;
                    break;
                }
            }

            if (catGastos != null)
            {
                catGastos.Show();
                catGastos.WindowState = FormWindowState.Normal;
                catGastos.Focus();
            }
            else
            {
                this.catGastos = new frmGastos();
                this.catGastos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the outgoing payments window.
        /// </summary>
        private void egresosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmEgresos egresos = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmEgresos)
                {
                    egresos = (frmEgresos)f;
                    break;
                }
            }

            if (egresos != null)
            {
                egresos.Show();
                egresos.WindowState = FormWindowState.Normal;
                egresos.Focus();
            }
            else
            {
                this.egresos = new frmEgresos();
                this.egresos.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the same frmCredito window as the credit menu item but sets TipoNota to MAYOREO
        /// and the title to "Mayoreo". An open credit window is therefore switched to wholesale in
        /// place rather than a second one being created.
        /// </summary>
        private void nuevoMayoreoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.TipoNota = (int)Pedido.TipoEmision.MAYOREO;

            Cursor.Current = Cursors.WaitCursor;

            frmCredito creditos = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCredito)
                {
                    creditos = (frmCredito)f;
                    break;
                }
            }

            if (creditos != null)
            {
                creditos.Show();
                creditos.WindowState = FormWindowState.Normal;
                creditos.Text = "Mayoreo";
                creditos.Focus();
            }
            else
            {
                this.creditos = new frmCredito();
                this.creditos.Text = "Mayoreo";
                this.creditos.Show(this);
            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Sets TipoNota to NOTASIN and clears esRecepcion before the no-shipping note window is
        /// reused or created. The title is set on both paths.
        /// </summary>
        private void nuevaNotaSinEnvioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.TipoNota = (int)Pedido.TipoEmision.NOTASIN;

            Globales.esRecepcion = 0;

            Cursor.Current = Cursors.WaitCursor;

            frmNotaSinEnvio sinEnvio = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmNotaSinEnvio)
                {
                    sinEnvio = (frmNotaSinEnvio)f;
                    break;
                }
            }

            if (sinEnvio != null)
            {
                sinEnvio.Show();
                sinEnvio.WindowState = FormWindowState.Normal;
                sinEnvio.Text = "Nueva Nota sin Envío";
                sinEnvio.Focus();
            }
            else
            {
                this.sinEnvio = new frmNotaSinEnvio();
                this.sinEnvio.Text = "Nueva Nota sin Envío";
                this.sinEnvio.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the company data window.
        /// </summary>
        private void configurarMensajesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmDatosEmpresa datosEmpresa = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmDatosEmpresa)
                {
                    datosEmpresa = (frmDatosEmpresa)f;
                    break;
                }
            }

            if (datosEmpresa != null)
            {
                datosEmpresa.Show();
                datosEmpresa.WindowState = FormWindowState.Normal;
                datosEmpresa.Focus();
            }
            else
            {
                this.datosEmpresa = new frmDatosEmpresa();
                this.datosEmpresa.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuse-or-create pattern for the order loading window.
        /// </summary>
        private void cargarPedidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            frmCargarPedido cargarPedido = null;

            foreach (Form f in this.OwnedForms)
            {
                if (f is frmCargarPedido)
                {
                    cargarPedido = (frmCargarPedido)f;
                    break;
                }
            }

            if (cargarPedido != null)
            {
                cargarPedido.Show();
                cargarPedido.WindowState = FormWindowState.Normal;
                cargarPedido.Focus();
            }
            else
            {
                this.cargarPedido = new frmCargarPedido();
                this.cargarPedido.Show(this);
            }
            Cursor.Current = Cursors.Default;
        }

        private void timerPedidos_Tick(object sender, EventArgs e)
        {
            // Orders are only polled when the ACTUALIZACION_AUTOMATICA parameter is enabled, so the timer can run without
            // querying anything.
            if (Globales.estatusParametro((int)Globales.Parametros.ACTUALIZACION_AUTOMATICA))
                buscaPedidosEnviadosRecibidos();
        }

        /// <summary>
        /// Whenever recibirPedidos is 1, every resize of the form shows the orders panel and starts
        /// the polling timer.
        /// </summary>
        private void frmPuntoDeVenta_Resize(object sender, EventArgs e)
        {
            if (Globales.recibirPedidos == 1)
                mostrarRecepcion();
        }


        /// <summary>
        /// Makes the orders panel visible and starts timerPedidos, whose ticks poll orders only
        /// when automatic updating is enabled.
        /// </summary>
        private void mostrarRecepcion()
        {
            panelPedidos.Visible = true;
            timerPedidos.Start();
        }

    }
}
