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
    /// Lo común de las ventanas de reportes y de las que listan un periodo: rango de fechas, Buscar, la
    /// cuadrícula, el número de registros (y el total de una columna) y Exportar. Por omisión Buscar corre
    /// Reporte.ReporteTickets con la operación de la ventana y los filtros de asignarFiltros, y Exportar usa
    /// Globales.exportarExcel; una ventana que consulta o exporta de otro modo sobrescribe consultar o exportar.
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
        /// <summary>false si la ventana no filtra por fechas (se ocultan).</summary>
        protected bool usaFechas = true;
        /// <summary>true si un rango con la fecha final antes de la inicial se avisa y no se consulta.</summary>
        protected bool revisaRango;
        /// <summary>true si Exportar sólo se habilita cuando hay datos (en vez de avisar que no los hay).</summary>
        protected bool exportaConDatos;
        protected string mensajeVacio = "No se encontró información con los filtros indicados.";
        protected readonly string sucursal = ConfigurationManager.AppSettings["sucursal"];
        /// <summary>Lo que muestra la cuadrícula (copia del resultado); null si no hay nada.</summary>
        protected DataTable tabla;
        /// <summary>"Del inicio al fin" (yyyy-MM-dd) de la última búsqueda.</summary>
        protected string periodo = "";
        private List<int> idLineas = new List<int>();

        public frmReporteBase()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        protected string fechaInicio { get { return dtpInicio.Value.ToString("yyyy-MM-dd"); } }
        protected string fechaFin { get { return dtpFin.Value.ToString("yyyy-MM-dd"); } }

        private void frmReporteBase_Load(object sender, EventArgs e)
        {
            lblDel.Visible = dtpInicio.Visible = lblAl.Visible = dtpFin.Visible = usaFechas;
            btnExportar.Enabled = !exportaConDatos;
            new Seguridad().ActivarControles(this);
        }

        private void frmReporteBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        /// <summary>Cada ventana pasa aquí sus filtros propios a oReporte.</summary>
        protected virtual void asignarFiltros() { }

        /// <summary>Las filas a mostrar, o null si no hay.</summary>
        protected virtual DataTable consultar()
        {
            oReporte.Operacion = operacion;
            oReporte.FechaInicio = fechaInicio;
            oReporte.FechaFin = fechaFin;
            oReporte.idSucursal = int.Parse(sucursal);
            asignarFiltros();
            return copia(Globales.oQueryReportes, oReporte.ReporteTickets() == 0);
        }

        protected virtual void exportar()
        {
            Globales.exportarExcel(tabla, Text, periodo);
        }

        /// <summary>
        /// Copia del resultado de la consulta que acaba de correr (el siguiente Limpiar lo borraría), o null si
        /// falló o no trajo filas.
        /// </summary>
        protected static DataTable copia(Query consulta, bool correcta)
        {
            return correcta && consulta.Registros > 0 ? consulta.Resultado.Copy() : null;
        }

        protected void buscar()
        {
            if (revisaRango && dtpFin.Value.Date < dtpInicio.Value.Date)
            {
                MessageBox.Show("El rango de fechas está vacío: la fecha final es anterior a la inicial.", Text);
                return;
            }
            periodo = "Del " + fechaInicio + " al " + fechaFin;
            Cursor.Current = Cursors.WaitCursor;
            tabla = consultar();
            Cursor.Current = Cursors.Default;
            dgvDatos.DataSource = tabla;
            if (exportaConDatos) btnExportar.Enabled = tabla != null;
            if (tabla == null)
            {
                lblTotal.Text = "";
                MessageBox.Show(mensajeVacio, Text);
                return;
            }
            foreach (DataGridViewColumn c in dgvDatos.Columns)
                if (c.ValueType == typeof(decimal) || c.ValueType == typeof(double))
                    c.DefaultCellStyle.Format = "N2";
            dgvDatos.AutoResizeColumns();
            lblTotal.Text = "Registros: " + tabla.Rows.Count;
            if (columnaTotal == null) return;
            object suma = tabla.Compute("SUM([" + columnaTotal + "])", filtroTotal);
            lblTotal.Text += "     Total: " + (suma == DBNull.Value ? 0m : Convert.ToDecimal(suma)).ToString("N2");
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            if (tabla == null)
                MessageBox.Show("No hay información que exportar; realice primero la búsqueda.", Text);
            else
                exportar();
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
