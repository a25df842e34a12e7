/*
 * Keeps supplier invoices: a grid lists them, and clicking a row loads one into the Factura group
 * through BuscarFactura. Nuevo and Editar set Globales.Accion and switch to editing. Grabar passes
 * that value as the operation to GuardarFactura and refreshes the list. Cancelar returns to
 * browsing and reloads the current invoice. oFactura is shared by every step: its idFactura tracks
 * the invoice on screen, with 0 meaning none, and modo switches the controls between browsing and
 * editing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Pagos y liquidaciones: las facturas de los proveedores, su captura y su pago. accionesFacturas: 1 lista,
    /// 2 nueva y 3 modifica (las mismas claves que Globales.Accion), 4 busca una.
    /// </summary>
    public partial class frmPagos : Form
    {
        /// <summary>
        /// Holds the invoice on screen; idFactura 0 marks a new or unselected invoice, and Editar
        /// refuses to start in that case.
        /// </summary>
        private Factura oFactura = new Factura();
        /// <summary>
        /// Runs parallel to the items of cboProveedor, so index i in the combo belongs to
        /// idProveedores[i].
        /// </summary>
        private List<int> idProveedores = new List<int>();

        public frmPagos()
        {
            InitializeComponent();
            Globales.cambiarColor(new List<Control> { this }, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmPagos_Load(object sender, EventArgs e)
        {
            idProveedores = Inventario.cargarProveedores(cboProveedor);
            // The form opens in browse mode with the capture group disabled.
            modo(false);
            consultarFacturas();
            new Seguridad().ActivarControles(this);
        }

        private void frmPagos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) Close();
        }

        /// <summary>
        /// While editing, the grid and the Nuevo and Editar buttons are disabled, so the selected
        /// invoice cannot change before Grabar or Cancelar.
        /// </summary>
        private void modo(bool edicion)
        {
            grpFactura.Enabled = edicion;
            btnGrabar.Enabled = edicion;
            btnCancelar.Enabled = edicion;
            btnNuevo.Enabled = !edicion;
            btnEditar.Enabled = !edicion;
            dgvFacturas.Enabled = !edicion;
        }

        private void consultarFacturas()
        {
            oFactura.operacion = 1;
            oFactura.idProveedor = 0;
            // If the query fails, the grid is emptied rather than left showing an older list.
            dgvFacturas.DataSource = oFactura.ConsultarFacturas() == 0 ? Globales.oQuery.Resultado.Copy() : null;
        }

        private void mostrarFactura(int idFactura)
        {
            oFactura.operacion = Globales.Consultar;
            oFactura.idFactura = idFactura;
            // If the lookup fails, the fields keep what they showed before.
            if (oFactura.BuscarFactura() != 0) return;
            // IndexOf returns -1 for a supplier missing from the combo, which leaves no supplier
            // selected.
            cboProveedor.SelectedIndex = idProveedores.IndexOf(oFactura.idProveedor);
            txtFactura.Text = oFactura.factura;
            txtImporte.Text = oFactura.importe.ToString("N2");
            txtCondiciones.Text = oFactura.condicionesPago;
            dtpFactura.Value = DateTime.Parse(oFactura.fechaFactura);
            dtpRevision.Value = DateTime.Parse(oFactura.fechaRevision);
            dtpVencimiento.Value = DateTime.Parse(oFactura.fechaVencimiento);
            chkPagada.Checked = oFactura.estatus == 1;
            // An empty payment date shows today's date in the picker.
            dtpPago.Value = oFactura.fechaPago.Length > 0 ? DateTime.Parse(oFactura.fechaPago) : DateTime.Today;
            txtObservaciones.Text = oFactura.Observaciones;
        }

        private void dgvFacturas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which has no invoice.
            if (e.RowIndex >= 0)
                mostrarFactura(int.Parse(dgvFacturas.Rows[e.RowIndex].Cells["idFactura"].Value.ToString()));
        }

        private void txtImporte_KeyPress(object sender, KeyPressEventArgs e)
        {
            Globales.soloNumeros(e, txtImporte);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            Globales.Accion = Globales.Nuevo;
            // Resetting the id marks the invoice as new, so a later Cancelar does not reload a
            // stored invoice.
            oFactura.idFactura = 0;
            cboProveedor.SelectedIndex = -1;
            foreach (TextBox t in new[] { txtFactura, txtImporte, txtCondiciones, txtObservaciones }) t.Clear();
            dtpFactura.Value = dtpRevision.Value = dtpVencimiento.Value = dtpPago.Value = DateTime.Today;
            chkPagada.Checked = false;
            modo(true);
            cboProveedor.Focus();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            // Editing needs an invoice loaded by clicking a row.
            if (oFactura.idFactura == 0) return;
            Globales.Accion = Globales.Editar;
            modo(true);
        }

        private void btnGrabar_Click(object sender, EventArgs e)
        {
            if (cboProveedor.SelectedIndex < 0 || !Globales.validarCampoVacio(txtFactura))
            {
                MessageBox.Show("Capture el proveedor y el número de la factura.", this.Text);
                return;
            }
            double importe;
            // An amount that does not parse is saved as 0.
            double.TryParse(txtImporte.Text, out importe);
            // Globales.Accion holds Nuevo or Editar, and these are also the insert and update
            // operation codes.
            oFactura.operacion = Globales.Accion;
            oFactura.idProveedor = idProveedores[cboProveedor.SelectedIndex];
            oFactura.factura = txtFactura.Text.Trim();
            oFactura.importe = importe;
            oFactura.condicionesPago = txtCondiciones.Text.Trim();
            // Dates are sent as yyyy-MM-dd text, the same text that mostrarFactura later reads
            // back with DateTime.Parse.
            oFactura.fechaFactura = dtpFactura.Value.ToString("yyyy-MM-dd");
            oFactura.fechaRevision = dtpRevision.Value.ToString("yyyy-MM-dd");
            oFactura.fechaVencimiento = dtpVencimiento.Value.ToString("yyyy-MM-dd");
            oFactura.fechaPago = dtpPago.Value.ToString("yyyy-MM-dd");
            oFactura.estatus = chkPagada.Checked ? 1 : 0;
            oFactura.origen = 0;
            oFactura.Observaciones = txtObservaciones.Text.Trim();
            // Un número repetido para el proveedor lo avisa la propia Factura.
            if (oFactura.GuardarFactura() != 0) return;
            Globales.Accion = Globales.Ninguno;
            modo(false);
            consultarFacturas();
            MessageBox.Show("Factura guardada.", this.Text);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Globales.Accion = Globales.Ninguno;
            modo(false);
            // Reloads the stored values and discards the edits; a new invoice with id 0 keeps its
            // typed text in the disabled group.
            if (oFactura.idFactura > 0) mostrarFactura(oFactura.idFactura);
        }
    }
}
