/*
 * Shows a seven-day grid with one row per zone or product to be counted, and marks the day each
 * row's next count falls on. Rows come from the count-calendar class; each row's stored date and
 * interval in days are then fitted into the visible week. The week is rebuilt by llenarFechas
 * before every search, and buscaCalendarizacion then reads the parallel day lists it fills. Moving
 * one week at a time shifts each row's tracked date by one interval, forward or back.
 * Double-clicking a cell saves that day as the row's count date, and the right-click menu requests
 * a printable count sheet for the row.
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
    public partial class frmCalendarioConteo : Form
    {
        /// <summary>
        /// Reused for every calendar call; the opcion value picks the operation: 0 loads the rows,
        /// 1 saves a date, 2 reads a row's stored date.
        /// </summary>
        Clases.CalendarioConteo oCalendarioConteo = new Clases.CalendarioConteo();
        /// <summary>
        /// Holds the seven days on screen, one per column in order; nombreColumnas keeps the same
        /// days as yyyy-MM-dd keys, so an index in either list is a column index.
        /// </summary>
        List<DateTime> todosLosDias = new List<DateTime>();
        List<string> nombreColumnas = new List<string>();
        /// <summary>
        /// Static so every form shares one font; the marker letter written into a cell is drawn in
        /// it.
        /// </summary>
        static readonly Font fuenteMarca = new Font("Webdings", 42f);
        /// <summary>
        /// One entry per grid row, in yyyy-MM-dd form: the count date currently tracked for that
        /// row, or null until one is found.
        /// </summary>
        String[] fechaActualConteo;
        private Clases.Reporte oReporte = new Clases.Reporte();
        int diasIniciales = 0;
        /// <summary>
        /// True when the last move was forward; buscaCalendarizacion then adds the interval instead
        /// of subtracting it.
        /// </summary>
        bool subiendoSemanas = false;
        /// <summary>
        /// True only while the first search on load runs, so stored dates are rolled up to the
        /// first visible week.
        /// </summary>
        bool cargaInicial = false;
        /// <summary>
        /// Key of the row picked by the last right-click; empty when the click missed a cell.
        /// </summary>
        string zonaSeleccionada = "";

        public frmCalendarioConteo()
        {
            InitializeComponent();
            List<Control> listaControles = new List<Control>()
            {
                this,
                btnAnterior,
                btnAceptar,
                btnSiguiente
            };
            // Applies the shared panel colours to the form and its three buttons.
            Globales.cambiarColor(listaControles, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCalendarioConteo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form even while the grid has focus.
            if (e.KeyData == Keys.Escape) Close();
        }

        private void inicializarDias()
        {
            // Counts as a forward move so the fallback path in the search treats the first week
            // like a step ahead.
            subiendoSemanas = true;
            cargaInicial = true;
            // Monday is 0 and Sunday is 6; llenarFechas subtracts this so the first column is this
            // week's Monday. On a Wednesday the value 2 makes column 0 show today minus 2 days.
            int diaSeleccionado = diaDeLaSemanaNumero(DateTime.Now);
            llenarFechas(DateTime.Now, diaSeleccionado);
            cargarEncabezadosFila();
            // With no rows there is nothing to search, and fechaActualConteo would be unset.
            if (calendario.Rows.Count > 0)
                buscaCalendarizacion();
        }

        /// <summary>
        /// On a zero return the rows are taken from the shared query result; on any other return
        /// the grid stays empty.
        /// </summary>
        private void cargarEncabezadosFila()
        {
            oCalendarioConteo.opcion = 0;
            if (oCalendarioConteo.ObtenerObjetosContabilizar() == 0)
            {
                foreach (DataRow row in Globales.oQuery.Resultado.Rows)
                {
                    calendario.Rows.Add();
                    // The header shows the zone name while its Tag keeps the key used by every
                    // later calendar and report call.
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Value = row["zona"].ToString();
                    calendario.Rows[calendario.Rows.Count - 1].HeaderCell.Tag = row["clave"].ToString();
                    if (row["zona"].ToString().IndexOf("PROD") >= 0)
                    {
                        calendario.Rows[calendario.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Goldenrod;
                    }
                }
                // Sized only after all rows exist, so row.Index can index it directly.
                fechaActualConteo = new String[calendario.Rows.Count];

            }
        }

        /// <summary>
        /// Steps a yyyy-MM-dd date forward by the interval until it is no earlier than the first
        /// visible day. A date 25 days before that day with an interval of 10 moves to -15, -5 and
        /// then +5 days, and returns that date.
        /// </summary>
        private String validaFechaMenor(String fechaInicial, int parametro)
        {
            string fechaValida = fechaInicial;
            // Expects yyyy-MM-dd text: year at 0, month at 5, day at 8.
            DateTime diaCalendario = new DateTime(int.Parse(fechaInicial.Substring(0, 4)), int.Parse(fechaInicial.Substring(5, 2)), int.Parse(fechaInicial.Substring(8, 2)));
            if (diaCalendario < todosLosDias.First())
            {
                diaCalendario = diaCalendario.AddDays(parametro);
                fechaValida = validaFechaMenor(diaCalendario.ToString("yyyy-MM-dd"), parametro);
            }
            return fechaValida;
        }

        /// <summary>
        /// For each row, fetches the stored date and interval and marks the visible day where that
        /// row's count falls, updating fechaActualConteo.
        /// </summary>
        private void buscaCalendarizacion()
        {
            string fecha = "";
            string fechaAnterior = "";
            DateTime fechaCalendario;
            int indexDia = -1;
            oCalendarioConteo.opcion = 2;
            int parametro = 0;
            foreach (DataGridViewRow row in calendario.Rows)
            {
                oCalendarioConteo.clave = row.HeaderCell.Tag.ToString();
                // A nonzero return skips the row and leaves its cells blank.
                if (oCalendarioConteo.BuscarCalendario() == 0) {
                    // The stored date text is read as day at 0, month at 3, year at 6, and
                    // reordered into yyyy-MM-dd.
                    fecha = Globales.oQuery.Resultado.Rows[0]["fecha"].ToString();
                    // row.Tag keeps the saved date itself, unshifted; the save handler compares
                    // against it and the fallback below rebuilds from it.
                    row.Tag = string.Format("{0}-{1}-{2}", fecha.Substring(6, 4), fecha.Substring(3, 2), fecha.Substring(0, 2));

                    parametro = int.Parse(Globales.oQuery.Resultado.Rows[0]["parametro"].ToString());
                    fecha = string.Format("{0}-{1}-{2}", fecha.Substring(6, 4), fecha.Substring(3, 2), fecha.Substring(0, 2));
                    if (cargaInicial)
                        fecha = validaFechaMenor(fecha, parametro);
                    // The date falls inside the shown week, so it is marked directly with no
                    // shift.
                    if (nombreColumnas.Contains(fecha))
                    {
                        fechaActualConteo[row.Index] = fecha;
                        fechaCalendario = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8, 2)));
                        indexDia = nombreColumnas.IndexOf(fechaCalendario.ToString("yyyy-MM-dd"));
                        row.Cells[indexDia].Value = "a";
                        pintarFecha(fecha, row.Index, indexDia);
                    } else
                    {
                        // Otherwise the row's previously tracked date is tried, so a count already
                        // in this week stays in place.
                        fechaAnterior = fechaActualConteo[row.Index];
                        if (nombreColumnas.Contains(fechaAnterior))
                        {
                            fecha = fechaAnterior;
                            fechaActualConteo[row.Index] = fecha;
                        }
                        else
                        {
                            if (!cargaInicial)
                                fecha = fechaAnterior;
                            // A date rolled past the first week is kept as the count one interval
                            // before it, so moving forward lands on it.
                            else
                                fechaActualConteo[row.Index] = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8, 2))).AddDays(-parametro).ToString("yyyy-MM-dd");
                        }
                        // A row never tracked before has no earlier date; the saved date in
                        // row.Tag is used as the starting point instead.
                        if (fecha == null)
                            fecha = string.Format("{0}-{1}-{2}", row.Tag.ToString().Substring(0, 4), row.Tag.ToString().Substring(5, 2), row.Tag.ToString().Substring(8, 2));
                        fechaCalendario = new DateTime(int.Parse(fecha.Substring(0, 4)), int.Parse(fecha.Substring(5, 2)), int.Parse(fecha.Substring(8, 2)));
                        // On later moves the tracked date advances by one interval when going
                        // forward and steps back one interval when going back. With interval 10, a
                        // tracked date 3 days before the old week's end moves to 7 days later, the
                        // last column of the new week.
                        if (!cargaInicial)
                        {
                            if (!subiendoSemanas)
                                fechaCalendario = fechaCalendario.AddDays(-parametro);
                            else 
                                fechaCalendario = fechaCalendario.AddDays(parametro);
                        }
                        
                        indexDia = nombreColumnas.IndexOf(fechaCalendario.ToString("yyyy-MM-dd"));
                        // When the shifted date is still outside the week, the row stays blank and
                        // keeps its old tracked date.
                        if (indexDia >= 0)
                        {
                            row.Cells[indexDia].Value = "a";
                            fechaActualConteo[row.Index] = fechaCalendario.ToString("yyyy-MM-dd");
                            pintarFecha(fechaActualConteo[row.Index], row.Index, indexDia);
                        }
                    }
                }
            }
        }

        private void limpiarContenidoFila(int indexFila)
        {
            foreach (DataGridViewCell celda in calendario.Rows[indexFila].Cells)
                celda.Value = string.Empty;
        }

        private void limpiarCalendario()
        {
            // Flattens every row's cells into one sequence and blanks each value; cell colours are
            // left as they were.
            foreach (DataGridViewCell cell in calendario.Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>(), (row, cell) => cell))
            {
                cell.Value = string.Empty;
            }
        }
        /// <summary>
        /// Fills the seven columns with consecutive days starting at fechaBase minus dias. Passing
        /// 7 with the first day gives the previous week, and passing -1 with the last day gives the
        /// next one.
        /// </summary>
        private void llenarFechas(DateTime fechaBase, int dias)
        {
            int i = 0, j = 0;
            todosLosDias.Clear();
            nombreColumnas.Clear();
            foreach (DataGridViewColumn columna in calendario.Columns)
            {
                columna.SortMode = DataGridViewColumnSortMode.NotSortable;
                DateTime dia = new DateTime(fechaBase.Year, fechaBase.Month, fechaBase.Day).AddDays(i - dias);
                columna.HeaderText = diaDeLaSemanaCadena(dia) + " [" + dia.ToString("dd/MM/yyyy") + "]";
                columna.Tag = dia.ToString("yyyy-MM-dd");
                // Compares short date strings so the time of day is ignored; today's column is
                // highlighted and the rest reset to white.
                if (dia.ToShortDateString() == DateTime.Now.ToShortDateString())
                    columna.DefaultCellStyle.BackColor = Color.DarkSalmon;
                else
                    columna.DefaultCellStyle.BackColor = Color.White;
                columna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                columna.DefaultCellStyle.Font = fuenteMarca;
                todosLosDias.Add(dia);
                nombreColumnas.Add(dia.ToString("yyyy-MM-dd"));
                i++;
                j++;
            }
            calendario.ClearSelection();
        }


        /// <summary>
        /// Returns the Spanish day name used in the column headers.
        /// </summary>
        private String diaDeLaSemanaCadena(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return "Lunes";
                case DayOfWeek.Tuesday:
                    return "Martes";
                case DayOfWeek.Wednesday:
                    return "Miercoles";
                case DayOfWeek.Thursday:
                    return "Jueves";
                case DayOfWeek.Friday:
                    return "Viernes";
                case DayOfWeek.Saturday:
                    return "Sabado";
                case DayOfWeek.Sunday:
                    return "Domingo";
                default:
                    return "DiaDesconocido";
            }
        }

        /// <summary>
        /// Maps days to a Monday-first index so weeks start on Monday.
        /// </summary>
        private int diaDeLaSemanaNumero(DateTime fechaBase)
        {
            switch (fechaBase.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return 0;
                case DayOfWeek.Tuesday:
                    return 1;
                case DayOfWeek.Wednesday:
                    return 2;
                case DayOfWeek.Thursday:
                    return 3;
                case DayOfWeek.Friday:
                    return 4;
                case DayOfWeek.Saturday:
                    return 5;
                case DayOfWeek.Sunday:
                    return 6;
                default:
                    return -1;
            }
        }

        private void frmCalendarioConteo_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            inicializarDias();
            // Reset after the first search so later navigation shifts dates instead of rolling
            // them forward.
            cargaInicial = false;
            // Picks the second entry, 10 days, as the default interval for new saves.
            cboParametro.SelectedIndex = 1;
            Cursor.Current = Cursors.Default;
        }

       
        private void calendario_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores double-clicks on header cells.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            guardarFechaRevision(e.RowIndex, e.ColumnIndex, calendario.Rows[e.RowIndex].HeaderCell.Tag.ToString(), calendario.Columns[e.ColumnIndex].Tag.ToString());
        }

        private void guardarFechaRevision(int fila, int columna, string clave, string fecha)
        {
            // row.Tag holds the row's saved date; picking the same day again does nothing, and
            // replacing a different one needs a Yes.
            if (calendario.Rows[fila].Tag != null) {
                string fechaAnterior = calendario.Rows[fila].Tag.ToString().Trim();
                if (fechaAnterior == fecha)
                    return;
                if (fechaAnterior.Length > 0)
                {
                    if (MessageBox.Show(string.Format("La fila seleccionada ya contiene [{0}] como fecha de revisión,\n¿Desea reemplazarla por la seleccionada [{1}]?", fechaAnterior, fecha), this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return;
                }
            }
            oCalendarioConteo.opcion = 1;
            oCalendarioConteo.descripcion = "Calendario de conteo para la zona/producto: " + clave;
            oCalendarioConteo.clave = clave;
            oCalendarioConteo.fecha = fecha;
            // The combo is a drop-down list preset on load, so its text is always one of its
            // listed day counts.
            oCalendarioConteo.parametro = int.Parse(cboParametro.Text);
            if (oCalendarioConteo.GuardarCalendario() == 0)
            {
                // On a zero return the row is cleared so only the new day carries the marker, and
                // both the tracked and saved dates become the chosen day.
                limpiarContenidoFila(fila);
                fechaActualConteo[fila] = fecha;
                calendario.Rows[fila].Cells[columna].Value = "a";
                calendario.Rows[fila].Tag = fecha;
                pintarFecha(fecha, fila, columna);
            }
            else
                MessageBox.Show("No se pudo registrar la fecha de revisión.\nFavor de intentar nuevamente", this.Text);
        }

        /// <summary>
        /// Removing the dashes turns yyyy-MM-dd into an eight-digit number whose order matches date
        /// order; past dates turn red, today orange and future dates green.
        /// </summary>
        private void pintarFecha(string fecha, int fila, int columna)
        {
            int fechaCalendario = int.Parse(fecha.Replace("-", ""));
            int fechaActual = int.Parse(DateTime.Now.ToString("yyyyMMdd"));
            if (fechaCalendario <  fechaActual)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Red;
            if (fechaCalendario == fechaActual)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Orange;
            if (fechaCalendario > fechaActual)
                calendario.Rows[fila].Cells[columna].Style.ForeColor = Color.Green;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the previous week and searches again, stepping each tracked date back one
        /// interval.
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            subiendoSemanas = false;
            diasIniciales--;
            limpiarCalendario();
            llenarFechas(todosLosDias.First(), 7);
            if (calendario.Rows.Count > 0)
                buscaCalendarizacion();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds the next week and searches again, moving each tracked date forward one interval.
        /// </summary>
        private void btnSiguiente_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            subiendoSemanas = true;
            diasIniciales ++;
            limpiarCalendario();
            llenarFechas(todosLosDias.Last(), -1);
            if (calendario.Rows.Count > 0)
                buscaCalendarizacion();
            Cursor.Current = Cursors.Default;
        }

        private void calendario_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click selects only the clicked cell, so the menu handler can read it as the
            // first selected cell.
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
            // Requires a right-clicked row, and that the selected cell holds a count marker.
            if (zonaSeleccionada.Trim().Length == 0)
            {
                MessageBox.Show("No se ha seleccionado una Zona Válida", this.Text);
                return;
            } else
            {
                if (calendario.SelectedCells[0].Value == null || calendario.SelectedCells[0].Value.ToString().Length == 0)
                {
                    MessageBox.Show("La zona seleccionada no contiene una fecha programada de conteo.\nFavor de validar", this.Text);
                } else
                {
                    // Operation 29 is used for zone keys and 30 for the keys A and B, which are
                    // titled as product counts.
                    oReporte.Operacion = 29;
                    if (zonaSeleccionada == "A" || zonaSeleccionada == "B")
                        oReporte.Operacion = 30;
                    oReporte.codigoBarra = zonaSeleccionada;
                    // The branch number comes from the sucursal application setting and must parse
                    // as an integer.
                    oReporte.idSucursal = int.Parse(System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString());
                    Cursor.Current = Cursors.WaitCursor;
                    // On a zero return the report query result is turned into a count sheet named
                    // after the zone key.
                    if (oReporte.ReporteTickets() == 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        string nombreReporte = "FormatoConteoZona[" + zonaSeleccionada + "]";
                        string titulo = (zonaSeleccionada == "A" || zonaSeleccionada == "B") ? "Conteo para los Productos " + zonaSeleccionada : "Conteo para la zona " + zonaSeleccionada;
                        Globales.ObtenerFormatoConteo(Globales.oQueryReportes.Resultado, nombreReporte, titulo);
                        Cursor.Current = Cursors.Default;
                    }
                    else
                        MessageBox.Show("La informacion proporcionada no arrojó información", this.Text);
                    Cursor.Current = Cursors.Default;
                }
            }
        }
    }
}
