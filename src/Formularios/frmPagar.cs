using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Cobro de un ticket: muestra ticket, fecha y total, recibe el importe y calcula el cambio. El punto de venta
    /// registra el pago (Venta.CancelarVenta, operación 24) cuando pagar regresa 0.
    /// </summary>
    public partial class frmPagar : Form
    {
        double total;

        public frmPagar()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Se muestra de forma modal. tipo 1 = ticket. Cuando el estatus ya dice "Pagado" solo se consulta.
        /// Regresa 0 si se aceptó el pago; 1 si se cerró sin pagar.
        /// </summary>
        public int pagar(int tipo, double total, int idTicket, string fecha, string estatus, bool flag)
        {
            this.total = total;
            lblTicket.Text = idTicket.ToString("000000");
            lblFecha.Text = fecha;
            lblTotal.Text = total.ToString("N");
            lblEstatus.Text = estatus;
            bool soloConsulta = estatus.IndexOf("Pagado") >= 0;
            txtRecibido.ReadOnly = soloConsulta;
            btnAceptar.Visible = !soloConsulta;
            btnCancelar.Text = soloConsulta ? "&Cerrar" : "&Cancelar";
            if (soloConsulta)
                this.Text = "Pagos del ticket";
            return this.ShowDialog() == DialogResult.OK ? 0 : 1;
        }

        private void frmPagar_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void txtRecibido_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtRecibido);
        }

        private void txtRecibido_TextChanged(object sender, EventArgs e)
        {
            double recibido;
            lblCambio.Text = double.TryParse(txtRecibido.Text, out recibido) && recibido >= total ? (recibido - total).ToString("N") : "0.00";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            double recibido;
            if (!double.TryParse(txtRecibido.Text, out recibido) || recibido < total)
            {
                MessageBox.Show("El importe recibido no cubre el total del ticket.", this.Text);
                txtRecibido.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmPagar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
