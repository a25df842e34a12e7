using SelbeFen.Clases;
using SelbeFen.Modulos;
using System.Windows.Forms;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de sucursales con la clase Sucursal (operacionesSucursales): lista, consulta, alta,
    /// cambio y baja. La copia al servidor central la hace la clase (parámetro 12).
    /// </summary>
    public partial class frmSucursales : frmCatalogoLugares
    {
        Sucursal oSucursal = new Sucursal();

        public frmSucursales()
        {
            InitializeComponent();
        }

        protected override void Listar()
        {
            LlenarLista(oSucursal.CargarSucursales());
        }

        protected override void Mostrar()
        {
            oSucursal.idSucursal = int.Parse(idSeleccionado);
            if (oSucursal.ObtenerSucursal() != 0) return;
            txtDescripcion.Text = oSucursal.descripcion;
            txtPropietario.Text = oSucursal.propietario;
            txtTelefono.Text = oSucursal.telefono;
            txtFax.Text = oSucursal.fax;
            txtEmail.Text = oSucursal.email;
            txtDireccion.Text = oSucursal.direccion;
        }

        protected override bool Guardar()
        {
            if (!Validar(txtDescripcion)) return false;
            oSucursal.idSucursal = Globales.Accion == 2 ? 0 : int.Parse(idSeleccionado);
            oSucursal.descripcion = txtDescripcion.Text.Trim();
            oSucursal.propietario = txtPropietario.Text.Trim();
            oSucursal.telefono = txtTelefono.Text.Trim();
            oSucursal.fax = txtFax.Text.Trim();
            oSucursal.email = txtEmail.Text.Trim();
            oSucursal.direccion = txtDireccion.Text.Trim();
            if (oSucursal.GuardarSucursales() == 0) return true;
            MessageBox.Show("No se pudo guardar la sucursal.", this.Text);
            return false;
        }

        protected override bool Eliminar()
        {
            oSucursal.idSucursal = int.Parse(idSeleccionado);
            return oSucursal.EliminarSucursal() == 0;
        }
    }
}
