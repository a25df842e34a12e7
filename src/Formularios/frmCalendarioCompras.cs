/*
 * Shows a one-week grid of scheduled stock counts, with one row per zone or product key and one
 * column per day from Monday to Sunday. Each row's due day gets a marker colored by whether it is
 * past, today or ahead. On load the rows and each row's stored date and interval are fetched, and
 * the date is rolled forward to the current week. The week buttons rebuild the column dates and
 * re-run the lookup, moving each row's tracked date by one interval in the direction of travel.
 * Double-clicking a cell saves that day as the row's count date, and right-clicking a marked cell
 * offers a count-format report for that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    public partial class frmCalendarioCompras : Form
    {
        
        /// <summary>
        /// One object serves every calendar call; its opcion field picks the operation (0 lists
        /// rows, 1 saves, 2 looks up a row) and must be set before each call, with results read
        /// from Globales.oQuery.Resultado.
        /// </summary>
        private Clases.CalendarioConteo oCalendarioConteo = new Clases.CalendarioConteo();
        /// <summary>
        /// Parallel lists filled by llenarFechas: index i holds the date of grid column i, as a
        /// DateTime and as the "yyyy-MM-dd" string used for lookups.
        /// </summary>
        private List<DateTime> todosLosDias = new List<DateTime>();
        private List<string> nombreColumnas = new List<string>();
        /// <summary>
        /// Large font for the marker character "a" written into due cells; being static, every
        /// column shares one instance.
        /// </summary>
        private static readonly Font fuenteMarca = new Font("Webdings", 42, FontStyle.Regular);
        /// <summary>
        /// Tracked count date per row in "yyyy-MM-dd", indexed by row index; entries stay null
        /// until a date is placed.
        /// </summary>
        private string[] fechaActualConteo;
        private Clases.Reporte oReporte = new Clases.Reporte();
        private int diasIniciales = 0;
        /// <summary>
        /// Direction of the last week change, true for forward and also during the first load;
        /// buscaCalendarizacion shifts dates one interval this way.
        /// </summary>
        private bool subiendoSemanas = false;
        /// <summary>
        /// True only while the form loads, so stored dates are rolled into the shown week instead
        /// of shifted by navigation.
        /// </summary>
        private bool cargaInicial = false;
        private string zonaSeleccionada ="";

        public frmCalendarioCompras()
        {
            InitializeComponent();
            // Applies the shared color scheme to the form and its three buttons.
            List<Control> c = new List<Control> { this, btnAnterior, btnAceptar, btnSiguiente };
            Globales.cambiarColor(c, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCalendarioCompras_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it whichever control has focus.
            if (e.KeyData == Keys.Escape) Close();
        }

        private void inicializarDias()
        {
            subiendoSemanas = true;
            cargaInicial = true;
            // Monday is 0, so today's weekday number as the offset starts column 0 on this week's
            // Monday; on a Wednesday the columns run from today minus 2 to today plus 4.
            int hoy = diaDeLaSemanaNumero(DateTime.Now);
            llenarFechas(DateTime.Now,hoy);
            cargarEncabezadosFila();
            if (calendario.Rows.Count > 0) buscaCalendarizacion();
        }

        private void cargarEncabezadosFila()
        {
            oCalendarioConteo.opcion = 0;
            if (oCalendarioConteo.ObtenerObjetosContabilizar() == 0)
            {
                foreach (DataRow objT in Globales.oQuery.Resultado.Rows)
                {
                    calendario.Rows.Add();
                    // The header shows the zone text and its Tag keeps the key used for every
                    // lookup, save and report on this row.
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Value = objT["zona"].ToString();
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Tag = objT["clave"].ToString();
                    // Rows whose zone text contains "PROD" get a gold background.
                    if (objT["zona"].ToString().IndexOf("PROD") >= 0)
                    {
                        calendario.Rows[calendario.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Goldenrod;
                    }
                }
                // Sized after all rows exist so row indexes map directly; rows are added only
                // here, once per load.
                fechaActualConteo = new string[calendario.Rows.Count];

            }
        }

        /// <summary>
        /// Rolls a "yyyy-MM-dd" date forward by the interval, one recursion per step, until it is
        /// not earlier than the first shown day. Example: interval 10 and a date 25 days before the
        /// shown Monday go to 15 before, 5 before, then 5 after, which is returned.
        /// </summary>
        private string validaFechaMenor(string fechaInicial,int parametro)
        {
            string valor = fechaInicial;
            DateTime valorFechaTemporal = new DateTime(int.Parse(fechaInicial.Substring(0, 4)), int.Parse(fechaInicial.Substring(5, 2)), int.Parse(fechaInicial.Substring(8, 2)));
            if (valorFechaTemporal < todosLosDias.First())
            {
                valorFechaTemporal = valorFechaTemporal.AddDays(parametro);
                valor= validaFechaMenor(valorFechaTemporal.ToString("yyyy-MM-dd"), parametro);
            }
            return valor;
        }
        /// <summary>
        /// For each row, fetches its stored date and interval and places the marker. A stored date
        /// inside the week is marked directly; otherwise the tracked date is moved one interval and
        /// marked only if it lands in the week, and if it does not, the tracked date stays put so
        /// later weeks test the same step until it appears.
        /// </summary>
        private void buscaCalendarizacion()
        {
            string fechaEncontrada = "";
            string fechaActual = "";
            DateTime fechaConteo;
            int indexColumna=-1;
            oCalendarioConteo.opcion = 2;
            int diasParametro = 0;
            foreach (DataGridViewRow f in calendario.Rows)
            {
                oCalendarioConteo.clave = f.HeaderCell.Tag.ToString();
                // A non-zero result leaves the row unmarked.
                if (oCalendarioConteo.BuscarCalendario() == 0)
                {
                    string fechaTemporal = Globales.oQuery.Resultado.Rows[0]["fecha"].ToString();
                    // The stored text is read as day at 0, month at 3, year at 6 and rewritten as
                    // "yyyy-MM-dd"; the row Tag keeps this unrolled date for guardarFechaRevision
                    // to compare.
                    f.Tag = (string.Format("{0}-{1}-{2}", fechaTemporal.Substring(6, 4), fechaTemporal.Substring(3, 2), fechaTemporal.Substring(0, 2)));
                    diasParametro = int.Parse(Globales.oQuery.Resultado.Rows[0]["parametro"].ToString());
                    fechaEncontrada = string.Format("{0}-{1}-{2}", fechaTemporal.Substring(6, 4), fechaTemporal.Substring(3, 2), fechaTemporal.Substring(0, 2));
                    if(cargaInicial) fechaEncontrada = validaFechaMenor(fechaEncontrada,diasParametro);

                    if (nombreColumnas.Contains(fechaEncontrada))//Preguntar si esta en la vista
                    {
                        fechaActualConteo[f.Index] = fechaEncontrada;
                        fechaConteo = new DateTime(int.Parse(fechaEncontrada.Substring(0, 4)), int.Parse(fechaEncontrada.Substring(5, 2)), int.Parse(fechaEncontrada.Substring(8, 2)));
                        indexColumna = nombreColumnas.IndexOf(fechaConteo.ToString("yyyy-MM-dd"));

                        f.Cells[indexColumna].Value = "a";
                        pintarFecha(fechaEncontrada, f.Index, indexColumna);
                    }
                    else 
                    {
                        // The tracked date from the previous week; null for rows never placed.
                        fechaActual = fechaActualConteo[f.Index];
                        if (nombreColumnas.Contains(fechaActual))
                        {
                            fechaEncontrada = fechaActual;
                            fechaActualConteo[f.Index] = fechaEncontrada;
                        }
                        else 
                        { 
                            if(!cargaInicial) fechaEncontrada = fechaActual; 
                            // A date rolled past the first week is kept as the count one interval
                            // before it, so moving forward lands on it.
                            else fechaActualConteo[f.Index] = new DateTime(int.Parse(fechaEncontrada.Substring(0, 4)), int.Parse(fechaEncontrada.Substring(5, 2)), int.Parse(fechaEncontrada.Substring(8, 2))).AddDays(-diasParametro).ToString("yyyy-MM-dd");
                        }

                        // With no tracked date yet, falls back to the stored date in the row Tag.
                        if (fechaEncontrada == null) fechaEncontrada = string.Format("{0}-{1}-{2}", f.Tag.ToString().Substring(0, 4), f.Tag.ToString().Substring(5, 2), f.Tag.ToString().Substring(8, 2)); 

                        fechaConteo = new DateTime(int.Parse(fechaEncontrada.Substring(0, 4)), int.Parse(fechaEncontrada.Substring(5, 2)), int.Parse(fechaEncontrada.Substring(8, 2)));
                        // On load no shift is applied, so a rolled date past this week is simply
                        // not marked.
                        if (!cargaInicial ) 
                        {
                            // Example: a count tracked on Thursday with interval 7 marks the next
                            // Thursday after a forward click.
                            if (!subiendoSemanas ) fechaConteo = fechaConteo.AddDays(-diasParametro);
                            else fechaConteo = fechaConteo.AddDays(diasParametro);
                        }
                        indexColumna = nombreColumnas.IndexOf(fechaConteo.ToString("yyyy-MM-dd"));
                        // The tracked date advances only when the shifted date is visible.
                        if (indexColumna >= 0) {
                            f.Cells[indexColumna].Value = "a";
                            fechaActualConteo[f.Index] = fechaConteo.ToString("yyyy-MM-dd");
                            pintarFecha(fechaActualConteo[f.Index], f.Index, indexColumna); 
                        }
                    } 
                }
            }
        }
        private void limpiarContenidoFila(int indexFila)
        {
            foreach (DataGridViewCell d in calendario.Rows[indexFila].Cells)
                d.Value = string.Empty;
        }
        private void limpiarCalendario()
        {
            foreach (DataGridViewCell c in calendario.Rows.Cast<DataGridViewRow>()
                                                 .SelectMany(row => row.Cells.Cast<DataGridViewCell>(), (row, cell) => cell))
                c.Value = string.Empty;
        }
        /// <summary>
        /// Sets the seven column dates from fechaBase minus dias, one day per column. Navigation
        /// passes the first shown day with 7 for the previous week, or the last shown day with -1
        /// for the next, e.g. Sunday with -1 gives the following Monday to Sunday.
        /// </summary>
        private void llenarFechas(DateTime fechaBase, int dias)
        {
            int diaParam = 0;
            int i = 0;
            todosLosDias.Clear();
            nombreColumnas.Clear();
            foreach (DataGridViewColumn c in calendario.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Time of day is dropped so date strings and comparisons use the day only.
                DateTime fecha = new DateTime(fechaBase.Year,fechaBase.Month,fechaBase.Day).AddDays(diaParam-dias);
                c.HeaderText = diaDeLaSemanaCadena(fecha) + " [" + fecha.ToString("dd/MM/yyyy") + "]";
                c.Tag = fecha.ToString("yyyy-MM-dd");
                if (fecha.ToShortDateString() == DateTime.Now.ToShortDateString())
                    c.DefaultCellStyle.BackColor = Color.DarkSalmon;
                else
                    c.DefaultCellStyle.BackColor = Color.White;
                c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // Every column uses the marker font, so an "a" value renders as the marker glyph.
                c.DefaultCellStyle.Font = fuenteMarca;
                todosLosDias.Add(fecha);
                nombreColumnas.Add(fecha.ToString("yyyy-MM-dd"));
                diaParam++;
                i++;
            }
            calendario.ClearSelection();
        }

        private string diaDeLaSemanaCadena(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday: return "Lunes";
                case DayOfWeek.Tuesday: return "Martes";
                case DayOfWeek.Wednesday: return "Miercoles";
                case DayOfWeek.Thursday: return "Jueves";
                case DayOfWeek.Friday: return "Viernes";
                case DayOfWeek.Saturday: return "Sabado";
                case DayOfWeek.Sunday: return "Domingo";
            }
            return "DiaDesconocido";
        }
        /// <summary>
        /// The -1 fallback is unreachable since every DayOfWeek value has a case.
        /// </summary>
        private int diaDeLaSemanaNumero(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday: return 0;
                case DayOfWeek.Tuesday: return 1;
                case DayOfWeek.Wednesday: return 2;
                case DayOfWeek.Thursday: return 3;
                case DayOfWeek.Friday: return 4;
                case DayOfWeek.Saturday: return 5;
                case DayOfWeek.Sunday: return 6;
            }
            return -1;
        }

        private void frmCalendarioCompras_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Runs while cargaInicial is still true; selecting index 1 afterwards makes 10 days
            // the default interval for new dates.
            this.inicializarDias();
            cargaInicial = false;
            cboParametro.SelectedIndex = 1;
            Cursor.Current = Cursors.Default;
        }

        private void calendario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            guardarFechaRevision(e.RowIndex,e.ColumnIndex, calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString(), calendario.Columns[e.ColumnIndex].Tag.ToString());
        }

        /// <summary>
        /// Saves a count date for one row and redraws the row with only the new marker. Clicking
        /// the already stored date does nothing, and replacing a different one asks first. The
        /// saved interval is the combo box text, one of its listed numbers.
        /// </summary>
        private void guardarFechaRevision(int fila,int columna,string clave,string fecha)
        {
            if (calendario.Rows[fila].Tag != null)
            {
                string fechaCalendario = calendario.Rows[fila].Tag.ToString().Trim();
                if (fechaCalendario == fecha) return;
                
                if (fechaCalendario.Length > 0)
                {
                    if(MessageBox.Show(string.Format("La fila seleccionada ya contiene [{0}] como fecha de revisión,\n¿Desea reemplazarla por la seleccionada [{1}]?", fechaCalendario,fecha), this.Text, MessageBoxButtons.YesNo) == DialogResult.No) return;
                }
            }
            oCalendarioConteo.opcion = 1;
            oCalendarioConteo.descripcion = "Calendario de conteo para la zona/producto: " + clave ;
            oCalendarioConteo.clave = clave;
            oCalendarioConteo.fecha = fecha;
            oCalendarioConteo.parametro = int.Parse(this.cboParametro.Text);
            if (oCalendarioConteo.GuardarCalendario() == 0)
            {
                // The old marker is cleared, and both the tracked date and row Tag are updated so
                // navigation and later double-clicks use the new date.
                limpiarContenidoFila(fila);
                fechaActualConteo[fila] = fecha;
                calendario.Rows[fila].Cells[columna].Value = "a";
                calendario.Rows[fila].Tag = fecha;
                pintarFecha(fecha, fila, columna);
            }
            else
                MessageBox.Show("No se pudo registrar la fecha de revisión.\nFavor de intentar nuevamente", this.Text);
        }
        private void pintarFecha(string fecha,int fila,int columna)
        {
            // Dropping the dashes from "yyyy-MM-dd" gives an eight-digit number whose order
            // matches date order, so integer comparison decides past, today or future.
            int fechaConteo = int.Parse(fecha.Replace("-", ""));
            int fechaHoy = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
            if (fechaConteo < fechaHoy)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Red;
            if (fechaConteo == fechaHoy)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Orange;
            if (fechaConteo > fechaHoy)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Green;

        }
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAnterior_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            subiendoSemanas = false;
            diasIniciales--;
            // Cell values are cleared before refilling so markers from the old week don't stay.
            this.limpiarCalendario();
            this.llenarFechas(todosLosDias.First(), 7);
            if (calendario.Rows.Count > 0) this.buscaCalendarizacion();
            Cursor.Current = Cursors.Default;

        }

        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            subiendoSemanas = true;
            diasIniciales++;
            this.limpiarCalendario();
            this.llenarFechas(todosLosDias.Last(), -1);
            if (calendario.Rows.Count > 0) this.buscaCalendarizacion();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A right-click on a cell selects only that cell and remembers its row key before opening
        /// the menu; right-clicks on headers just clear the selection.
        /// </summary>
        private void calendario_CellMouseClick(object sender,DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                calendario.ClearSelection();
                zonaSeleccionada = "";
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    calendario.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    zonaSeleccionada = calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString().Trim();
                    subMenuConteo.Show(Cursor.Position);
                }
            }
        }

        private void obtenerFormatoDeConteoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (zonaSeleccionada.Trim().Length == 0)
            {
                MessageBox.Show("No se ha seleccionado una Zona Válida", this.Text);
                return;
            }

            // The right-clicked cell is the only selected one, so a blank value means no count is
            // marked there.
            if (calendario.SelectedCells[0].Value == null || calendario.SelectedCells[0].Value.ToString().Length == 0)
            {
                MessageBox.Show("La zona seleccionada no contiene una fecha programada de conteo.\nFavor de validar", this.Text);
                return;
            }
            // Keys "A" and "B" use operation 30 and a products title; other keys use 29 and a zone
            // title.
            oReporte.Operacion = 29;
            if (zonaSeleccionada == "A" || zonaSeleccionada == "B")
                oReporte.Operacion = 30;

            oReporte.codigoBarra = zonaSeleccionada;
            // The branch number comes from the "sucursal" app setting and must parse as an
            // integer.
            oReporte.idSucursal = int.Parse(System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString());
            Cursor.Current = Cursors.WaitCursor;
            // A return of 0 means the report rows are in Globales.oQueryReportes.Resultado, handed
            // on with the file name and title.
            if (oReporte.ReporteTickets() == 0)
            {
                 Cursor.Current = Cursors.WaitCursor;
                 string nArchivo = "FormatoConteoZona[" + zonaSeleccionada + "]";
                 string tituloReporte = (zonaSeleccionada == "A" || zonaSeleccionada=="B") ? "Conteo para los Productos "+zonaSeleccionada  : "Conteo para la zona "+ zonaSeleccionada;
                
                Globales.ObtenerFormatoConteo(Globales.oQueryReportes.Resultado, nArchivo, tituloReporte);
                Cursor.Current = Cursors.Default;
            }
            else MessageBox.Show("La informacion proporcionada no arrojó información", this.Text);
            Cursor.Current = Cursors.Default;
        }

    }
}
