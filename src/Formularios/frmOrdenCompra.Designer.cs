namespace SelbeFen.Formularios
{
    partial class frmOrdenCompra
    {
        private void InitializeComponent()
        {
            this.lblProveedor = new System.Windows.Forms.Label();
            this.cboProveedor = new System.Windows.Forms.ComboBox();
            this.btnExportar = new System.Windows.Forms.Button();
            this.pnlTraspaso = new System.Windows.Forms.Panel();
            this.btnSugerir = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.btnBuscarFolio = new System.Windows.Forms.Button();
            this.btnCancelarTraspaso = new System.Windows.Forms.Button();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.pnlTraspaso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            this.lblProveedor.AutoSize = true;
            this.lblProveedor.Location = new System.Drawing.Point(12, 16);
            this.lblProveedor.Name = "lblProveedor";
            this.lblProveedor.Text = "Proveedor:";

            this.cboProveedor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProveedor.SelectedIndexChanged += new System.EventHandler(this.cboProveedor_SelectedIndexChanged);
            this.cboProveedor.Location = new System.Drawing.Point(80, 12);
            this.cboProveedor.Name = "cboProveedor";
            this.cboProveedor.Size = new System.Drawing.Size(260, 21);
            this.cboProveedor.TabIndex = 0;

            this.btnExportar.Location = new System.Drawing.Point(350, 10);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(80, 24);
            this.btnExportar.TabIndex = 1;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);

            this.pnlTraspaso.Controls.Add(this.btnSugerir);
            this.pnlTraspaso.Controls.Add(this.btnGuardar);
            this.pnlTraspaso.Controls.Add(this.lblFolio);
            this.pnlTraspaso.Controls.Add(this.txtFolio);
            this.pnlTraspaso.Controls.Add(this.btnBuscarFolio);
            this.pnlTraspaso.Controls.Add(this.btnCancelarTraspaso);
            this.pnlTraspaso.Controls.Add(this.lblEstatus);
            this.pnlTraspaso.Visible = false;
            this.pnlTraspaso.Location = new System.Drawing.Point(12, 6);
            this.pnlTraspaso.Name = "pnlTraspaso";
            this.pnlTraspaso.Size = new System.Drawing.Size(796, 32);
            this.pnlTraspaso.TabIndex = 2;

            this.btnSugerir.Location = new System.Drawing.Point(0, 4);
            this.btnSugerir.Name = "btnSugerir";
            this.btnSugerir.Size = new System.Drawing.Size(80, 24);
            this.btnSugerir.TabIndex = 3;
            this.btnSugerir.Text = "Sugerir";
            this.btnSugerir.Click += new System.EventHandler(this.btnSugerir_Click);

            this.btnGuardar.Location = new System.Drawing.Point(86, 4);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(80, 24);
            this.btnGuardar.TabIndex = 4;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);

            this.lblFolio.AutoSize = true;
            this.lblFolio.Location = new System.Drawing.Point(184, 9);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Text = "Folio:";

            this.txtFolio.Location = new System.Drawing.Point(224, 5);
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(80, 20);
            this.txtFolio.TabIndex = 5;

            this.btnBuscarFolio.Location = new System.Drawing.Point(310, 4);
            this.btnBuscarFolio.Name = "btnBuscarFolio";
            this.btnBuscarFolio.Size = new System.Drawing.Size(80, 24);
            this.btnBuscarFolio.TabIndex = 6;
            this.btnBuscarFolio.Text = "Buscar";
            this.btnBuscarFolio.Click += new System.EventHandler(this.btnBuscarFolio_Click);

            this.btnCancelarTraspaso.Location = new System.Drawing.Point(396, 4);
            this.btnCancelarTraspaso.Name = "btnCancelarTraspaso";
            this.btnCancelarTraspaso.Size = new System.Drawing.Size(120, 24);
            this.btnCancelarTraspaso.TabIndex = 7;
            this.btnCancelarTraspaso.Text = "Cancelar traspaso";
            this.btnCancelarTraspaso.Click += new System.EventHandler(this.btnCancelarTraspaso_Click);

            this.lblEstatus.Location = new System.Drawing.Point(526, 9);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(270, 16);

            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.Location = new System.Drawing.Point(12, 44);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new System.Drawing.Size(796, 420);
            this.dgvProductos.TabIndex = 8;

            this.ClientSize = new System.Drawing.Size(820, 476);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orden de Compra";
            this.Load += new System.EventHandler(this.frmOrdenCompra_Load);
            this.Activated += new System.EventHandler(this.frmOrdenCompra_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOrdenCompra_KeyDown);

            this.Controls.Add(this.lblProveedor);
            this.Controls.Add(this.cboProveedor);
            this.Controls.Add(this.btnExportar);
            this.Controls.Add(this.pnlTraspaso);
            this.Controls.Add(this.dgvProductos);

            this.Name = "frmOrdenCompra";

            this.pnlTraspaso.ResumeLayout(false);
            this.pnlTraspaso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblProveedor;
        private System.Windows.Forms.ComboBox cboProveedor;
        private System.Windows.Forms.Button btnExportar;
        private System.Windows.Forms.Panel pnlTraspaso;
        private System.Windows.Forms.Button btnSugerir;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.TextBox txtFolio;
        private System.Windows.Forms.Button btnBuscarFolio;
        private System.Windows.Forms.Button btnCancelarTraspaso;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.DataGridView dgvProductos;
    }
}
