using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Solicita usuario y contraseña de quien autoriza un movimiento y, según el tipo, el motivo.
    /// tipo 0: observación de venta atípica, 1: solo autorización, 2: motivo de cancelación o devolución.
    /// </summary>
    public partial class frmAutenticar : Form
    {
        Seguridad oSeguridad = new Seguridad();
        int idUsuarioAutoriza = 0;

        public frmAutenticar()
        {
            InitializeComponent();
            List<Control> c = new List<Control>() { this };
            Globales.cambiarColor(c, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Se muestra de forma modal. Regresa 0 cuando la autorización se concedió, con el usuario que autoriza
        /// y el motivo capturado; cualquier otro valor si se canceló.
        /// </summary>
        public int Inicializar(ref int idUsuario, ref string motivo, int tipo)
        {
            lblMotivo.Visible = tipo != 1;
            txtMotivo.Visible = tipo != 1;
            if (tipo == 0)
                lblMotivo.Text = "Observación:";
            if (this.ShowDialog() != DialogResult.OK)
                return 1;
            idUsuario = idUsuarioAutoriza;
            motivo = txtMotivo.Text.Trim();
            return 0;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (oSeguridad.Autorizaciones(ref idUsuarioAutoriza, txtUsuario.Text.Trim(), txtPassword.Text) == 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                txtPassword.Text = "";
                txtUsuario.Focus();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmAutenticar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
