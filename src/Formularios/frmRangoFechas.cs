using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Base de las ventanas que listan un periodo: fechas, Buscar, la tabla y Exportar. Cada ventana dice cómo
    /// consulta y cómo exporta.
    /// </summary>
    public partial class frmRangoFechas : Form
    {
        public frmRangoFechas()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        protected string fechaInicio { get { return dtpInicio.Value.ToString("yyyy-MM-dd"); } }
        protected string fechaFin { get { return dtpFin.Value.ToString("yyyy-MM-dd"); } }
        protected string periodo { get { return "Del " + dtpInicio.Value.ToString("dd/MM/yyyy") + " al " + dtpFin.Value.ToString("dd/MM/yyyy"); } }

        /// <summary>Las filas del periodo, o null si no hay.</summary>
        protected virtual DataTable consultar() { return null; }

        protected virtual void exportar(DataTable tabla) { }

        protected void buscar()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable tabla = consultar();
            dgvDatos.DataSource = tabla;
            btnExportar.Enabled = tabla != null;
            Cursor.Current = Cursors.Default;
            if (tabla == null)
                MessageBox.Show("No se encontró información en el periodo seleccionado.", this.Text);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            exportar((DataTable)dgvDatos.DataSource);
        }

        private void frmRangoFechas_Load(object sender, EventArgs e)
        {
            new Clases.Seguridad().ActivarControles(this);
        }

        private void frmRangoFechas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
