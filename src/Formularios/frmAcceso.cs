using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Acceso al programa: usuario y contraseña para Seguridad.IniciarSesion. Se cierra con OK cuando la sesión
    /// quedó iniciada; Cancelar o Escape la cierran sin sesión.
    /// </summary>
    public partial class frmAcceso : Form
    {
        public frmAcceso()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmAcceso_Load(object sender, EventArgs e)
        {
            // IniciarSesion guarda en "usuario" el último usuario que entró.
            txtUsuario.Text = ConfigurationManager.AppSettings["usuario"];
            if (txtUsuario.Text.Length > 0)
                txtPassword.Select();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Seguridad oSeguridad = new Seguridad();
            oSeguridad.Usuario = txtUsuario.Text.Trim();
            oSeguridad.Password = txtPassword.Text;
            switch (oSeguridad.IniciarSesion())
            {
                case 0:
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                case 1:
                    MessageBox.Show("El usuario o la contraseña no son correctos.", this.Text);
                    break;
                case 2:
                    MessageBox.Show("El rol del usuario no está activo.", this.Text);
                    break;
                default:
                    MessageBox.Show("No se pudo iniciar la sesión.", this.Text);
                    break;
            }
            txtPassword.Text = "";
            txtPassword.Focus();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void frmAcceso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                btnCancelar_Click(sender, e);
        }
    }
}
