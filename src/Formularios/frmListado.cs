/*
 * Base form for read-only lists. A subclass passes column titles and rows to mostrarDatos, which
 * rebuilds the ListView and shows the record count. On load Seguridad adjusts the controls, and
 * either Escape or Cerrar closes the window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Lista de solo lectura que comparten frmNotificaciones y frmCambiosRealizados.
    /// </summary>
    public partial class frmListado : Form
    {
        public frmListado()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>Una columna por título y un renglón por arreglo de textos.</summary>
        protected void mostrarDatos(string[] columnas, IEnumerable<string[]> filas)
        {
            // Both columns and items are cleared, so a second call replaces the list instead of
            // adding to it.
            lstDatos.Columns.Clear();
            lstDatos.Items.Clear();
            foreach (string columna in columnas)
                lstDatos.Columns.Add(columna, 150);
            foreach (string[] fila in filas)
                lstDatos.Items.Add(new ListViewItem(fila));
            // The width of 150 is only a starting value; each column is then fitted to its widest
            // content.
            lstDatos.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            lblTotal.Text = "Registros: " + lstDatos.Items.Count;
        }

        private void frmListado_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmListado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
