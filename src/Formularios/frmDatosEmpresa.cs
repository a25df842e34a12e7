/*
 * Loads the company data into text boxes when the form opens. Guardar writes the trimmed values
 * back through the same Sucursal instance and reloads the configuration messages only when the
 * save returns 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Datos de la empresa que llevan las remisiones (renglón de la sucursal configurada en la tabla
    /// sucursal): se leen y guardan con Sucursal.ObtenerDatosEmpresa / GuardarDatosEmpresa y después
    /// se recargan con Globales.cargarMensajesConfiguracion.
    /// </summary>
    public partial class frmDatosEmpresa : Form
    {
        Sucursal oSucursal = new Sucursal();

        public frmDatosEmpresa()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmDatosEmpresa_Load(object sender, EventArgs e)
        {
            // The boxes are filled only on a 0 result; otherwise they stay empty.
            if (oSucursal.ObtenerDatosEmpresa() == 0)
            {
                txtTitulo.Text = oSucursal.tituloEmpresa;
                txtSubTitulo.Text = oSucursal.subTituloEmpresa;
                txtDireccion.Text = oSucursal.direccionEmpresa;
                txtMunicipio.Text = oSucursal.municipioEmpresa;
                txtRfc.Text = oSucursal.rfcEmpresa;
                txtPropietario.Text = oSucursal.propietario;
                txtTelefono.Text = oSucursal.telefono;
            }
            // This runs after the fill, so it sees the boxes as loaded.
            new Seguridad().ActivarControles(this);
        }

        private void frmDatosEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape reaches this handler even when a text box has focus, because KeyPreview is
            // on.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            oSucursal.tituloEmpresa = txtTitulo.Text.Trim();
            oSucursal.subTituloEmpresa = txtSubTitulo.Text.Trim();
            oSucursal.direccionEmpresa = txtDireccion.Text.Trim();
            oSucursal.municipioEmpresa = txtMunicipio.Text.Trim();
            oSucursal.rfcEmpresa = txtRfc.Text.Trim();
            oSucursal.propietario = txtPropietario.Text.Trim();
            oSucursal.telefono = txtTelefono.Text.Trim();
            // A nonzero result stops here, before the configuration is reloaded, so the data in
            // memory stays as it was before this failed save.
            if (oSucursal.GuardarDatosEmpresa() != 0)
            {
                MessageBox.Show("No se pudieron guardar los datos de la empresa.", this.Text);
                return;
            }
            Globales.cargarMensajesConfiguracion();
            MessageBox.Show("Datos de la empresa guardados.", this.Text);
        }
    }
}
