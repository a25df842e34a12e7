namespace SelbeFen.Formularios
{
    partial class frmBaseExistencias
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
            this.pnlFiltros = new System.Windows.Forms.Panel();
            this.lblDel = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.lblAl = new System.Windows.Forms.Label();
            this.dtpFin = new System.Windows.Forms.DateTimePicker();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.dgvDatos = new System.Windows.Forms.DataGridView();
            this.lblResumen = new System.Windows.Forms.Label();
            this.pnlFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatos)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFiltros: las fechas a la izquierda; cada ventana pone sus filtros y botones
            // 
            this.pnlFiltros.Controls.Add(this.lblDel);
            this.pnlFiltros.Controls.Add(this.dtpInicio);
            this.pnlFiltros.Controls.Add(this.lblAl);
            this.pnlFiltros.Controls.Add(this.dtpFin);
            this.pnlFiltros.Controls.Add(this.btnBuscar);
            this.pnlFiltros.Controls.Add(this.btnExportar);
            this.pnlFiltros.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltros.Name = "pnlFiltros";
            this.pnlFiltros.Size = new System.Drawing.Size(800, 42);
            this.lblDel.AutoSize = true;
            this.lblDel.Location = new System.Drawing.Point(12, 14);
            this.lblDel.Name = "lblDel";
            this.lblDel.Text = "Del:";
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(50, 10);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(110, 20);
            this.dtpInicio.TabIndex = 0;
            this.lblAl.AutoSize = true;
            this.lblAl.Location = new System.Drawing.Point(175, 14);
            this.lblAl.Name = "lblAl";
            this.lblAl.Text = "Al:";
            this.dtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFin.Location = new System.Drawing.Point(205, 10);
            this.dtpFin.Name = "dtpFin";
            this.dtpFin.Size = new System.Drawing.Size(110, 20);
            this.dtpFin.TabIndex = 1;
            this.btnBuscar.Location = new System.Drawing.Point(560, 8);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(100, 25);
            this.btnBuscar.TabIndex = 10;
            this.btnBuscar.Text = "Buscar";
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.btnExportar.Location = new System.Drawing.Point(680, 8);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(100, 25);
            this.btnExportar.TabIndex = 11;
            this.btnExportar.Text = "Exportar";
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // dgvDatos
            // 
            this.dgvDatos.AllowUserToAddRows = false;
            this.dgvDatos.AllowUserToDeleteRows = false;
            this.dgvDatos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvDatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDatos.Name = "dgvDatos";
            this.dgvDatos.ReadOnly = true;
            this.dgvDatos.TabIndex = 12;
            // 
            // lblResumen
            // 
            this.lblResumen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblResumen.Name = "lblResumen";
            this.lblResumen.Size = new System.Drawing.Size(800, 25);
            this.lblResumen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmBaseExistencias
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvDatos);
            this.Controls.Add(this.lblResumen);
            this.Controls.Add(this.pnlFiltros);
            this.KeyPreview = true;
            this.Name = "frmBaseExistencias";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmBaseExistencias_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBaseExistencias_KeyDown);
            this.pnlFiltros.ResumeLayout(false);
            this.pnlFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatos)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel pnlFiltros;
        private System.Windows.Forms.Label lblDel;
        protected System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label lblAl;
        protected System.Windows.Forms.DateTimePicker dtpFin;
        protected System.Windows.Forms.Button btnBuscar;
        protected System.Windows.Forms.Button btnExportar;
        protected System.Windows.Forms.DataGridView dgvDatos;
        protected System.Windows.Forms.Label lblResumen;
    }
}
