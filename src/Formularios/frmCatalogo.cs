using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Comportamiento común de las ventanas de catálogo, como en frmProductos: lista con filtro, detalle del
    /// registro elegido y Nuevo (Globales.Accion = 2) / Editar (3) / Grabar / Borrar (5) / Cancelar (-1) en el
    /// menú Registro y en la barra. Cada catálogo sólo dice cómo listar, mostrar, guardar y borrar con
    /// su clase. La lista usa la columna 0 (id) y la 1 (descripción) del resultado de Listar.
    /// </summary>
    public abstract partial class frmCatalogo : Form
    {
        protected int idSeleccionado = 0;
        private int accion = -1;
        private DataTable registros = new DataTable();
        private bool permiteNuevo, permiteEditar, permiteBorrar;

        protected frmCatalogo()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>Consulta la lista con la clase; los renglones quedan en Globales.oQuery.Resultado. 0 = hay datos.</summary>
        protected abstract int Listar();
        /// <summary>Carga el registro en los campos. 0 = encontrado.</summary>
        protected abstract int Mostrar(int id);
        /// <summary>Deja en blanco los cuadros de texto del detalle.</summary>
        protected virtual void Limpiar()
        {
            foreach (Control c in pnlDetalle.Controls)
                if (c is TextBox) c.Text = "";
        }
        /// <summary>Pasa los campos a la clase y guarda (id 0 en un alta). 0 = guardado.</summary>
        protected abstract int Guardar(int id);
        protected virtual int Eliminar(int id) { return 1; }
        protected virtual bool ConBorrar { get { return true; } }
        /// <summary>Renglones "-->campo" de los datos que faltan; vacío si no falta nada.</summary>
        protected virtual string Faltantes() { return ""; }

        /// <summary>Código de permiso de Nuevo, Editar y Borrar (menú y barra).</summary>
        protected void EstablecerPermiso(string codigo)
        {
            nuevoToolStripMenuItem.Tag = editarToolStripMenuItem.Tag = borrarToolStripMenuItem.Tag = codigo;
            btnNuevo.Tag = btnEditar.Tag = btnBorrar.Tag = codigo;
        }

        private void frmCatalogo_Load(object sender, EventArgs e)
        {
            borrarToolStripMenuItem.Visible = btnBorrar.Visible = ConBorrar;
            new Seguridad().ActivarControles(this);
            // Lo que ActivarControles dejó en el menú ("0" = siempre) vale también para la barra y para
            // cada cambio de estado posterior.
            permiteNuevo = nuevoToolStripMenuItem.Enabled;
            permiteEditar = editarToolStripMenuItem.Enabled;
            permiteBorrar = borrarToolStripMenuItem.Enabled;
            Estado(false);
            Cargar();
        }

        private void frmCatalogo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void Estado(bool editando)
        {
            nuevoToolStripMenuItem.Enabled = btnNuevo.Enabled = !editando && permiteNuevo;
            editarToolStripMenuItem.Enabled = btnEditar.Enabled = !editando && permiteEditar;
            borrarToolStripMenuItem.Enabled = btnBorrar.Enabled = !editando && permiteBorrar;
            grabarToolStripMenuItem.Enabled = btnGrabar.Enabled = editando;
            cancelarToolStripMenuItem.Enabled = btnCancelar.Enabled = editando;
            lstRegistros.Enabled = txtBuscar.Enabled = !editando;
            pnlDetalle.Enabled = editando;
        }

        /// <summary>Vuelve a leer la lista (se copia: el siguiente Limpiar de oQuery la borraría).</summary>
        private void Cargar()
        {
            registros = Listar() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
            Filtrar();
        }

        private void Filtrar()
        {
            string texto = txtBuscar.Text.Trim().ToUpper();
            lstRegistros.BeginUpdate();
            lstRegistros.Items.Clear();
            foreach (DataRow r in registros.Rows)
                if (r[1].ToString().ToUpper().Contains(texto))
                    lstRegistros.Items.Add(new ListViewItem(new string[] { r[0].ToString(), r[1].ToString() }));
            lstRegistros.EndUpdate();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            Filtrar();
        }

        private void lstRegistros_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstRegistros.SelectedItems.Count == 0) return;
            Seleccionar(int.Parse(lstRegistros.SelectedItems[0].Text));
        }

        private void Seleccionar(int id)
        {
            Limpiar();
            idSeleccionado = id > 0 && Mostrar(id) == 0 ? id : 0;
            txtClave.Text = idSeleccionado > 0 ? idSeleccionado.ToString() : "";
        }

        private void Nuevo_Click(object sender, EventArgs e)
        {
            Globales.Accion = accion = 2;
            Seleccionar(0);
            Estado(true);
        }

        private void Editar_Click(object sender, EventArgs e)
        {
            if (idSeleccionado == 0)
            {
                MessageBox.Show("Favor de seleccionar un registro", this.Text);
                return;
            }
            Globales.Accion = accion = 3;
            Estado(true);
        }

        private void Grabar_Click(object sender, EventArgs e)
        {
            string faltan = Faltantes();
            if (faltan.Length > 0)
            {
                MessageBox.Show("Favor de especificar:\n" + faltan, this.Text);
                return;
            }
            // Otra ventana de catálogo pudo cambiar Globales.Accion; las clases la leen al guardar.
            Globales.Accion = accion;
            Cursor.Current = Cursors.WaitCursor;
            int resultado = Guardar(accion == 2 ? 0 : idSeleccionado);
            Cursor.Current = Cursors.Default;
            if (resultado != 0) return;
            Globales.Accion = accion = -1;
            Estado(false);
            Cargar();
            Seleccionar(idSeleccionado);
        }

        private void Cancelar_Click(object sender, EventArgs e)
        {
            Globales.Accion = accion = -1;
            Estado(false);
            Seleccionar(idSeleccionado);
        }

        private void Borrar_Click(object sender, EventArgs e)
        {
            if (idSeleccionado == 0)
            {
                MessageBox.Show("Favor de seleccionar un registro", this.Text);
                return;
            }
            string nombre = lstRegistros.SelectedItems.Count > 0 ? lstRegistros.SelectedItems[0].SubItems[1].Text : idSeleccionado.ToString();
            if (MessageBox.Show("¿Confirma que desea eliminar " + nombre + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            Globales.Accion = 5;
            if (Eliminar(idSeleccionado) == 0)
            {
                Seleccionar(0);
                Cargar();
            }
            Globales.Accion = -1;
        }

        private void Salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
