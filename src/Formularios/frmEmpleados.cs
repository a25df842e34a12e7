/*
 * Employee catalog screen built on the frmCatalogo base: the overrides list employees, load one
 * into the text boxes, check that a name was typed, and save the trimmed fields through the shared
 * oEmpleado.
 */
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>Catálogo de empleados sobre la clase Empleado (no hay baja de empleados).</summary>
    public partial class frmEmpleados : frmCatalogo
    {
        Empleado oEmpleado = new Empleado();

        public frmEmpleados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning false tells the base catalog that employees have no delete.
        /// </summary>
        protected override bool ConBorrar { get { return false; } }

        /// <summary>
        /// A fresh Empleado is used so listing leaves oEmpleado's loaded fields alone.
        /// </summary>
        protected override int Listar() { return new Empleado().CargarEmpleados(); }

        protected override int Mostrar(int id)
        {
            oEmpleado.idEmpleado = id;
            // Returns 1 on a failed lookup before any box is changed.
            if (oEmpleado.buscarEmpleado() != 0) return 1;
            txtNombre.Text = oEmpleado.nombre;
            txtPaterno.Text = oEmpleado.paterno;
            txtMaterno.Text = oEmpleado.materno;
            txtTelefono.Text = oEmpleado.telefono;
            txtDireccion.Text = oEmpleado.direccion;
            txtFechaRegistro.Text = oEmpleado.fechaRegistro;
            return 0;
        }

        protected override string Faltantes()
        {
            // Only the name is required; an empty string means nothing is missing.
            return txtNombre.Text.Trim().Length == 0 ? "-->El nombre del empleado\n" : "";
        }

        protected override int Guardar(int id)
        {
            oEmpleado.idEmpleado = id;
            oEmpleado.nombre = txtNombre.Text.Trim();
            oEmpleado.paterno = txtPaterno.Text.Trim();
            oEmpleado.materno = txtMaterno.Text.Trim();
            oEmpleado.telefono = txtTelefono.Text.Trim();
            oEmpleado.direccion = txtDireccion.Text.Trim();
            return oEmpleado.GuardarEmpleado();
        }
    }
}
