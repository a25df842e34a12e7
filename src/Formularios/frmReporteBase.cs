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
    /// Lo común de las ventanas de reportes: rango de fechas, Buscar (Reporte.ReporteTickets con la
    /// operación de cada ventana), la cuadrícula, el total y Exportar a Excel. Cada reporte deriva de
    /// ésta, fija su operación y su columna de importe y agrega sus propios filtros en asignarFiltros.
    /// </summary>
    public partial class frmReporteBase : Form
    {
        protected Reporte oReporte = new Reporte();
        /// <summary>Operación de accionesReporte que atiende la ventana.</summary>
        protected int operacion;
        /// <summary>Columna que se suma en el total; null si el reporte no maneja importes.</summary>
        protected string columnaTotal = "Importe";
        /// <summary>Filas que entran en el total (expresión de DataTable.Compute; "" = todas).</summary>
        protected string filtroTotal = "";
        private DataTable tabla;
        private List<int> idLineas = new List<int>();

        public frmReporteBase()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmReporteBase_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmReporteBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        /// <summary>Cada ventana pasa aquí sus filtros propios a oReporte.</summary>
        protected virtual void asignarFiltros() { }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            oReporte.Operacion = operacion;
            oReporte.FechaInicio = dtpInicio.Value.ToString("yyyy-MM-dd");
            oReporte.FechaFin = dtpFin.Value.ToString("yyyy-MM-dd");
            oReporte.idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"]);
            asignarFiltros();
            // Resultado se limpia en la siguiente consulta, por eso la cuadrícula guarda una copia.
            tabla = oReporte.ReporteTickets() == 0 ? Globales.oQueryReportes.Resultado.Copy() : null;
            dgvReporte.DataSource = tabla;
            if (tabla == null)
            {
                lblTotal.Text = "";
                MessageBox.Show("No se encontró información con los filtros indicados.", Text);
                return;
            }
            foreach (DataGridViewColumn c in dgvReporte.Columns)
                if (c.ValueType == typeof(decimal) || c.ValueType == typeof(double))
                    c.DefaultCellStyle.Format = "N2";
            dgvReporte.AutoResizeColumns();
            lblTotal.Text = "Registros: " + tabla.Rows.Count;
            if (columnaTotal == null) return;
            object suma = tabla.Compute("SUM([" + columnaTotal + "])", filtroTotal);
            lblTotal.Text += "     Total: " + (suma == DBNull.Value ? 0m : Convert.ToDecimal(suma)).ToString("N2");
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (tabla == null)
                MessageBox.Show("No hay información que exportar; realice primero la búsqueda.", Text);
            else
                Globales.exportarExcel(tabla, Text, "Del " + oReporte.FechaInicio + " al " + oReporte.FechaFin);
        }

        /// <summary>Llena el combo con "Todas" y las líneas de productos (Lineas.buscarLineas).</summary>
        protected void cargarLineas(ComboBox cbo)
        {
            idLineas.Clear();
            cbo.Items.Clear();
            idLineas.Add(0);
            cbo.Items.Add("Todas");
            if (new Lineas().buscarLineas() == 0)
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    idLineas.Add(int.Parse(dr[0].ToString()));
                    cbo.Items.Add(dr[1].ToString());
                }
            cbo.SelectedIndex = 0;
        }

        /// <summary>idLinea del elemento elegido en un combo llenado por cargarLineas (0 = todas).</summary>
        protected int lineaElegida(ComboBox cbo)
        {
            return cbo.SelectedIndex > 0 ? idLineas[cbo.SelectedIndex] : 0;
        }
    }
}
