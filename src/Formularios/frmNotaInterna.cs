using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Nota interna: código interno (columna 0) y cantidad (columna 1) de los productos que se consumen;
    /// Descargar los resta de la existencia con Globales.descargarInventario.
    /// </summary>
    public partial class frmNotaInterna : Form
    {
        public frmNotaInterna()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmNotaInterna_Load(object sender, EventArgs e)
        {
            new Seguridad().ActivarControles(this);
        }

        private void frmNotaInterna_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        private void btnDescargar_Click(object sender, EventArgs e)
        {
            productos.EndEdit();
            // descargarInventario lee todos los renglones: el renglón para capturar uno nuevo va vacío.
            productos.AllowUserToAddRows = false;
            try
            {
                if (productos.Rows.Count == 0)
                {
                    MessageBox.Show("Capture los productos de la nota.", Text);
                    return;
                }
                // Un código que no es de la sucursal o un renglón sin datos hace fallar la descarga antes de
                // tocar la existencia; si la actualización falla, Registros queda en -1.
                Globales.descargarInventario(productos);
                if (Globales.oQuery.Registros < 0) return;
                productos.Rows.Clear();
                MessageBox.Show("Se descargó la existencia de los productos de la nota.", Text);
            }
            catch (Exception)
            {
                MessageBox.Show("No se descargó nada: hay un renglón sin código o con un código que no existe en la sucursal.", Text);
            }
            finally
            {
                productos.AllowUserToAddRows = true;
            }
        }
    }
}
