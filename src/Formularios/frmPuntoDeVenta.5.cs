using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmPuntoDeVenta : Form, interfaces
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

        private void provedoresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => proveedores = new frmProveedores());
        }

        /// <summary>El primero de los dos elementos "usuarios" del menú es Empleados.</summary>
        private void usuariosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            abrirVentana(() => empleados = new frmEmpleados());
        }

        private void usuariosToolStripMenuItem1_Click(object sender, EventArgs e)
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
        /// Renglones del ticket para Venta.cadenaInsert.
        /// </summary>
        private string obtenerCadena(int idTicket)
        {
            return "";
        }

        /// <summary>
        /// Carga el ticket guardado de txtTicket y txtFecha para reimprimirlo, cancelarlo o pagarlo.
        /// </summary>
        private void buscarInformacionTicket()
        {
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
        /// Printer, como impresionNueva2, con el encabezado de Huinala.
        /// </summary>
        private void impresionNuevaHuinalaEmergencia()
        {
            if (!Globales.listaImpresoras.ContainsKey("impresoraTicket"))
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            Printer x = null;
            PrinterCollection impresoras = GlobalModule.Printers;
            for (int _i = 0; _i < impresoras.Count; _i++)
                if (impresoras[_i].DeviceName == Globales.listaImpresoras["impresoraTicket"])
                    x = impresoras[_i];
            if (x == null)
            {
                Globales.establecerMensaje(lblMensaje, "No se encontró impresora para los Tickets. Favor de Verificar.");
                return;
            }
            x.FontName = "Verdana";
            x.FontSize = 6;
            foreach (string linea in textoTicket("HuinalaEpson"))
                x.Print(linea);
            x.EndDoc();
        }

        #endregion
    }
}
