/*
 * Edits the line catalog through the hooks of frmCatalogo. Listar fills the list, Mostrar loads
 * one record into txtDescripcion, and Guardar and Eliminar write it. Each of these hands the id to
 * the shared oLinea and returns nonzero on failure, the same way Mostrar treats obtenerLinea.
 */
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>Catálogo de líneas ("Familia" en productos) sobre la clase Lineas.</summary>
    public partial class frmLineas : frmCatalogo
    {
        Lineas oLinea = new Lineas();

        public frmLineas()
        {
            InitializeComponent();
            EstablecerPermiso("23");
        }

        /// <summary>
        /// The list is read with a fresh Lineas, so the id and description held in oLinea for the
        /// open record are not touched.
        /// </summary>
        protected override int Listar() { return new Lineas().buscarLineas(); }

        protected override int Mostrar(int id)
        {
            oLinea.idLinea = id;
            if (oLinea.obtenerLinea() != 0) return 1;
            txtDescripcion.Text = oLinea.descripcion;
            return 0;
        }

        protected override int Guardar(int id)
        {
            if (!Validar(txtDescripcion)) return 1;
            oLinea.idLinea = id;
            oLinea.descripcion = txtDescripcion.Text.Trim();
            return oLinea.GuardarLineas();
        }

        protected override int Eliminar(int id)
        {
            oLinea.idLinea = id;
            return oLinea.EliminarLineas();
        }
    }
}
