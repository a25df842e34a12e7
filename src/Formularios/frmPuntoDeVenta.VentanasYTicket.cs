using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, IReceptorBusqueda
    {
        #region Ventanas del menú

        /// <summary>
        /// Una sola instancia de cada ventana propia: la que ya está abierta se restaura y se enfoca; si no hay,
        /// se crea con <paramref name="crear"/> y se muestra con esta ventana como dueña.
        /// </summary>
        private void abrirVentana<T>(Func<T> crear) where T : Form
        {
            Cursor.Current = Cursors.WaitCursor;
            T frm = this.OwnedForms.OfType<T>().FirstOrDefault();
            if (frm != null)
            {
                frm.Show();
                frm.WindowState = FormWindowState.Normal;
                frm.Focus();
            }
            else
                crear().Show(this);
            Cursor.Current = Cursors.Default;
        }

        private void clientesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => clientes = new frmClientes());
        }

        private void lineasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => lineas = new frmLineas());
        }

        private void marcasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => marcas = new frmMarcas());
        }

        private void proveedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => proveedores = new frmProveedores());
        }

        private void empleadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => empleados = new frmEmpleados());
        }

        private void usuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => usuarios = new frmUsuarios());
        }

        private void municipiosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => municipios = new frmMunicipios());
        }

        private void coloniasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => colonias = new frmColonias());
        }

        private void configurarImpresorasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            configurarImpresoras();
        }

        private void nuevoPresupuestoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => presupuesto = new frmPresupuesto());
        }

        /// <summary>Abre la configuración de impresoras de este equipo (también al cargar, si no hay ninguna).</summary>
        private void configurarImpresoras()
        {
            abrirVentana(() => impresoras = new frmImpresoras());
        }

        #endregion

        #region Ticket

        private void button4_Click(object sender, EventArgs e)
        {
            txtFecha_KeyDown(txtFecha, new KeyEventArgs(Keys.Enter));
        }

        private void cmdDescuento_Click(object sender, EventArgs e)
        {
            calcularDescuento();
        }

        /// <summary>
        /// Aplica el descuento de txtDescuento al total de los renglones (totalVenta): con "Importe" es una
        /// cantidad, con "%" un porcentaje del total y con "Ninguno" es cero. Deja en txtDescuento el importe
        /// descontado, que guardarVenta envía en oVenta.descuento, y en txtTotal lo que se cobra.
        /// </summary>
        private void calcularDescuento()
        {
            double descuento;
            if (!double.TryParse(txtDescuento.Text, out descuento) || radioButton1.Checked)
                descuento = 0;
            if (radioButton3.Checked)
                descuento = Math.Round(totalVenta * descuento / 100, 2);
            txtDescuento.Text = descuento.ToString("N");
            txtTotal.Text = (totalVenta - descuento).ToString("N");
        }

        /// <summary>
        /// Renglones del ticket para Venta.cadenaInsert, como datos (formato de Venta): por renglón
        /// "idProducto|cantidad|precio|importe;" con punto decimal y sin separador de miles. El número de ticket
        /// viaja aparte, en oVenta.idTicket.
        /// </summary>
        private string obtenerCadena(int idTicket)
        {
            CultureInfo punto = CultureInfo.InvariantCulture;
            StringBuilder cadena = new StringBuilder();
            foreach (DataGridViewRow row in productos.Rows)
            {
                cadena.Append(row.Cells[6].Value.ToString()).Append('|')
                      .Append(double.Parse(row.Cells[1].Value.ToString()).ToString(punto)).Append('|')
                      .Append(double.Parse(row.Cells[3].Value.ToString()).ToString(punto)).Append('|')
                      .Append(double.Parse(row.Cells[5].Value.ToString()).ToString(punto)).Append(';');
            }
            return cadena.ToString();
        }

        /// <summary>
        /// Carga el ticket de venta de txtTicket y txtFecha (Venta.BuscarTicket) para reimprimirlo, cancelarlo o
        /// pagarlo: sus renglones quedan fijos en la rejilla, con quien atendió, descuento, total y estatus.
        /// </summary>
        private void buscarInformacionTicket()
        {
            string ticket = txtTicket.Text.Trim();
            Globales.ocultarMensaje(lblMensaje);
            devolver.Checked = false;
            Limpia_Pantalla();
            txtTicket.Text = ticket;
            oVenta.idTicket = int.Parse(ticket);
            oVenta.fechaInicio = txtFecha.Value.ToString("yyyy-MM-dd");
            if (oVenta.BuscarTicket() != 0)
            {
                cambiarEstatus(10);
                txtTicket.Focus();
                return;
            }
            DataTable renglones = Globales.oQuery.Resultado.Copy();
            foreach (DataRow renglon in renglones.Rows)
            {
                if (renglon["idProducto"] == DBNull.Value) continue;
                DataGridViewRow row = productos.Rows[productos.Rows.Add()];
                row.Cells[0].Value = renglon["codigoInterno"].ToString();
                row.Cells[0].Tag = renglon["codigoBarra"].ToString();
                row.Cells[1].Value = Convert.ToDouble(renglon["cantidad"]).ToString();
                row.Cells[2].Value = renglon["descripcion"].ToString();
                row.Cells[3].Value = Convert.ToDouble(renglon["precio"]).ToString("N");
                row.Cells[4].Value = "0";
                row.Cells[5].Value = Convert.ToDouble(renglon["importe"]).ToString("N");
                row.Cells[6].Value = renglon["idProducto"].ToString();
            }
            calcularTotales();
            txtDescuento.Text = oVenta.descuento.ToString("N");
            txtTotal.Text = oVenta.monto.ToString("N");
            fechaTicket = renglones.Rows[0]["fecha"].ToString();
            txtAtiende.Text = oVenta.nombreUsuario;
            txtAtiende.Enabled = false;
            txtCodigo.Enabled = false;
            productos.ReadOnly = true;
            lblTicket.Text = oVenta.idTicket.ToString();
            button1.Text = "&Imprimir";
            estatus = oVenta.estatus;
            button7.Enabled = estatus != 2;
            cambiarEstatus(estatus);
        }

        #endregion

        #region Impresion de Triunfo y de emergencia de Huinala

        /// <summary>
        /// Texto del ticket con los renglones de encabezado <paramref name="encabezado"/>1 a 7 de la configuración,
        /// en el orden de los demás formatos: fecha, número, productos, total, quién atendió y despedida.
        /// </summary>
        private List<string> textoTicket(string encabezado)
        {
            List<string> lineas = new List<string>();
            for (int i = 1; i <= 7; i++)
                lineas.Add(ConfigurationManager.AppSettings[encabezado + i].ToString());
            lineas.Add(fechaTicket == "" ? "     " + lblFecha.Text + "       " + lblHora.Text :
                                          "     " + fechaTicket.Substring(0, 10) + "       " + fechaTicket.Substring(10));
            lineas.Add("________________________________________");
            lineas.Add((!(devolver.Checked) ? "           TICKET #: " : "       DEVOLUCION #: ") + int.Parse(lblTicket.Text).ToString("000000"));
            foreach (DataGridViewRow row in productos.Rows)
            {
                double cantidad = double.Parse(row.Cells[1].Value.ToString());
                lineas.Add(row.Cells[0].Value.ToString());
                lineas.Add(row.Cells[2].Value.ToString());
                lineas.Add((cantidad == 0.5 || cantidad == 0.6 ? "1/2" : row.Cells[1].Value.ToString()) + "\t" + row.Cells[3].Value.ToString() + "\t" + row.Cells[5].Value.ToString());
            }
            lineas.Add("");
            lineas.Add("           TOTAL: " + txtTotal.Text);
            lineas.Add("________________________________________");
            lineas.Add("          LO ATENDIO:" + txtAtiende.Text);
            lineas.Add("________________________________________");
            lineas.Add("     ¡GRACIAS POR SU PREFERENCIA!");
            return lineas;
        }

        /// <summary>Ticket de la sucursal 3 (El Triunfo): texto plano a la impresora de tickets, como impresionEpson.</summary>
        private void impresionEpsonTriunfo()
        {
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            RawPrinterHelper.SendStringToPrinter(Globales.listaImpresoras["impresoraTicket"],
                string.Join("\n", textoTicket("lineaEpson")) + "\n\n\n\n\n\n\n\n\n");
        }

        /// <summary>
        /// Ticket de la sucursal 2 (Huinala) cuando su impresora es la de emergencia: se dibuja con el objeto
        /// Printer, como impresionTicket, con el encabezado de Huinala.
        /// </summary>
        private void impresionNuevaHuinalaEmergencia()
        {
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            Printer impresora = null;
            PrinterCollection impresoras = GlobalModule.Printers;
            for (int i = 0; i < impresoras.Count; i++)
                if (impresoras[i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                    impresora = impresoras[i];
            if (impresora == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            impresora.FontName = "Verdana";
            impresora.FontSize = 6;
            foreach (string linea in textoTicket("HuinalaEpson"))
                impresora.Print(linea);
            impresora.EndDoc();
        }

        #endregion
    }
}
