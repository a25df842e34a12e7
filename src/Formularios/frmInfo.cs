/*
 * About box: on load it shows the running assembly's name and version and the parent company title
 * from Globales; Aceptar, Enter or Escape closes it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>Acerca de: nombre del programa, versión del ensamblado y empresa matriz.</summary>
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmInfo_Load(object sender, EventArgs e)
        {
            // Applies the security settings to the form's controls before the labels are filled.
            new Seguridad().ActivarControles(this);
            AssemblyName ensamblado = Assembly.GetExecutingAssembly().GetName();
            lblPrograma.Text = ensamblado.Name;
            lblVersion.Text = "Versión " + ensamblado.Version.ToString();
            lblEmpresa.Text = Globales.tituloEmpresaMatriz;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
