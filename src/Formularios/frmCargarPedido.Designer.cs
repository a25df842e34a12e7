namespace SelbeFen.Formularios
{
    partial class frmCargarPedido
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.lblTituloCliente = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.lblTituloEstatus = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.productos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTituloTotal = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            this.SuspendLayout();
            this.lblFolio.AutoSize = true;
            this.lblFolio.Location = new System.Drawing.Point(12, 15);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Text = "Folio:";
            this.txtFolio.Location = new System.Drawing.Point(60, 12);
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(100, 20);
            this.txtFolio.TabIndex = 0;
            this.btnBuscar.Location = new System.Drawing.Point(170, 10);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(90, 25);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.lblTituloCliente.AutoSize = true;
            this.lblTituloCliente.Location = new System.Drawing.Point(12, 45);
            this.lblTituloCliente.Name = "lblTituloCliente";
            this.lblTituloCliente.Text = "Cliente:";
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(70, 45);
            this.lblCliente.Name = "lblCliente";
            this.lblTituloEstatus.AutoSize = true;
            this.lblTituloEstatus.Location = new System.Drawing.Point(480, 45);
            this.lblTituloEstatus.Name = "lblTituloEstatus";
            this.lblTituloEstatus.Text = "Estatus:";
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.Location = new System.Drawing.Point(540, 45);
            this.lblEstatus.Name = "lblEstatus";
            // 
            // productos
            // 
            this.productos.AllowUserToAddRows = false;
            this.productos.AllowUserToDeleteRows = false;
            this.productos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo, this.colDescripcion, this.colCantidad, this.colPrecio, this.colImporte });
            this.productos.Location = new System.Drawing.Point(12, 70);
            this.productos.Name = "productos";
            this.productos.ReadOnly = true;
            this.productos.Size = new System.Drawing.Size(660, 300);
            this.productos.TabIndex = 2;
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Width = 120;
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Width = 230;
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.Width = 80;
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.Width = 80;
            this.colImporte.HeaderText = "Importe";
            this.colImporte.Name = "colImporte";
            this.colImporte.Width = 80;
            this.lblTituloTotal.AutoSize = true;
            this.lblTituloTotal.Location = new System.Drawing.Point(480, 382);
            this.lblTituloTotal.Name = "lblTituloTotal";
            this.lblTituloTotal.Text = "Total (con IVA):";
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(580, 382);
            this.lblTotal.Name = "lblTotal";
            // 
            // frmCargarPedido
            // 
            this.AcceptButton = this.btnBuscar;
            this.ClientSize = new System.Drawing.Size(684, 410);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.txtFolio);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.lblTituloCliente);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.lblTituloEstatus);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.productos);
            this.Controls.Add(this.lblTituloTotal);
            this.Controls.Add(this.lblTotal);
            this.KeyPreview = true;
            this.Name = "frmCargarPedido";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cargar pedido";
            this.Load += new System.EventHandler(this.frmCargarPedido_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCargarPedido_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label lblTituloCliente;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label lblTituloEstatus;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.DataGridView productos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.Label lblTituloTotal;
        private System.Windows.Forms.Label lblTotal;
    }
}
