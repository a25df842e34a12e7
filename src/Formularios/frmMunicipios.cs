/*
 * Municipality catalog on frmCatalogo, filtered by state. On load the state combo is filled and
 * its first item selected. Every change of state reloads the list through Recargar. Listar and
 * Guardar both take the state id from the combo, so a municipality is saved under the state shown,
 * and the list follows the same state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de municipios con la clase Municipio (accionesColonias): el combo de estados
    /// (ObtenerEstados) filtra la lista (ObtenerMunicipios, o BuscarMunicipio con lo escrito en la caja de
    /// búsqueda) y es el estado del municipio que se graba. Municipio no borra.
    /// </summary>
    public partial class frmMunicipios : frmCatalogo
    {
        Municipio oMunicipio = new Municipio();
        /// <summary>
        /// Holds the state ids in the same order as the cboEstado items. It is passed to
        /// LlenarCombo with the combo, and Estado reads it by the combo's selected index.
        /// </summary>
        List<string> idEstados = new List<string>();

        public frmMunicipios()
        {
            InitializeComponent();
            EstablecerPermiso("42");
        }

        protected override bool ConBorrar { get { return false; } }
        protected override bool BuscaConLaClase { get { return true; } }

        private void frmMunicipios_Load(object sender, EventArgs e)
        {
            LlenarCombo(cboEstado, idEstados, oMunicipio.ObtenerEstados());
            // Setting the index raises SelectedIndexChanged, which loads the first state's
            // municipalities. With no states, nothing is selected and the list is not reloaded
            // here.
            if (cboEstado.Items.Count > 0) cboEstado.SelectedIndex = 0;
        }

        private string Estado()
        {
            // With no state selected, "0" is sent as the state id.
            return cboEstado.SelectedIndex < 0 ? "0" : idEstados[cboEstado.SelectedIndex];
        }

        protected override int Listar()
        {
            oMunicipio.idTabla = Estado();
            oMunicipio.descripcion = txtBuscar.Text.Trim();
            // Empty search text lists the municipalities of the state. Typed text goes to
            // BuscarMunicipio with the same state id set.
            return oMunicipio.descripcion.Length == 0 ? oMunicipio.ObtenerMunicipios() : oMunicipio.BuscarMunicipio();
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            Recargar();
        }

        protected override int Mostrar(int id)
        {
            oMunicipio.idMunicipio = id;
            if (oMunicipio.InformacionMunicipio() != 0) return 1;
            txtDescripcion.Text = oMunicipio.descripcion;
            return 0;
        }

        protected override int Guardar(int id)
        {
            if (!Validar(txtDescripcion)) return 1;
            // Checked after the description, so an empty description is reported first.
            if (cboEstado.SelectedIndex < 0)
            {
                MessageBox.Show("Favor de seleccionar el estado.", this.Text);
                return 1;
            }
            oMunicipio.idTabla = Estado();
            oMunicipio.idMunicipio = id;
            oMunicipio.descripcion = txtDescripcion.Text.Trim();
            return oMunicipio.GuardarMunicipio();
        }
    }
}
