/*
 * Customer catalog with delivery addresses. All customers are loaded into listaClientes and
 * filtered in memory as the search text changes. Picking a customer loads it through
 * Clientes.BuscarCliente into the detail fields, the cascading state, municipality and colony
 * combos, and its address list. Globales.Accion is shared state: it is Nuevo or Editar during
 * capture and Ninguno otherwise, and list selection is ignored unless it is Ninguno.
 * txtTelefono.Tag holds the id of the customer on screen and is null when none is loaded or a new
 * one is being captured.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Catálogo de clientes con sus direcciones de entrega. Como frmProductos: lista filtrada en memoria,
    /// Nuevo, Editar, Grabar y Cancelar (Globales.Accion: Nuevo, Editar, Ninguno). Quien la abre para elegir un cliente
    /// pone Opener y permiteRegreso (Regresar le entrega el teléfono); con esRegistro abre un cliente nuevo
    /// con Globales.numeroTelefonico. Las direcciones de entrega toman el municipio y la colonia elegidos en
    /// los combos del cliente.
    /// </summary>
    public partial class frmClientes : Form
    {
        /// <summary>
        /// Receives the phone in cmdRegresar_Click. It must be set whenever permiteRegreso makes
        /// that button visible.
        /// </summary>
        public IReceptorBusqueda Opener { get; set; }
        public bool permiteRegreso;
        public bool esRegistro;

        private Clientes oClientes = new Clientes();
        /// <summary>
        /// Every customer from the last cargarClientes; filtrar works only on this copy.
        /// </summary>
        private List<Listas.ListaCliente> listaClientes = new List<Listas.ListaCliente>();
        /// <summary>Ids de los renglones de cada combo, en el mismo orden.</summary>
        private List<int> idEstados = new List<int>(), idMunicipios = new List<int>(), idColonias = new List<int>();
        /// <summary>
        /// Postal code of each cboColonia item, in the same order, copied into txtCp when a colony
        /// is picked.
        /// </summary>
        private List<string> cpColonias = new List<string>();

        public frmClientes()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control>() { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            // Reset first because clientesList_SelectedIndexChanged ignores selections unless
            // Accion is Ninguno.
            Globales.Accion = Globales.Ninguno;
            cargarClientes();
            llenarCombo(new Municipio().ObtenerEstados(), cboEstado, idEstados, null);
            desHabilitar();
            new Seguridad().ActivarControles(this);
            cmdRegresar.Visible = permiteRegreso;
            if (esRegistro)
            {
                nuevoToolStripMenuItem_Click(sender, e);
                // The phone is set after the Nuevo handler has blanked the capture fields and
                // reset the combos.
                txtTelefono.Text = Globales.numeroTelefonico;
                txtNombre.Focus();
            }
        }

        private void frmClientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        private void cargarClientes()
        {
            // Cleared even when ObtenerClientes fails, so the list shows nothing rather than stale
            // customers.
            listaClientes.Clear();
            if (oClientes.ObtenerClientes() == 0)
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                    listaClientes.Add(new Listas.ListaCliente { idCliente = dr["idCliente"].ToString(), descripcion = dr["descripcion"].ToString(), telefono = dr["telefono"].ToString() });
            filtrar();
        }

        /// <summary>Nombre que empieza con el texto buscado (en mayúsculas) o teléfono que empieza con él; hasta 350.</summary>
        private void filtrar()
        {
            // An empty search text matches every customer, because StartsWith("") is true, so the
            // first 350 are shown. Upper-casing only affects the name match.
            string texto = txtBuscar.Text.Trim().ToUpper();
            clientesList.Items.Clear();
            clientesList.Items.AddRange((from c in listaClientes
                                         where c.descripcion.ToUpper().StartsWith(texto) || c.telefono.StartsWith(texto)
                                         select new ListViewItem(new[] { c.telefono, c.descripcion }) { Tag = c.idCliente }).Take(350).ToArray());
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private void clientesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while capturing, so clicking another customer cannot overwrite fields being
            // edited. Also returns when the selection is emptied.
            if (clientesList.SelectedItems.Count == 0 || Globales.Accion != Globales.Ninguno) return;
            oClientes.idCliente = int.Parse(clientesList.SelectedItems[0].Tag.ToString());
            if (oClientes.BuscarCliente() != 0) return;
            // The id kept here marks the loaded customer for Editar, Grabar and the address
            // operations.
            txtTelefono.Tag = oClientes.idCliente;
            txtTelefono.Text = oClientes.telefono;
            txtNombre.Text = oClientes.descripcion;
            txtCelular.Text = oClientes.celular;
            txtRfc.Text = oClientes.rfcCliente;
            txtEmail.Text = oClientes.email;
            txtDireccion.Text = oClientes.direccion;
            txtEntreCalles.Text = oClientes.entrecalles;
            txtReferencias.Text = oClientes.referencias;
            txtRecibe.Text = oClientes.recibe;
            txtAlerta.Text = oClientes.alerta;
            txtLimiteCredito.Text = oClientes.limiteCredito.ToString("N");
            chkDeshabilitado.Checked = oClientes.estatus == 2;
            int idColonia = oClientes.idColonia, idMunicipio = oClientes.idMunicipio;
            // The order matters. Setting the state refills the municipalities and empties the
            // colonies, and setting the municipality refills the colonies. If an id is missing
            // from its list, IndexOf gives -1 and that combo is left unselected.
            cboEstado.SelectedIndex = idEstados.IndexOf(oClientes.idEstado);
            cboMunicipio.SelectedIndex = idMunicipios.IndexOf(idMunicipio);
            cboColonia.SelectedIndex = idColonias.IndexOf(idColonia);
            // Selecting the colony has already written that colony's code into txtCp. The stored
            // idCp replaces it only when it is above 0.
            txtCp.Text = oClientes.idCp > 0 ? oClientes.idCp.ToString() : txtCp.Text;
            direccionesGroupBox.Enabled = true;
            cargarDirecciones();
        }

        /// <summary>Llena un combo con los renglones (columna 0 id, 1 descripción) que dejó la consulta.</summary>
        private void llenarCombo(int resultado, ComboBox combo, List<int> ids, List<string> cps)
        {
            // The combo and its lists are cleared before the result is checked, so a failed query
            // leaves them empty and still aligned. Column 0 is parsed as an int id.
            combo.Items.Clear();
            ids.Clear();
            if (cps != null) cps.Clear();
            if (resultado != 0) return;
            foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
            {
                ids.Add(int.Parse(dr[0].ToString()));
                combo.Items.Add(dr["descripcion"].ToString());
                if (cps != null) cps.Add(dr["cp"].ToString());
            }
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            Municipio municipio = new Municipio() { idTabla = cboEstado.SelectedIndex < 0 ? "0" : idEstados[cboEstado.SelectedIndex].ToString() };
            // When no state is selected, 1 is passed as the result so the municipalities are
            // emptied without running a query.
            llenarCombo(cboEstado.SelectedIndex < 0 ? 1 : municipio.ObtenerMunicipios(), cboMunicipio, idMunicipios, null);
            // Rebuilds the colonies for the refilled municipality list. Nothing is selected in it
            // yet, so the colonies end up empty.
            cboMunicipio_SelectedIndexChanged(sender, e);
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            Colonia colonia = new Colonia() { idMunicipio = cboMunicipio.SelectedIndex < 0 ? 0 : idMunicipios[cboMunicipio.SelectedIndex] };
            llenarCombo(cboMunicipio.SelectedIndex < 0 ? 1 : colonia.ObtenerColonias(), cboColonia, idColonias, cpColonias);
        }

        private void cboColonia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the colony selection keeps whatever postal code is already typed.
            if (cboColonia.SelectedIndex >= 0) txtCp.Text = cpColonias[cboColonia.SelectedIndex];
        }

        private int idSeleccionado(ComboBox combo, List<int> ids)
        {
            // Gives 0 when nothing is selected; that 0 is what gets saved as the municipality or
            // colony.
            return combo.SelectedIndex < 0 ? 0 : ids[combo.SelectedIndex];
        }

        private void habilitar(bool captura)
        {
            // Capture mode enables every non-label data control and locks the list, the search
            // box, the addresses and Nuevo/Editar. Leaving capture reverses all of this.
            foreach (Control c in datosGroupBox.Controls) if (!(c is Label)) c.Enabled = captura;
            clientesList.Enabled = txtBuscar.Enabled = direccionesGroupBox.Enabled = !captura;
            nuevoToolStripMenuItem.Enabled = editarToolStripMenuItem.Enabled = !captura;
            grabarToolStripMenuItem.Enabled = cancelarToolStripMenuItem.Enabled = captura;
        }

        private void desHabilitar()
        {
            habilitar(false);
            // Overrides habilitar(false): addresses are usable only while a saved customer is
            // loaded.
            direccionesGroupBox.Enabled = txtTelefono.Tag != null;
        }

        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.Accion = Globales.Nuevo;
            foreach (Control c in datosGroupBox.Controls) if (c is TextBox) c.Text = "";
            // A null Tag makes Grabar save the customer with id 0, as a new one.
            txtTelefono.Tag = null;
            txtLimiteCredito.Text = "0.00";
            chkDeshabilitado.Checked = false;
            // Index -1 cascades through the handlers and empties the municipality and colony
            // combos.
            cboEstado.SelectedIndex = -1;
            direccionesList.Items.Clear();
            habilitar(true);
            txtTelefono.Focus();
        }

        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (txtTelefono.Tag == null)
            {
                MessageBox.Show("Favor de seleccionar un cliente", Text);
                return;
            }
            Globales.Accion = Globales.Editar;
            habilitar(true);
        }

        private void grabarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The non-short-circuit | runs both checks, so both empty boxes get marked at once.
            if (!Globales.validarCampoVacio(txtTelefono) | !Globales.validarCampoVacio(txtNombre))
            {
                MessageBox.Show("Favor de especificar el teléfono y el nombre del cliente.", Text);
                return;
            }
            double limite;
            int cp;
            oClientes.idCliente = txtTelefono.Tag == null ? 0 : (int)txtTelefono.Tag;
            oClientes.telefono = txtTelefono.Text.Trim();
            oClientes.descripcion = txtNombre.Text.Trim().ToUpper();
            oClientes.celular = txtCelular.Text.Trim();
            oClientes.rfcCliente = txtRfc.Text.Trim().ToUpper();
            oClientes.email = txtEmail.Text.Trim();
            oClientes.direccion = txtDireccion.Text.Trim();
            oClientes.entrecalles = txtEntreCalles.Text.Trim();
            oClientes.referencias = txtReferencias.Text.Trim();
            oClientes.recibe = txtRecibe.Text.Trim();
            oClientes.alerta = txtAlerta.Text.Trim();
            // A limit that is not a number is saved as 0. Estatus 2 means disabled and 1 active,
            // matching how the checkbox is loaded.
            oClientes.limiteCredito = double.TryParse(txtLimiteCredito.Text, out limite) ? limite : 0;
            oClientes.estatus = chkDeshabilitado.Checked ? 2 : 1;
            oClientes.idMunicipio = idSeleccionado(cboMunicipio, idMunicipios);
            oClientes.idColonia = idSeleccionado(cboColonia, idColonias);
            oClientes.idCp = int.TryParse(txtCp.Text.Trim(), out cp) ? cp : 0;
            // For a new customer, telefonoAnterior is the phone being saved. In an edit it keeps
            // whatever value oClientes already holds.
            if (Globales.Accion == Globales.Nuevo) oClientes.telefonoAnterior = oClientes.telefono;
            if (oClientes.GuardarCliente() != 0)
            {
                MessageBox.Show("No se pudo guardar el cliente.", Text);
                return;
            }
            // Whatever idCliente oClientes holds after the save becomes the loaded customer, so
            // Editar and the addresses work right away.
            txtTelefono.Tag = oClientes.idCliente;
            txtNombre.Text = oClientes.descripcion;
            // Reset before desHabilitar and the reload, so list selection responds again.
            Globales.Accion = Globales.Ninguno;
            cargarClientes();
            desHabilitar();
            MessageBox.Show("El cliente se guardó correctamente.", Text);
        }

        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Globales.Accion = Globales.Ninguno;
            // Leaves the typed values on screen; they are replaced only by the next selection.
            desHabilitar();
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Entrega el teléfono del cliente en pantalla a la ventana que abrió el catálogo.</summary>
        private void cmdRegresar_Click(object sender, EventArgs e)
        {
            Opener.establecerNumeroBuscado(txtTelefono.Text);
            Close();
        }

        private void cargarDirecciones()
        {
            direccionesList.Items.Clear();
            // Option 0 lists the addresses of the loaded customer into Globales.oQueryDirecciones;
            // each item's Tag keeps its idDireccion. Tag must already hold an id.
            DireccionesCliente direcciones = new DireccionesCliente() { opcion = 0, idCliente = txtTelefono.Tag.ToString() };
            if (direcciones.OperacionDirecciones() != 0) return;
            foreach (DataRow dr in Globales.oQueryDirecciones.Resultado.Rows)
                direccionesList.Items.Add(new ListViewItem(new[] { dr["direccion"].ToString(), dr["colonia"].ToString(), dr["recibe"].ToString(),
                    dr["entrecalles"].ToString(), dr["referencias"].ToString() }) { Tag = dr["idDireccion"].ToString() });
        }

        /// <summary>Guarda la dirección capturada como nueva (opción 1) o quita la seleccionada (opción 2).</summary>
        private void operacionDireccion(int opcion)
        {
            int cp;
            // Option 2 takes the id from the selected address; option 1 sends 0. Every other field
            // is sent in both cases. Municipality, colony and postal code come from the customer's
            // combos.
            DireccionesCliente direccion = new DireccionesCliente()
            {
                opcion = opcion,
                idCliente = txtTelefono.Tag.ToString(),
                idDireccion = opcion == 2 ? int.Parse(direccionesList.SelectedItems[0].Tag.ToString()) : 0,
                direccion = txtDirEntrega.Text.Trim(),
                recibe = txtDirRecibe.Text.Trim(),
                entrecalles = txtDirEntreCalles.Text.Trim(),
                referencias = txtDirReferencias.Text.Trim(),
                idMunicipio = idSeleccionado(cboMunicipio, idMunicipios),
                idColonia = idSeleccionado(cboColonia, idColonias),
                idCp = int.TryParse(txtCp.Text.Trim(), out cp) ? cp : 0,
                estatus = 1
            };
            // On failure the message is shown, but the boxes are still cleared and the list
            // reloaded.
            if (direccion.OperacionDirecciones() != 0) MessageBox.Show("No se pudo guardar la dirección.", Text);
            foreach (TextBox caja in new[] { txtDirEntrega, txtDirRecibe, txtDirEntreCalles, txtDirReferencias }) caja.Text = "";
            cargarDirecciones();
        }

        private void btnAgregarDireccion_Click(object sender, EventArgs e)
        {
            // The delivery address box must have text; validarCampoVacio marks it otherwise.
            if (!Globales.validarCampoVacio(txtDirEntrega)) return;
            operacionDireccion(1);
        }

        private void btnQuitarDireccion_Click(object sender, EventArgs e)
        {
            // Removing needs a selected address, because option 2 reads its Tag.
            if (direccionesList.SelectedItems.Count == 0) return;
            operacionDireccion(2);
        }
    }
}
