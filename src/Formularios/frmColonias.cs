using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de colonias con la clase Colonia (accionesColonias): estado (Municipio.ObtenerEstados)
    /// y municipio (Municipio.ObtenerMunicipios) filtran la lista y dan el municipio de la colonia.
    /// La copia al servidor central y la cola de cambios las hace la clase (parámetro 4).
    /// </summary>
    public partial class frmColonias : frmCatalogoLugares
    {
        Municipio oMunicipio = new Municipio();
        Colonia oColonia = new Colonia();
        List<string> idEstados = new List<string>();
        List<string> idMunicipios = new List<string>();

        public frmColonias()
        {
            InitializeComponent();
        }

        protected override void Cargar()
        {
            LlenarCombo(cboEstado, idEstados, oMunicipio.ObtenerEstados());
            if (cboEstado.Items.Count > 0) cboEstado.SelectedIndex = 0;
        }

        private void cboEstado_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            oMunicipio.idTabla = idEstados[cboEstado.SelectedIndex];
            LlenarCombo(cboMunicipio, idMunicipios, oMunicipio.ObtenerMunicipios());
            if (cboMunicipio.Items.Count > 0) cboMunicipio.SelectedIndex = 0;
            else Listar();
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Listar();
        }

        protected override void Listar()
        {
            oColonia.idMunicipio = cboMunicipio.SelectedIndex < 0 ? 0 : int.Parse(idMunicipios[cboMunicipio.SelectedIndex]);
            LlenarLista(oColonia.ObtenerColonias());
        }

        protected override void Limpiar()
        {
            base.Limpiar();
            txtFlete.Text = txtParametro.Text = txtFleteDomingo.Text = "0.00";
        }

        protected override void Mostrar()
        {
            oColonia.idColonia = int.Parse(idSeleccionado);
            if (oColonia.InformacionColonia() != 0) return;
            txtDescripcion.Text = oColonia.descripcion;
            txtCp.Text = oColonia.cp;
            txtFlete.Text = oColonia.flete.ToString("0.00");
            txtParametro.Text = oColonia.parametro.ToString("0.00");
            txtFleteDomingo.Text = oColonia.fleteDomingo.ToString("0.00");
        }

        protected override bool Guardar()
        {
            if (!Validar(txtDescripcion, txtFlete, txtParametro, txtFleteDomingo)) return false;
            if (cboMunicipio.SelectedIndex < 0 || !double.TryParse(txtFlete.Text, out oColonia.flete)
                || !double.TryParse(txtParametro.Text, out oColonia.parametro) || !double.TryParse(txtFleteDomingo.Text, out oColonia.fleteDomingo))
            {
                MessageBox.Show("Favor de seleccionar el municipio y capturar los importes con números.", this.Text);
                return false;
            }
            oColonia.idMunicipio = int.Parse(idMunicipios[cboMunicipio.SelectedIndex]);
            oColonia.idColonia = Globales.Accion == 2 ? 0 : int.Parse(idSeleccionado);
            oColonia.descripcion = txtDescripcion.Text.Trim();
            oColonia.cp = txtCp.Text.Trim();
            return oColonia.GuardarColonia() == 0;
        }
    }
}
