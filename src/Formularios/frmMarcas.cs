/*
 * Edits the brand catalog through the hooks of frmCatalogo. Listar fills the list, Mostrar loads
 * one record into txtDescripcion, and Guardar and Eliminar write it. Each of these hands the id to
 * the shared oMarca and returns nonzero on failure, the same way Mostrar treats obtenerMarca.
 */
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>Catálogo de marcas ("SubFamilia" en productos) sobre la clase Marcas.</summary>
    public partial class frmMarcas : frmCatalogo
    {
        Marcas oMarca = new Marcas();

        public frmMarcas()
        {
            InitializeComponent();
            EstablecerPermiso("24");
        }

        /// <summary>
        /// The list is read with a fresh Marcas, so the id and description held in oMarca for the
        /// open record are not touched.
        /// </summary>
        protected override int Listar() { return new Marcas().buscarMarcas(); }

        protected override int Mostrar(int id)
        {
            oMarca.idMarca = id;
            if (oMarca.obtenerMarca() != 0) return 1;
            txtDescripcion.Text = oMarca.descripcion;
            return 0;
        }

        protected override int Guardar(int id)
        {
            if (!Validar(txtDescripcion)) return 1;
            oMarca.idMarca = id;
            oMarca.descripcion = txtDescripcion.Text.Trim();
            return oMarca.GuardarMarca();
        }

        protected override int Eliminar(int id)
        {
            oMarca.idMarca = id;
            return oMarca.EliminarMarca();
        }
    }
}
