using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Shows a product's image file with its code and descriptions (opened by frmProductos).
    /// </summary>
    public partial class frmImagenProducto : Form
    {
        public frmImagenProducto()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>
        /// Shows itself owned by owner. A missing or unreadable file leaves the picture blank. The
        /// file is read into memory so it stays free to be replaced.
        /// </summary>
        public void inicializar(string ruta, string codigo, string descripcion, string descripcion2, frmProductos owner)
        {
            lblCodigo.Text = codigo;
            lblDescripcion.Text = descripcion;
            lblDescripcion2.Text = descripcion2;
            try
            {
                if (File.Exists(ruta)) imgProducto.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(ruta)));
            }
            catch
            {
                imgProducto.Image = null;
            }
            Show(owner);
        }

        private void frmImagenProducto_Load(object sender, EventArgs e)
        {
            new Clases.Seguridad().ActivarControles(this);
        }

        private void frmImagenProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }
    }
}
