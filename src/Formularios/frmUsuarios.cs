/*
 * Edits users: the employee combo and the parallel id list are filled once at load, as is a copy
 * of every permission. Mostrar copies a found Usuario into the fields and Guardar maps them back,
 * turning the combo position into an employee id. Each Seguridad or Usuario query leaves its rows
 * in Globales.oQuery.Resultado, which is read right after the call that filled it. Permission
 * changes go to Seguridad at once, and the two lists are rebuilt from the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de usuarios sobre la clase Usuario, con el empleado de Empleado.CargarEmpleados. Los permisos del
    /// usuario elegido se dan y se quitan al momento con Seguridad (AgregarPermisoUsuario / QuitarPermisoUsuario).
    /// </summary>
    public partial class frmUsuarios : frmCatalogo
    {
        Usuario oUsuario = new Usuario();
        Seguridad oSeguridad = new Seguridad();
        /// <summary>
        /// Kept in the same order as the cboEmpleado items, so combo index i stands for employee
        /// idEmpleados[i].
        /// </summary>
        List<int> idEmpleados = new List<int>();
        /// <summary>
        /// Copied because MostrarPermisos reads the shared result again after its own query.
        /// </summary>
        DataTable permisos = new DataTable();

        public frmUsuarios()
        {
            InitializeComponent();
        }

        private void frmUsuarios_Load(object sender, EventArgs e)
        {
            if (new Empleado().CargarEmpleados() == 0)
                foreach (DataRow r in Globales.oQuery.Resultado.Rows)
                {
                    idEmpleados.Add(int.Parse(r["idEmpleado"].ToString()));
                    cboEmpleado.Items.Add(r["nombreCompleto"].ToString());
                }
            if (oSeguridad.ObtenerTodosLosPermisos() == 0)
                permisos = Globales.oQuery.Resultado.Copy();
        }

        protected override int Listar() { return new Usuario().ObtenerUsuarios(); }

        protected override int Mostrar(int id)
        {
            oUsuario.idUsuario = id;
            if (oUsuario.buscarUsuario() != 0) return 1;
            txtUsuario.Text = oUsuario.usuario;
            txtPassword.Text = oUsuario.password;
            // IndexOf gives -1 for an employee not in the list, which leaves the combo blank until
            // one is chosen.
            cboEmpleado.SelectedIndex = idEmpleados.IndexOf(oUsuario.idEmpleado);
            // Clamps the role into 0..Maximum, since NumericUpDown rejects values outside its
            // range; for example, 7 with Maximum 5 shows 5.
            nudRol.Value = Math.Max(0, Math.Min(oUsuario.idRol, (int)nudRol.Maximum));
            MostrarPermisos(id);
            return 0;
        }

        protected override void Limpiar()
        {
            base.Limpiar();
            cboEmpleado.SelectedIndex = -1;
            nudRol.Value = 0;
            MostrarPermisos(0);
        }

        protected override string Faltantes()
        {
            string msg = "";
            if (txtUsuario.Text.Trim().Length == 0) msg += "-->El nombre de usuario\n";
            // Unlike the user name, the password is not trimmed, so spaces count.
            if (txtPassword.Text.Length == 0) msg += "-->La contraseña\n";
            if (cboEmpleado.SelectedIndex < 0) msg += "-->El empleado\n";
            return msg;
        }

        protected override int Guardar(int id)
        {
            oUsuario.idUsuario = id;
            oUsuario.usuario = txtUsuario.Text.Trim();
            oUsuario.password = txtPassword.Text;
            // Needs SelectedIndex >= 0, which Faltantes requires.
            oUsuario.idEmpleado = idEmpleados[cboEmpleado.SelectedIndex];
            oUsuario.idRol = (int)nudRol.Value;
            oUsuario.estatus = 1;
            return oUsuario.GuardarUsuarios();
        }

        protected override int Eliminar(int id)
        {
            oUsuario.idUsuario = id;
            return oUsuario.EliminarUsuarios();
        }

        /// <summary>Reparte todos los permisos entre los del usuario y los disponibles ("código - descripción").</summary>
        private void MostrarPermisos(int id)
        {
            lstAsignados.Items.Clear();
            lstDisponibles.Items.Clear();
            if (id == 0) return;
            List<string> asignados = new List<string>();
            oSeguridad.idUsuario = id;
            // If this query fails, no permission counts as assigned and all are listed as
            // available.
            if (oSeguridad.ObtenerPermisosUsuario() == 0)
                foreach (DataRow r in Globales.oQuery.Resultado.Rows)
                    asignados.Add(r[0].ToString());
            foreach (DataRow r in permisos.Rows)
                (asignados.Contains(r[0].ToString()) ? lstAsignados : lstDisponibles).Items.Add(r[0] + " - " + r[1]);
        }

        private void CambiarPermiso(ListBox lista, bool agregar)
        {
            if (idSeleccionado == 0 || lista.SelectedItem == null) return;
            oSeguridad.idUsuario = idSeleccionado;
            oSeguridad.idPermiso = int.Parse(lista.SelectedItem.ToString().Split(' ')[0]);
            // The lists are rebuilt only when the change succeeds.
            if ((agregar ? oSeguridad.AgregarPermisoUsuario() : oSeguridad.QuitarPermisoUsuario()) == 0)
                MostrarPermisos(idSeleccionado);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            CambiarPermiso(lstDisponibles, true);
        }

        private void btnQuitar_Click(object sender, EventArgs e)
        {
            CambiarPermiso(lstAsignados, false);
        }
    }
}
