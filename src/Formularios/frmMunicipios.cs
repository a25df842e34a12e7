using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de municipios con la clase Municipio (accionesColonias): el combo de estados
    /// (ObtenerEstados) filtra la lista (ObtenerMunicipios, o BuscarMunicipio con lo escrito en la caja de
    /// búsqueda) y es el estado del municipio que se graba. Municipio no borra.
    /// </summary>
    public partial class frmMunicipios : frmCatalogoLugares
    {
        Municipio oMunicipio = new Municipio();
        List<string> idEstados = new List<string>();

        public frmMunicipios()
        {
            InitializeComponent();
        }

        protected override void Cargar()
        {
            LlenarCombo(cboEstado, idEstados, oMunicipio.ObtenerEstados());
            if (cboEstado.Items.Count > 0) cboEstado.SelectedIndex = 0;
        }

        private string Estado()
        {
            return cboEstado.SelectedIndex < 0 ? "0" : idEstados[cboEstado.SelectedIndex];
        }

        protected override void Listar()
        {
            oMunicipio.idTabla = Estado();
            oMunicipio.descripcion = txtBuscar.Text.Trim();
            LlenarLista(oMunicipio.descripcion.Length == 0 ? oMunicipio.ObtenerMunicipios() : oMunicipio.BuscarMunicipio());
        }

        private void cboEstado_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Listar();
        }

        private void txtBuscar_TextChanged(object sender, System.EventArgs e)
        {
            Listar();
        }

        protected override void Mostrar()
        {
            oMunicipio.idMunicipio = int.Parse(idSeleccionado);
            if (oMunicipio.InformacionMunicipio() == 0)
                txtDescripcion.Text = oMunicipio.descripcion;
        }

        protected override bool Guardar()
        {
            if (!Validar(txtDescripcion)) return false;
            if (cboEstado.SelectedIndex < 0)
            {
                MessageBox.Show("Favor de seleccionar el estado.", this.Text);
                return false;
            }
            oMunicipio.idTabla = Estado();
            oMunicipio.idMunicipio = Globales.Accion == 2 ? 0 : int.Parse(idSeleccionado);
            oMunicipio.descripcion = txtDescripcion.Text.Trim();
            return oMunicipio.GuardarMunicipio() == 0;
        }
    }
}
