namespace SelbeFen.Formularios
{
    partial class frmReporteProductos
    {
        private void InitializeComponent()
        {
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lblLinea = new System.Windows.Forms.Label();
            this.cboLinea = new System.Windows.Forms.ComboBox();
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(12, 46);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Código:";
            this.txtCodigo.Location = new System.Drawing.Point(70, 42);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(140, 20);
            this.txtCodigo.TabIndex = 2;
            this.lblLinea.AutoSize = true;
            this.lblLinea.Location = new System.Drawing.Point(230, 46);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Text = "Familia:";
            this.cboLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinea.Location = new System.Drawing.Point(285, 42);
            this.cboLinea.Name = "cboLinea";
            this.cboLinea.Size = new System.Drawing.Size(200, 21);
            this.cboLinea.TabIndex = 3;
            this.pnlFiltros.Controls.Add(this.lblCodigo);
            this.pnlFiltros.Controls.Add(this.txtCodigo);
            this.pnlFiltros.Controls.Add(this.lblLinea);
            this.pnlFiltros.Controls.Add(this.cboLinea);
            this.Name = "frmReporteProductos";
            this.Text = "Ventas por producto";
            this.Load += new System.EventHandler(this.frmReporteProductos_Load);
        }

        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.ComboBox cboLinea;
    }
}
