namespace SelbeFen.Formularios
{
    partial class frmNotaInterna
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
            this.productos = new System.Windows.Forms.DataGridView();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDescargar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.productos)).BeginInit();
            this.SuspendLayout();
            // 
            // productos
            // 
            this.productos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCodigo, this.colCantidad });
            this.productos.Location = new System.Drawing.Point(12, 12);
            this.productos.Name = "productos";
            this.productos.Size = new System.Drawing.Size(460, 300);
            this.productos.TabIndex = 0;
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Width = 250;
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            // 
            // btnDescargar
            // 
            this.btnDescargar.Location = new System.Drawing.Point(372, 320);
            this.btnDescargar.Name = "btnDescargar";
            this.btnDescargar.Size = new System.Drawing.Size(100, 25);
            this.btnDescargar.TabIndex = 1;
            this.btnDescargar.Text = "Descargar";
            this.btnDescargar.Click += new System.EventHandler(this.btnDescargar_Click);
            // 
            // frmNotaInterna
            // 
            this.ClientSize = new System.Drawing.Size(484, 356);
            this.Controls.Add(this.productos);
            this.Controls.Add(this.btnDescargar);
            this.KeyPreview = true;
            this.Name = "frmNotaInterna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nota interna";
            this.Load += new System.EventHandler(this.frmNotaInterna_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNotaInterna_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.productos)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView productos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.Button btnDescargar;
    }
}
