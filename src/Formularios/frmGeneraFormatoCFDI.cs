/*
 * Customer tax-data screen for invoicing one order: inicializar loads the customer's fiscal
 * address into the text boxes and shows the form, and Guardar writes the boxes back through the
 * same DireccionFiscal object. The opcion field selects the operation on that object, 0 to read
 * and 1 to save. Guardar never sets idCliente, so it saves for the customer passed to the last
 * inicializar call, which must therefore come first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Datos fiscales del cliente para facturar un pedido. opcion 0 consulta la dirección fiscal del cliente y 1 la guarda.
    /// </summary>
    public partial class frmGeneraFormatoCFDI : Form
    {
        /// <summary>
        /// Shared between loading and saving, so it carries idCliente from one to the other.
        /// </summary>
        DireccionFiscal oDireccionFiscal = new DireccionFiscal();

        public frmGeneraFormatoCFDI()
        {
            InitializeComponent();
            List<Control> c = new List<Control>() { this };
            Globales.cambiarColor(c, Globales.ColorElemento.PANEL_TICKETS);
        }

        public void inicializar(int idCliente, List<Conceptos> lstConceptos, int idPedido)
        {
            // The order id is zero-padded to six digits, so 42 shows as "Pedido 000042"; the
            // concept list is only counted.
            lblPedido.Text = "Pedido " + idPedido.ToString("000000") + "   Conceptos: " + lstConceptos.Count;
            oDireccionFiscal.opcion = 0;
            oDireccionFiscal.idCliente = idCliente;
            // Only a 0 result fills the boxes; on any other result they keep whatever they held.
            if (oDireccionFiscal.obtenerDireccionFiscalCliente() == 0)
            {
                txtRfc.Text = oDireccionFiscal.rfc;
                txtCalle.Text = oDireccionFiscal.calle;
                txtNoExterior.Text = oDireccionFiscal.noExterior;
                txtNoInterior.Text = oDireccionFiscal.noInterior;
                txtReferencia.Text = oDireccionFiscal.referencia;
                txtPais.Text = oDireccionFiscal.pais;
                // Estado, municipio and colonia are numeric codes, shown as text here and parsed
                // back into numbers on save.
                txtEstado.Text = oDireccionFiscal.estado.ToString();
                txtMunicipio.Text = oDireccionFiscal.municipio.ToString();
                txtColonia.Text = oDireccionFiscal.colonia.ToString();
                txtCodigoPostal.Text = oDireccionFiscal.codigoPostal;
                txtNuevaColonia.Text = oDireccionFiscal.nuevaColonia;
                txtTelefono.Text = oDireccionFiscal.telefono;
                txtFax.Text = oDireccionFiscal.fax;
                txtCorreoElectronico.Text = oDireccionFiscal.correoElectronico;
            }
            // Shown modeless, so the call returns while the form stays open.
            this.Show();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            int numero;
            oDireccionFiscal.opcion = 1;
            oDireccionFiscal.rfc = txtRfc.Text.Trim();
            oDireccionFiscal.calle = txtCalle.Text.Trim();
            oDireccionFiscal.noExterior = txtNoExterior.Text.Trim();
            oDireccionFiscal.noInterior = txtNoInterior.Text.Trim();
            oDireccionFiscal.referencia = txtReferencia.Text.Trim();
            oDireccionFiscal.pais = txtPais.Text.Trim();
            // Text that is not a whole number, such as an empty box or "Jal", is stored as 0,
            // while "14" stores 14.
            oDireccionFiscal.estado = int.TryParse(txtEstado.Text, out numero) ? numero : 0;
            oDireccionFiscal.municipio = int.TryParse(txtMunicipio.Text, out numero) ? numero : 0;
            oDireccionFiscal.colonia = int.TryParse(txtColonia.Text, out numero) ? numero : 0;
            oDireccionFiscal.codigoPostal = txtCodigoPostal.Text.Trim();
            oDireccionFiscal.nuevaColonia = txtNuevaColonia.Text.Trim();
            oDireccionFiscal.telefono = txtTelefono.Text.Trim();
            oDireccionFiscal.fax = txtFax.Text.Trim();
            oDireccionFiscal.correoElectronico = txtCorreoElectronico.Text.Trim();
            // The saving user comes from Globales.Usuario, not from any box on the form.
            oDireccionFiscal.idUsuario = Globales.Usuario;
            // 0 means saved; any other result only shows the failure message, and the boxes keep
            // their text so the user can try again.
            if (oDireccionFiscal.guardarDireccionFiscal() == 0)
                MessageBox.Show("Datos fiscales guardados", "Facturación");
            else
                MessageBox.Show("No se pudieron guardar los datos fiscales", "Facturación");
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmGeneraFormatoCFDI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
