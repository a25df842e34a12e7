namespace SelbeFen.Formularios
{
    partial class frmPagos
    {
        private void InitializeComponent()
        {
            this.dgvFacturas = new System.Windows.Forms.DataGridView();
            this.grpFactura = new System.Windows.Forms.GroupBox();
            this.lblProveedor = new System.Windows.Forms.Label();
            this.cboProveedor = new System.Windows.Forms.ComboBox();
            this.lblFactura = new System.Windows.Forms.Label();
            this.txtFactura = new System.Windows.Forms.TextBox();
            this.lblImporte = new System.Windows.Forms.Label();
            this.txtImporte = new System.Windows.Forms.TextBox();
            this.lblFechaFactura = new System.Windows.Forms.Label();
            this.dtpFactura = new System.Windows.Forms.DateTimePicker();
            this.lblRevision = new System.Windows.Forms.Label();
            this.dtpRevision = new System.Windows.Forms.DateTimePicker();
            this.lblVencimiento = new System.Windows.Forms.Label();
            this.dtpVencimiento = new System.Windows.Forms.DateTimePicker();
            this.lblCondiciones = new System.Windows.Forms.Label();
            this.txtCondiciones = new System.Windows.Forms.TextBox();
            this.chkPagada = new System.Windows.Forms.CheckBox();
            this.lblPago = new System.Windows.Forms.Label();
            this.dtpPago = new System.Windows.Forms.DateTimePicker();
            this.lblObservaciones = new System.Windows.Forms.Label();
            this.txtObservaciones = new System.Windows.Forms.TextBox();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnGrabar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacturas)).BeginInit();
            this.grpFactura.SuspendLayout();
            this.SuspendLayout();
            this.dgvFacturas.AllowUserToAddRows = false;
            this.dgvFacturas.AllowUserToDeleteRows = false;
            this.dgvFacturas.MultiSelect = false;
            this.dgvFacturas.ReadOnly = true;
            this.dgvFacturas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFacturas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFacturas_CellClick);
            this.dgvFacturas.Location = new System.Drawing.Point(12, 12);
            this.dgvFacturas.Name = "dgvFacturas";
            this.dgvFacturas.Size = new System.Drawing.Size(796, 250);
            this.dgvFacturas.TabIndex = 0;

            this.grpFactura.Controls.Add(this.lblProveedor);
            this.grpFactura.Controls.Add(this.cboProveedor);
            this.grpFactura.Controls.Add(this.lblFactura);
            this.grpFactura.Controls.Add(this.txtFactura);
            this.grpFactura.Controls.Add(this.lblImporte);
            this.grpFactura.Controls.Add(this.txtImporte);
            this.grpFactura.Controls.Add(this.lblFechaFactura);
            this.grpFactura.Controls.Add(this.dtpFactura);
            this.grpFactura.Controls.Add(this.lblRevision);
            this.grpFactura.Controls.Add(this.dtpRevision);
            this.grpFactura.Controls.Add(this.lblVencimiento);
            this.grpFactura.Controls.Add(this.dtpVencimiento);
            this.grpFactura.Controls.Add(this.lblCondiciones);
            this.grpFactura.Controls.Add(this.txtCondiciones);
            this.grpFactura.Controls.Add(this.chkPagada);
            this.grpFactura.Controls.Add(this.lblPago);
            this.grpFactura.Controls.Add(this.dtpPago);
            this.grpFactura.Controls.Add(this.lblObservaciones);
            this.grpFactura.Controls.Add(this.txtObservaciones);
            this.grpFactura.Location = new System.Drawing.Point(12, 270);
            this.grpFactura.Name = "grpFactura";
            this.grpFactura.Size = new System.Drawing.Size(796, 160);
            this.grpFactura.TabIndex = 1;
            this.grpFactura.Text = "Factura";

            this.lblProveedor.AutoSize = true;
            this.lblProveedor.Location = new System.Drawing.Point(10, 28);
            this.lblProveedor.Name = "lblProveedor";
            this.lblProveedor.Text = "Proveedor:";

            this.cboProveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProveedor.Location = new System.Drawing.Point(100, 24);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.Size = new System.Drawing.Size(250, 21);
            this.cboProveedor.TabIndex = 2;

            this.lblFactura.AutoSize = true;
            this.lblFactura.Location = new System.Drawing.Point(370, 28);
            this.lblFactura.Name = "lblFactura";
            this.lblFactura.Text = "Factura:";

            this.txtFactura.MaxLength = 50;
            this.txtFactura.Location = new System.Drawing.Point(430, 24);
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Size = new System.Drawing.Size(120, 20);
            this.txtFactura.TabIndex = 3;

            this.lblImporte.AutoSize = true;
            this.lblImporte.Location = new System.Drawing.Point(570, 28);
            this.lblImporte.Name = "lblImporte";
            this.lblImporte.Text = "Importe:";

            this.txtImporte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImporte_KeyPress);
            this.txtImporte.Location = new System.Drawing.Point(630, 24);
            this.txtImporte.Name = "txtImporte";
            this.txtImporte.Size = new System.Drawing.Size(100, 20);
            this.txtImporte.TabIndex = 4;

            this.lblFechaFactura.AutoSize = true;
            this.lblFechaFactura.Location = new System.Drawing.Point(10, 60);
            this.lblFechaFactura.Name = "lblFechaFactura";
            this.lblFechaFactura.Text = "Fecha:";

            this.dtpFactura.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFactura.Location = new System.Drawing.Point(100, 56);
            this.dtpFactura.Name = "dtpFactura";
            this.dtpFactura.Size = new System.Drawing.Size(110, 20);
            this.dtpFactura.TabIndex = 5;

            this.lblRevision.AutoSize = true;
            this.lblRevision.Location = new System.Drawing.Point(230, 60);
            this.lblRevision.Name = "lblRevision";
            this.lblRevision.Text = "Revisión:";

            this.dtpRevision.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRevision.Location = new System.Drawing.Point(290, 56);
            this.dtpRevision.Name = "dtpRevision";
            this.dtpRevision.Size = new System.Drawing.Size(110, 20);
            this.dtpRevision.TabIndex = 6;

            this.lblVencimiento.AutoSize = true;
            this.lblVencimiento.Location = new System.Drawing.Point(420, 60);
            this.lblVencimiento.Name = "lblVencimiento";
            this.lblVencimiento.Text = "Vencimiento:";

            this.dtpVencimiento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVencimiento.Location = new System.Drawing.Point(500, 56);
            this.dtpVencimiento.Name = "dtpVencimiento";
            this.dtpVencimiento.Size = new System.Drawing.Size(110, 20);
            this.dtpVencimiento.TabIndex = 7;

            this.lblCondiciones.AutoSize = true;
            this.lblCondiciones.Location = new System.Drawing.Point(10, 92);
            this.lblCondiciones.Name = "lblCondiciones";
            this.lblCondiciones.Text = "Condiciones:";

            this.txtCondiciones.MaxLength = 100;
            this.txtCondiciones.Location = new System.Drawing.Point(100, 88);
            this.txtCondiciones.Name = "txtCondiciones";
            this.txtCondiciones.Size = new System.Drawing.Size(250, 20);
            this.txtCondiciones.TabIndex = 8;

            this.chkPagada.Location = new System.Drawing.Point(370, 88);
            this.chkPagada.Name = "chkPagada";
            this.chkPagada.Size = new System.Drawing.Size(70, 20);
            this.chkPagada.TabIndex = 9;
            this.chkPagada.Text = "Pagada";

            this.lblPago.AutoSize = true;
            this.lblPago.Location = new System.Drawing.Point(450, 92);
            this.lblPago.Name = "lblPago";
            this.lblPago.Text = "Fecha de pago:";

            this.dtpPago.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPago.Location = new System.Drawing.Point(540, 88);
            this.dtpPago.Name = "dtpPago";
            this.dtpPago.Size = new System.Drawing.Size(110, 20);
            this.dtpPago.TabIndex = 10;

            this.lblObservaciones.AutoSize = true;
            this.lblObservaciones.Location = new System.Drawing.Point(10, 124);
            this.lblObservaciones.Name = "lblObservaciones";
            this.lblObservaciones.Text = "Observaciones:";

            this.txtObservaciones.MaxLength = 255;
            this.txtObservaciones.Location = new System.Drawing.Point(100, 120);
            this.txtObservaciones.Name = "txtObservaciones";
            this.txtObservaciones.Size = new System.Drawing.Size(680, 20);
            this.txtObservaciones.TabIndex = 11;

            this.btnNuevo.Location = new System.Drawing.Point(456, 440);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(80, 26);
            this.btnNuevo.TabIndex = 12;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);

            this.btnEditar.Location = new System.Drawing.Point(542, 440);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(80, 26);
            this.btnEditar.TabIndex = 13;
            this.btnEditar.Text = "Editar";
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);

            this.btnGrabar.Location = new System.Drawing.Point(628, 440);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Size = new System.Drawing.Size(80, 26);
            this.btnGrabar.TabIndex = 14;
            this.btnGrabar.Text = "Grabar";
            this.btnGrabar.Click += new System.EventHandler(this.btnGrabar_Click);

            this.btnCancelar.Location = new System.Drawing.Point(714, 440);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 26);
            this.btnCancelar.TabIndex = 15;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);

            this.ClientSize = new System.Drawing.Size(820, 476);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pagos y liquidaciones";
            this.Load += new System.EventHandler(this.frmPagos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPagos_KeyDown);

            this.Controls.Add(this.dgvFacturas);
            this.Controls.Add(this.grpFactura);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnEditar);
            this.Controls.Add(this.btnGrabar);
            this.Controls.Add(this.btnCancelar);

            this.Name = "frmPagos";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFacturas)).EndInit();

            this.grpFactura.ResumeLayout(false);
            this.grpFactura.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvFacturas;
        private System.Windows.Forms.GroupBox grpFactura;
        private System.Windows.Forms.Label lblProveedor;
        private System.Windows.Forms.ComboBox cboProveedor;
        private System.Windows.Forms.Label lblFactura;
        private System.Windows.Forms.TextBox txtFactura;
        private System.Windows.Forms.Label lblImporte;
        private System.Windows.Forms.TextBox txtImporte;
        private System.Windows.Forms.Label lblFechaFactura;
        private System.Windows.Forms.DateTimePicker dtpFactura;
        private System.Windows.Forms.Label lblRevision;
        private System.Windows.Forms.DateTimePicker dtpRevision;
        private System.Windows.Forms.Label lblVencimiento;
        private System.Windows.Forms.DateTimePicker dtpVencimiento;
        private System.Windows.Forms.Label lblCondiciones;
        private System.Windows.Forms.TextBox txtCondiciones;
        private System.Windows.Forms.CheckBox chkPagada;
        private System.Windows.Forms.Label lblPago;
        private System.Windows.Forms.DateTimePicker dtpPago;
        private System.Windows.Forms.Label lblObservaciones;
        private System.Windows.Forms.TextBox txtObservaciones;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnEditar;
        private System.Windows.Forms.Button btnGrabar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
