/*
 * Fills the branch form's fields from a Sucursal object and writes them back, through the list,
 * show, save and delete overrides of frmCatalogo. Each override returns 0 on success and 1 on
 * failure. Every override sets idSucursal on the one shared oSucursal before calling it.
 */
using SelbeFen.Clases;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de sucursales con la clase Sucursal (operacionesSucursales): lista, consulta, alta,
    /// cambio y baja. La copia al servidor central la hace la clase (parámetro 12).
    /// </summary>
    public partial class frmSucursales : frmCatalogo
    {
        /// <summary>
        /// One instance serves every operation, so values from an earlier call stay until
        /// overwritten.
        /// </summary>
        Sucursal oSucursal = new Sucursal();

        public frmSucursales()
        {
            InitializeComponent();
            EstablecerPermiso("41");
        }

        protected override int Listar() { return oSucursal.CargarSucursales(); }

        protected override int Mostrar(int id)
        {
            oSucursal.idSucursal = id;
            // On any nonzero result the text boxes are left as they were and 1 is returned.
            if (oSucursal.ObtenerSucursal() != 0) return 1;
            txtDescripcion.Text = oSucursal.descripcion;
            txtPropietario.Text = oSucursal.propietario;
            txtTelefono.Text = oSucursal.telefono;
            txtFax.Text = oSucursal.fax;
            txtEmail.Text = oSucursal.email;
            txtDireccion.Text = oSucursal.direccion;
            return 0;
        }

        protected override int Guardar(int id)
        {
            // Only the description is checked; the other fields may be empty.
            if (!Validar(txtDescripcion)) return 1;
            oSucursal.idSucursal = id;
            oSucursal.descripcion = txtDescripcion.Text.Trim();
            oSucursal.propietario = txtPropietario.Text.Trim();
            oSucursal.telefono = txtTelefono.Text.Trim();
            oSucursal.fax = txtFax.Text.Trim();
            oSucursal.email = txtEmail.Text.Trim();
            oSucursal.direccion = txtDireccion.Text.Trim();
            // Any result other than 0 from GuardarSucursales shows the message and returns 1.
            if (oSucursal.GuardarSucursales() == 0) return 0;
            MessageBox.Show("No se pudo guardar la sucursal.", this.Text);
            return 1;
        }

        protected override int Eliminar(int id)
        {
            oSucursal.idSucursal = id;
            if (oSucursal.EliminarSucursal() == 0) return 0;
            MessageBox.Show("No se pudo eliminar el registro.", this.Text);
            return 1;
        }
    }
}
