/*
 * Expense-type catalog screen: each override puts the record id into the form's single Gastos
 * object and returns the integer status of the matching Gastos call.
 */
using SelbeFen.Clases;

namespace SelbeFen.Formularios
{
    /// <summary>Catálogo de tipos de gasto (los egresos los usan) sobre la clase Gastos.</summary>
    public partial class frmGastos : frmCatalogo
    {
        Gastos oGasto = new Gastos();

        public frmGastos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A fresh Gastos is used here, so listing leaves the id held in oGasto untouched.
        /// </summary>
        protected override int Listar() { return new Gastos().buscarGastos(); }

        protected override int Mostrar(int id)
        {
            oGasto.idGasto = id;
            // A nonzero lookup returns 1 and leaves the description box as it was.
            if (oGasto.obtenerGasto() != 0) return 1;
            txtDescripcion.Text = oGasto.descripcion;
            return 0;
        }

        protected override int Guardar(int id)
        {
            oGasto.idGasto = id;
            // Trimmed before saving, so leading and trailing spaces are never stored; the Designer
            // limits the box to 150 characters.
            oGasto.descripcion = txtDescripcion.Text.Trim();
            return oGasto.GuardarGastos();
        }

        protected override int Eliminar(int id)
        {
            oGasto.idGasto = id;
            return oGasto.EliminarGastos();
        }
    }
}
