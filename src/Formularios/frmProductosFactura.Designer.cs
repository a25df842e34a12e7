namespace SelbeFen.Formularios
{
    partial class frmProductosFactura
    {
        private void InitializeComponent()
        {
            this.lblFactura = new System.Windows.Forms.Label();
            this.txtFactura = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblDatos = new System.Windows.Forms.Label();
            this.grpProductos = new System.Windows.Forms.GroupBox();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.lblCosto = new System.Windows.Forms.Label();
            this.txtCosto = new System.Windows.Forms.TextBox();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.btnEliminarTodos = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCosto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpProductos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            this.lblFactura.AutoSize = true;
            this.lblFactura.Location = new System.Drawing.Point(12, 16);
            this.lblFactura.Name = "lblFactura";
            this.lblFactura.Text = "Factura:";

            this.txtFactura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFactura_KeyDown);
            this.txtFactura.Location = new System.Drawing.Point(70, 12);
            this.txtFactura.Name = "txtFactura";
            this.txtFactura.Size = new System.Drawing.Size(120, 20);
            this.txtFactura.TabIndex = 0;

            this.btnBuscar.Location = new System.Drawing.Point(200, 10);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(80, 24);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);

            this.lblDatos.Location = new System.Drawing.Point(290, 16);
            this.lblDatos.Name = "lblDatos";
            this.lblDatos.Size = new System.Drawing.Size(400, 16);

            this.grpProductos.Controls.Add(this.lblCodigo);
            this.grpProductos.Controls.Add(this.txtCodigo);
            this.grpProductos.Controls.Add(this.lblCantidad);
            this.grpProductos.Controls.Add(this.txtCantidad);
            this.grpProductos.Controls.Add(this.lblCosto);
            this.grpProductos.Controls.Add(this.txtCosto);
            this.grpProductos.Controls.Add(this.btnAgregar);
            this.grpProductos.Location = new System.Drawing.Point(12, 44);
            this.grpProductos.Name = "grpProductos";
            this.grpProductos.Size = new System.Drawing.Size(676, 62);
            this.grpProductos.TabIndex = 2;
            this.grpProductos.Text = "Agregar producto";

            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(10, 28);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código:";

            this.txtCodigo.Location = new System.Drawing.Point(65, 24);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(120, 20);
            this.txtCodigo.TabIndex = 3;

            this.lblCantidad.AutoSize = true;
            this.lblCantidad.Location = new System.Drawing.Point(200, 28);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Text = "Cantidad:";

            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
            this.txtCantidad.Location = new System.Drawing.Point(260, 24);
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(70, 20);
            this.txtCantidad.TabIndex = 4;

            this.lblCosto.AutoSize = true;
            this.lblCosto.Location = new System.Drawing.Point(345, 28);
            this.lblCosto.Name = "lblCosto";
            this.lblCosto.Text = "Costo:";

            this.txtCosto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumero_KeyPress);
            this.txtCosto.Location = new System.Drawing.Point(390, 24);
            this.txtCosto.Name = "txtCosto";
            this.txtCosto.Size = new System.Drawing.Size(80, 20);
            this.txtCosto.TabIndex = 5;

            this.btnAgregar.Location = new System.Drawing.Point(490, 22);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(80, 24);
            this.btnAgregar.TabIndex = 6;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);

            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colIdProducto, this.colCodigo, this.colDescripcion, this.colCantidad, this.colCosto, this.colImporte });
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Location = new System.Drawing.Point(12, 114);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new System.Drawing.Size(676, 300);
            this.dgvProductos.TabIndex = 7;

            this.btnEliminarTodos.Location = new System.Drawing.Point(474, 422);
            this.btnEliminarTodos.Name = "btnEliminarTodos";
            this.btnEliminarTodos.Size = new System.Drawing.Size(110, 26);
            this.btnEliminarTodos.TabIndex = 8;
            this.btnEliminarTodos.Text = "Eliminar todos";
            this.btnEliminarTodos.Click += new System.EventHandler(this.btnEliminarTodos_Click);

            this.btnGuardar.Location = new System.Drawing.Point(590, 422);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(98, 26);
            this.btnGuardar.TabIndex = 9;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);

            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "idProducto";
            this.colIdProducto.Visible = false;

            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "codigo";

            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "descripcion";
            this.colDescripcion.Width = 250;

            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "cantidad";

            this.colCosto.HeaderText = "Costo";
            this.colCosto.Name = "costo";

            this.colImporte.HeaderText = "Importe";
            this.colImporte.Name = "importe";

            this.ClientSize = new System.Drawing.Size(700, 460);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturas y Productos";
            this.Load += new System.EventHandler(this.frmProductosFactura_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductosFactura_KeyDown);

            this.Controls.Add(this.lblFactura);
            this.Controls.Add(this.txtFactura);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblDatos);
            this.Controls.Add(this.grpProductos);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnEliminarTodos);
            this.Controls.Add(this.btnGuardar);

            this.Name = "frmProductosFactura";

            this.grpProductos.ResumeLayout(false);
            this.grpProductos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFactura;
        private System.Windows.Forms.TextBox txtFactura;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblDatos;
        private System.Windows.Forms.GroupBox grpProductos;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblCantidad;
        private System.Windows.Forms.TextBox txtCantidad;
        private System.Windows.Forms.Label lblCosto;
        private System.Windows.Forms.TextBox txtCosto;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Button btnEliminarTodos;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCosto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
    }
}
