/*
 * Edits one supplier at a time through the catalog base form's Listar, Mostrar, Limpiar, Guardar
 * and Eliminar overrides. One shared Proveedor instance carries the id and field values between
 * the controls and the class's load, save and delete calls. Mostrar and Guardar return 1 when the
 * load or the validation fails.
 */
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de proveedores sobre la clase Proveedor. Con el parámetro 11 la clase copia el alta o el
    /// cambio al servidor central y lo deja en la cola de las sucursales (accionesejecutar 3/4).
    /// </summary>
    public partial class frmProveedores : frmCatalogo
    {
        /// <summary>
        /// Shared by Mostrar, Guardar and Eliminar, each of which sets idProveedor before calling
        /// the class.
        /// </summary>
        Proveedor oProveedor = new Proveedor();

        public frmProveedores()
        {
            InitializeComponent();
            // Permission code "25", the same code the Proveedores menu item carries as its Tag.
            EstablecerPermiso("25");
        }

        /// <summary>
        /// Listing uses a fresh Proveedor, not the shared instance.
        /// </summary>
        protected override int Listar() { return new Proveedor().cargarProveedores(); }

        protected override int Mostrar(int id)
        {
            oProveedor.idProveedor = id;
            // A nonzero result leaves the controls unchanged and reports failure with 1.
            if (oProveedor.ObtenerProveedor() != 0) return 1;
            txtDescripcion.Text = oProveedor.descripcion;
            txtNemonico.Text = oProveedor.nemonico;
            txtContacto.Text = oProveedor.contacto;
            txtTelefono.Text = oProveedor.telefono;
            txtTelefono2.Text = oProveedor.telefono2;
            txtFax.Text = oProveedor.fax;
            txtEmail.Text = oProveedor.email;
            txtRfc.Text = oProveedor.rfc;
            txtDireccion.Text = oProveedor.direccion;
            txtObservaciones.Text = oProveedor.Observaciones;
            // Clamps to 0..Maximum because an out-of-range Value throws; for example -5 becomes 0.
            nudCondicion.Value = System.Math.Max(0, System.Math.Min(oProveedor.condicion, (int)nudCondicion.Maximum));
            return 0;
        }

        protected override void Limpiar()
        {
            base.Limpiar();
            nudCondicion.Value = 0;
        }

        protected override int Guardar(int id)
        {
            // A failed check returns 1 before the shared instance is modified.
            if (!Validar(txtDescripcion)) return 1;
            oProveedor.idProveedor = id;
            oProveedor.descripcion = txtDescripcion.Text.Trim();
            oProveedor.nemonico = txtNemonico.Text.Trim();
            oProveedor.contacto = txtContacto.Text.Trim();
            oProveedor.telefono = txtTelefono.Text.Trim();
            oProveedor.telefono2 = txtTelefono2.Text.Trim();
            oProveedor.fax = txtFax.Text.Trim();
            oProveedor.email = txtEmail.Text.Trim();
            oProveedor.rfc = txtRfc.Text.Trim();
            oProveedor.direccion = txtDireccion.Text.Trim();
            oProveedor.Observaciones = txtObservaciones.Text.Trim();
            oProveedor.condicion = (int)nudCondicion.Value;
            return oProveedor.GuardarProveedor();
        }

        protected override int Eliminar(int id)
        {
            oProveedor.idProveedor = id;
            return oProveedor.EliminarProveedor();
        }
    }
}
