namespace SelbeFen.Formularios
{
    partial class frmListaMovimientos
    {
        private void InitializeComponent()
        {
            this.grpMovimiento = new System.Windows.Forms.GroupBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblProducto = new System.Windows.Forms.Label();
            this.lblTipo = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGrabar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.grpMovimiento.SuspendLayout();
            this.SuspendLayout();
            this.dgvDatos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDatos.Size = new System.Drawing.Size(776, 380);
            this.dgvDatos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatos_CellDoubleClick);

            this.btnExportar.Visible = false;

            this.grpMovimiento.Controls.Add(this.lblCodigo);
            this.grpMovimiento.Controls.Add(this.txtCodigo);
            this.grpMovimiento.Controls.Add(this.lblProducto);
            this.grpMovimiento.Controls.Add(this.lblTipo);
            this.grpMovimiento.Controls.Add(this.cboTipo);
            this.grpMovimiento.Controls.Add(this.lblCantidad);
            this.grpMovimiento.Controls.Add(this.txtCantidad);
            this.grpMovimiento.Controls.Add(this.lblFecha);
            this.grpMovimiento.Controls.Add(this.dtpFecha);
            this.grpMovimiento.Controls.Add(this.lblDescripcion);
            this.grpMovimiento.Controls.Add(this.txtDescripcion);
            this.grpMovimiento.Location = new System.Drawing.Point(12, 430);
            this.grpMovimiento.Name = "grpMovimiento";
            this.grpMovimiento.Size = new System.Drawing.Size(776, 116);
            this.grpMovimiento.TabIndex = 8;
            this.grpMovimiento.Text = "Movimiento";

            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(10, 24);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código:";

            this.txtCodigo.Location = new System.Drawing.Point(90, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(120, 20);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodigo_KeyDown);

            this.lblProducto.Location = new System.Drawing.Point(220, 24);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.Size = new System.Drawing.Size(540, 16);

            this.lblTipo.AutoSize = true;
            this.lblTipo.Location = new System.Drawing.Point(10, 54);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Text = "Tipo:";

            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Items.AddRange(new object[] { "ENTRADA", "SALIDA" });
            this.cboTipo.Location = new System.Drawing.Point(90, 50);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(120, 21);
            this.cboTipo.TabIndex = 1;

            this.lblCantidad.AutoSize = true;
            this.lblCantidad.Location = new System.Drawing.Point(220, 54);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Text = "Cantidad:";

            this.txtCantidad.Location = new System.Drawing.Point(280, 50);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(80, 20);
            this.txtCantidad.TabIndex = 2;
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);

            this.lblFecha.AutoSize = true;
            this.lblFecha.Location = new System.Drawing.Point(380, 54);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Text = "Fecha:";

            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFecha.Location = new System.Drawing.Point(425, 50);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(110, 20);
            this.dtpFecha.TabIndex = 3;

            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(10, 84);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Text = "Descripción:";

            this.txtDescripcion.Location = new System.Drawing.Point(90, 80);
            this.txtDescripcion.MaxLength = 255;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(670, 20);
            this.txtDescripcion.TabIndex = 4;

            this.btnNuevo.Location = new System.Drawing.Point(536, 556);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(80, 26);
            this.btnNuevo.TabIndex = 9;
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);

            this.btnGrabar.Location = new System.Drawing.Point(622, 556);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Size = new System.Drawing.Size(80, 26);
            this.btnGrabar.TabIndex = 10;
            this.btnGrabar.Text = "Grabar";
            this.btnGrabar.Click += new System.EventHandler(this.btnGrabar_Click);

            this.btnCancelar.Location = new System.Drawing.Point(708, 556);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(80, 26);
            this.btnCancelar.TabIndex = 11;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);

            this.ClientSize = new System.Drawing.Size(800, 592);

            this.Controls.Add(this.grpMovimiento);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGrabar);
            this.Controls.Add(this.btnCancelar);

            this.Name = "frmListaMovimientos";
            this.Text = "Movimientos de Almacén";

            this.grpMovimiento.ResumeLayout(false);
            this.grpMovimiento.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpMovimiento;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblProducto;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGrabar;
        private System.Windows.Forms.Button btnCancelar;
    }
}
