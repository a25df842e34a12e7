namespace SelbeFen.Formularios
{
    partial class frmEgresos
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
            this.lblGasto = new System.Windows.Forms.Label();
            this.cboGasto = new System.Windows.Forms.ComboBox();
            this.lblFechaEgreso = new System.Windows.Forms.Label();
            this.dtpFechaEgreso = new System.Windows.Forms.DateTimePicker();
            this.lblMonto = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.lblDesde = new System.Windows.Forms.Label();
            this.dtpDesde = new System.Windows.Forms.DateTimePicker();
            this.lblHasta = new System.Windows.Forms.Label();
            this.dtpHasta = new System.Windows.Forms.DateTimePicker();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.dgvEgresos = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            this.lblGasto.AutoSize = true;
            this.lblGasto.Location = new System.Drawing.Point(12, 13);
            this.lblGasto.Name = "lblGasto";
            this.lblGasto.Text = "Gasto:";
            this.cboGasto.Location = new System.Drawing.Point(110, 10);
            this.cboGasto.Name = "cboGasto";
            this.cboGasto.Size = new System.Drawing.Size(250, 21);
            this.cboGasto.TabIndex = 0;
            this.cboGasto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblFechaEgreso.AutoSize = true;
            this.lblFechaEgreso.Location = new System.Drawing.Point(12, 43);
            this.lblFechaEgreso.Name = "lblFechaEgreso";
            this.lblFechaEgreso.Text = "Fecha:";
            this.dtpFechaEgreso.Location = new System.Drawing.Point(110, 40);
            this.dtpFechaEgreso.Name = "dtpFechaEgreso";
            this.dtpFechaEgreso.Size = new System.Drawing.Size(120, 20);
            this.dtpFechaEgreso.TabIndex = 1;
            this.dtpFechaEgreso.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.lblMonto.AutoSize = true;
            this.lblMonto.Location = new System.Drawing.Point(12, 73);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Text = "Monto:";
            this.txtMonto.Location = new System.Drawing.Point(110, 70);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(250, 20);
            this.txtMonto.TabIndex = 2;
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(12, 103);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Text = "Descripción:";
            this.txtDescripcion.Location = new System.Drawing.Point(110, 100);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(250, 20);
            this.txtDescripcion.TabIndex = 3;
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.Location = new System.Drawing.Point(12, 133);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Text = "Referencia:";
            this.txtReferencia.Location = new System.Drawing.Point(110, 130);
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(250, 20);
            this.txtReferencia.TabIndex = 4;
            this.btnGuardar.Location = new System.Drawing.Point(285, 160);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 25);
            this.btnGuardar.TabIndex = 5;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.lblDesde.AutoSize = true;
            this.lblDesde.Location = new System.Drawing.Point(12, 203);
            this.lblDesde.Name = "lblDesde";
            this.lblDesde.Text = "Del:";
            this.dtpDesde.Location = new System.Drawing.Point(50, 200);
            this.dtpDesde.Name = "dtpDesde";
            this.dtpDesde.Size = new System.Drawing.Size(110, 20);
            this.dtpDesde.TabIndex = 6;
            this.dtpDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.lblHasta.AutoSize = true;
            this.lblHasta.Location = new System.Drawing.Point(170, 203);
            this.lblHasta.Name = "lblHasta";
            this.lblHasta.Text = "al:";
            this.dtpHasta.Location = new System.Drawing.Point(195, 200);
            this.dtpHasta.Name = "dtpHasta";
            this.dtpHasta.Size = new System.Drawing.Size(110, 20);
            this.dtpHasta.TabIndex = 7;
            this.dtpHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.btnConsultar.Location = new System.Drawing.Point(315, 198);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(75, 25);
            this.btnConsultar.TabIndex = 8;
            this.btnConsultar.Text = "Consultar";
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            this.dgvEgresos.Location = new System.Drawing.Point(12, 235);
            this.dgvEgresos.Name = "dgvEgresos";
            this.dgvEgresos.Size = new System.Drawing.Size(560, 200);
            this.dgvEgresos.TabIndex = 9;
            this.dgvEgresos.AllowUserToAddRows = false;
            this.dgvEgresos.ReadOnly = true;
            this.Controls.Add(this.lblGasto);
            this.Controls.Add(this.cboGasto);
            this.Controls.Add(this.lblFechaEgreso);
            this.Controls.Add(this.dtpFechaEgreso);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.lblDesde);
            this.Controls.Add(this.dtpDesde);
            this.Controls.Add(this.lblHasta);
            this.Controls.Add(this.dtpHasta);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.dgvEgresos);
            this.ClientSize = new System.Drawing.Size(585, 447);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmEgresos";
            this.Text = "Egresos";
            this.Load += new System.EventHandler(this.frmEgresos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEgresos_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGasto;
        private System.Windows.Forms.ComboBox cboGasto;
        private System.Windows.Forms.Label lblFechaEgreso;
        private System.Windows.Forms.DateTimePicker dtpFechaEgreso;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.TextBox txtMonto;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Label lblDesde;
        private System.Windows.Forms.DateTimePicker dtpDesde;
        private System.Windows.Forms.Label lblHasta;
        private System.Windows.Forms.DateTimePicker dtpHasta;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.DataGridView dgvEgresos;
    }
}
