/*
 * Shows the general parameters with their active flag and toggles the selected one. Loading and
 * toggling both call a Seguridad instance and then read the rows it left in the shared
 * Globales.oQuery.Resultado, so each read must come straight after the call that filled it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Parámetros generales (Globales.Parametros): la lista sale de Seguridad.ObtenerTodosLosParametros;
    /// "Activar / desactivar" cambia el seleccionado con CambiarEstatusParametro y lo vuelve a leer con
    /// ObtenerEstatusParametro.
    /// </summary>
    public partial class frmParametrosGenerales : Form
    {
        Seguridad oSeguridad = new Seguridad();

        public frmParametrosGenerales()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Turns the stored flag into the "Sí"/"No" text of the Activo column; btnCambiar_Click
        /// compares against that same text, so the two must stay in step.
        /// </summary>
        private static string Activo(object activo)
        {
            return Convert.ToBoolean(activo) ? "Sí" : "No";
        }

        private void frmParametrosGenerales_Load(object sender, EventArgs e)
        {
            lstParametros.Items.Clear();
            // Rows are added only when the query returns 0; any other result leaves the list empty
            // with no message.
            if (oSeguridad.ObtenerTodosLosParametros() == 0)
                foreach (DataRow fila in Globales.oQuery.Resultado.Rows)
                    lstParametros.Items.Add(new ListViewItem(new[] { fila["idParametro"].ToString(), fila["descripcion"].ToString(), Activo(fila["activo"]) }));
            new Seguridad().ActivarControles(this);
        }

        private void frmParametrosGenerales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btnCambiar_Click(object sender, EventArgs e)
        {
            if (lstParametros.SelectedItems.Count == 0)
            {
                MessageBox.Show("Favor de seleccionar un parámetro.", this.Text);
                return;
            }
            ListViewItem item = lstParametros.SelectedItems[0];
            oSeguridad.parametro = int.Parse(item.Text);
            // Sends the opposite of the shown flag: "Sí" sends 0, anything else sends 1.
            oSeguridad.estatus = item.SubItems[2].Text == "Sí" ? 0 : 1;
            // The status is re-read only if the change returns 0, and Rows[0] comes from that
            // re-read, which replaced the shared result.
            if (oSeguridad.CambiarEstatusParametro() == 0 && oSeguridad.ObtenerEstatusParametro() == 0)
                item.SubItems[2].Text = Activo(Globales.oQuery.Resultado.Rows[0]["activo"]);
            else
                MessageBox.Show("No se pudo cambiar el parámetro.", this.Text);
        }
    }
}
