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
    /// Forma común de los catálogos de sucursales, municipios y colonias: lista a la izquierda (filtros
    /// arriba en panelFiltro), datos del registro a la derecha (panelDetalle) y la barra Nuevo
    /// (Globales.Accion 2), Editar (3), Grabar, Borrar (5) y Cancelar (-1), como frmProductos.
    /// Cada catálogo llena la lista y lee, guarda o borra el registro con su clase.
    /// </summary>
    public partial class frmCatalogoLugares : Form
    {
        /// <summary>Id (columna 0 de la lista) del registro seleccionado; null si no hay ninguno.</summary>
        protected string idSeleccionado;
        /// <summary>Accion de esta ventana: otra ventana de catálogo pudo cambiar Globales.Accion.</summary>
        private int accion = -1;

        public frmCatalogoLugares()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        /// <summary>Carga inicial: los combos de filtro (si hay) y la lista.</summary>
        protected virtual void Cargar() { Listar(); }
        protected virtual void Listar() { }
        /// <summary>Muestra el registro idSeleccionado en panelDetalle.</summary>
        protected virtual void Mostrar() { }
        /// <summary>Guarda lo capturado según Globales.Accion; true si se guardó.</summary>
        protected virtual bool Guardar() { return false; }
        protected virtual bool Eliminar() { return false; }

        protected virtual void Limpiar()
        {
            foreach (Control c in panelDetalle.Controls)
                if (c is TextBox) c.Text = "";
        }

        /// <summary>Llena la lista con las columnas 0 (id) y 1 (descripción) de Globales.oQuery.Resultado.</summary>
        protected void LlenarLista(int resultado)
        {
            lstRegistros.Items.Clear();
            idSeleccionado = null;
            Limpiar();
            if (resultado != 0) return;
            foreach (DataRow fila in Globales.oQuery.Resultado.Rows)
                lstRegistros.Items.Add(new ListViewItem(new[] { fila[0].ToString(), fila[1].ToString() }));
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

        private void Modo(bool edicion)
        {
            btnNuevo.Enabled = btnEditar.Enabled = btnBorrar.Enabled = !edicion;
            btnGrabar.Enabled = btnCancelar.Enabled = edicion;
            panelFiltro.Enabled = lstRegistros.Enabled = !edicion;
            panelDetalle.Enabled = edicion;
            // El foco no se queda en un control deshabilitado (el teclado, Escape incluido, dejaría de responder).
            if (edicion) panelDetalle.SelectNextControl(null, true, true, true, false);
            else lstRegistros.Focus();
        }

        private void frmCatalogoLugares_Load(object sender, EventArgs e)
        {
            Globales.Accion = accion = -1;
            Modo(false);
            Cargar();
            new Seguridad().ActivarControles(this);
        }

        private void frmCatalogoLugares_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        private void lstRegistros_SelectedIndexChanged(object sender, EventArgs e)
        {
            idSeleccionado = lstRegistros.SelectedItems.Count > 0 ? lstRegistros.SelectedItems[0].Text : null;
            if (idSeleccionado != null) Mostrar();
            else Limpiar();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Globales.Accion = accion = 2;
            lstRegistros.SelectedItems.Clear();
            idSeleccionado = null;
            Limpiar();
            Modo(true);
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (idSeleccionado == null)
            {
                MessageBox.Show("Favor de seleccionar un registro.", this.Text);
                return;
            }
            Globales.Accion = accion = 3;
            Modo(true);
        }

        private void btnGrabar_Click(object sender, EventArgs e)
        {
            Globales.Accion = accion;
            if (!Guardar()) return;
            Globales.Accion = accion = -1;
            Modo(false);
            Listar();
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (idSeleccionado == null) return;
            if (MessageBox.Show("¿Confirma que desea eliminar " + lstRegistros.SelectedItems[0].SubItems[1].Text + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            Globales.Accion = 5;
            if (Eliminar())
                Listar();
            else
                MessageBox.Show("No se pudo eliminar el registro.", this.Text);
            Globales.Accion = -1;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Globales.Accion = accion = -1;
            Modo(false);
            if (idSeleccionado != null) Mostrar();
            else Limpiar();
        }
    }
}
