using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Comportamiento común de las ventanas de catálogo, como en frmProductos: lista con filtro, detalle del
    /// registro elegido y Nuevo / Editar / Grabar / Borrar / Cancelar (Globales.Accion: Nuevo, Editar, Borrar, Ninguno) en el
    /// menú Registro y en la barra. Cada catálogo sólo dice cómo listar, mostrar, guardar y borrar con
    /// su clase. La lista usa la columna 0 (id) y la 1 (descripción) del resultado de Listar. Los filtros
    /// propios de un catálogo (combos) van en pnlFiltro, debajo de Buscar; el primer campo del detalle es
    /// txtDescripcion.
    /// </summary>
    public abstract partial class frmCatalogo : Form
    {
        protected int idSeleccionado = 0;
        private int accion = Globales.Ninguno;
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
        /// <summary>true si lo escrito en Buscar lo busca la clase en Listar (se vuelve a listar) en vez de filtrar la lista.</summary>
        protected virtual bool BuscaConLaClase { get { return false; } }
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
            lstRegistros.Enabled = pnlFiltro.Enabled = !editando;
            pnlDetalle.Enabled = editando;
            // El foco no se queda en un control deshabilitado (el teclado, Escape incluido, dejaría de responder).
            if (editando) pnlDetalle.SelectNextControl(null, true, true, true, false);
            else lstRegistros.Focus();
        }

        /// <summary>Vuelve a leer la lista (se copia: el siguiente Limpiar de oQuery la borraría).</summary>
        private void Cargar()
        {
            registros = Listar() == 0 ? Globales.oQuery.Resultado.Copy() : new DataTable();
            Filtrar();
        }

        /// <summary>Vuelve a listar con otros filtros: suelta el registro elegido.</summary>
        protected void Recargar()
        {
            Seleccionar(0);
            Cargar();
        }

        private void Filtrar()
        {
            string texto = BuscaConLaClase ? "" : txtBuscar.Text.Trim().ToUpper();
            lstRegistros.BeginUpdate();
            lstRegistros.Items.Clear();
            foreach (DataRow r in registros.Rows)
                if (r[1].ToString().ToUpper().Contains(texto))
                    lstRegistros.Items.Add(new ListViewItem(new string[] { r[0].ToString(), r[1].ToString() }));
            lstRegistros.EndUpdate();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            if (BuscaConLaClase) Recargar();
            else Filtrar();
        }

        /// <summary>
        /// Llena un combo con la columna 1 de Globales.oQuery.Resultado; ids guarda la columna 0 en el
        /// mismo orden que los elementos del combo.
        /// </summary>
        internal static void LlenarCombo(ComboBox combo, List<string> ids, int resultado)
        {
            combo.Items.Clear();
            ids.Clear();
            if (resultado != 0) return;
            foreach (DataRow fila in Globales.oQuery.Resultado.Rows)
            {
                ids.Add(fila[0].ToString());
                combo.Items.Add(fila[1].ToString());
            }
        }

        /// <summary>Marca las cajas vacías (Globales.validarCampoVacio) y avisa; true si todas tienen datos.</summary>
        protected bool Validar(params TextBox[] cajas)
        {
            bool completos = true;
            foreach (TextBox caja in cajas)
            {
                caja.BackColor = SystemColors.Window;
                completos &= Globales.validarCampoVacio(caja);
            }
            if (!completos)
                MessageBox.Show("Favor de capturar los datos marcados.", this.Text);
            return completos;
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
            Globales.Accion = accion = Globales.Nuevo;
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
            Globales.Accion = accion = Globales.Editar;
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
            int resultado = Guardar(accion == Globales.Nuevo ? 0 : idSeleccionado);
            Cursor.Current = Cursors.Default;
            if (resultado != 0) return;
            Globales.Accion = accion = Globales.Ninguno;
            Estado(false);
            Cargar();
            Seleccionar(idSeleccionado);
        }

        private void Cancelar_Click(object sender, EventArgs e)
        {
            Globales.Accion = accion = Globales.Ninguno;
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
            Globales.Accion = Globales.Borrar;
            if (Eliminar(idSeleccionado) == 0)
            {
                Seleccionar(0);
                Cargar();
            }
            Globales.Accion = Globales.Ninguno;
        }

        private void Salir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
