using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Lo común de frmRecalculo, frmClasificarProductos y frmActualizarPrecios: filtros arriba (rango de
    /// fechas salvo que la ventana no lo use), el botón que consulta, la cuadrícula con lo que resultó y
    /// Exportar. Cada ventana hace su consulta en consultar y su exportación en exportar.
    /// </summary>
    public partial class frmBaseExistencias : Form
    {
        /// <summary>Lo que muestra la cuadrícula (copia del resultado); null si no hay nada.</summary>
        protected DataTable tabla;
        protected string periodo = "";
        protected bool usaFechas = true;
        protected string mensajeVacio = "No se encontró información con los filtros indicados.";
        protected readonly string sucursal = ConfigurationManager.AppSettings["sucursal"];

        public frmBaseExistencias()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmBaseExistencias_Load(object sender, EventArgs e)
        {
            lblDel.Visible = dtpInicio.Visible = lblAl.Visible = dtpFin.Visible = usaFechas;
            new Seguridad().ActivarControles(this);
        }

        private void frmBaseExistencias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        /// <summary>Regresa las filas a mostrar o null; las fechas van como yyyy-MM-dd.</summary>
        protected virtual DataTable consultar(string inicio, string fin) { return null; }

        protected virtual void exportar() { }

        /// <summary>Copia del resultado de la consulta que acaba de correr, o null si falló o no trajo filas.</summary>
        protected static DataTable copia(Query consulta, bool correcta)
        {
            return correcta && consulta.Registros > 0 ? consulta.Resultado.Copy() : null;
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            if (usaFechas && dtpFin.Value.Date < dtpInicio.Value.Date)
            {
                MessageBox.Show("El rango de fechas está vacío: la fecha final es anterior a la inicial.", Text);
                return;
            }
            string inicio = dtpInicio.Value.ToString("yyyy-MM-dd"), fin = dtpFin.Value.ToString("yyyy-MM-dd");
            periodo = "Del " + inicio + " al " + fin;
            Cursor.Current = Cursors.WaitCursor;
            tabla = consultar(inicio, fin);
            Cursor.Current = Cursors.Default;
            dgvDatos.DataSource = tabla;
            lblResumen.Text = tabla == null ? "" : "Registros: " + tabla.Rows.Count;
            if (tabla == null) MessageBox.Show(mensajeVacio, Text);
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (tabla == null)
                MessageBox.Show("No hay información que exportar; realice primero la búsqueda.", Text);
            else
                exportar();
        }
    }
}
