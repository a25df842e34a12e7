namespace SelbeFen.Formularios
{
    partial class frmListaProductos
    {
        private void InitializeComponent()
        {
            this.lblLinea = new System.Windows.Forms.Label();
            this.cboLinea = new System.Windows.Forms.ComboBox();
            this.lblOrden = new System.Windows.Forms.Label();
            this.cboOrden = new System.Windows.Forms.ComboBox();
            // El listado no depende de fechas.
            this.lblDel.Visible = false;
            this.dtpInicio.Visible = false;
            this.lblAl.Visible = false;
            this.dtpFin.Visible = false;
            this.lblLinea.AutoSize = true;
            this.lblLinea.Location = new System.Drawing.Point(12, 14);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Text = "Familia:";
            this.cboLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinea.Location = new System.Drawing.Point(70, 10);
            this.cboLinea.Name = "cboLinea";
            this.cboLinea.Size = new System.Drawing.Size(200, 21);
            this.cboLinea.TabIndex = 2;
            this.lblOrden.AutoSize = true;
            this.lblOrden.Location = new System.Drawing.Point(12, 46);
            this.lblOrden.Name = "lblOrden";
            this.lblOrden.Text = "Ordenar por:";
            this.cboOrden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrden.Items.AddRange(new object[] { "Código", "Descripción", "Existencia" });
            this.cboOrden.Location = new System.Drawing.Point(90, 42);
            this.cboOrden.Name = "cboOrden";
            this.cboOrden.Size = new System.Drawing.Size(180, 21);
            this.cboOrden.TabIndex = 3;
            this.pnlFiltros.Controls.Add(this.lblLinea);
            this.pnlFiltros.Controls.Add(this.cboLinea);
            this.pnlFiltros.Controls.Add(this.lblOrden);
            this.pnlFiltros.Controls.Add(this.cboOrden);
            this.Name = "frmListaProductos";
            this.Text = "Listado de productos";
            this.Load += new System.EventHandler(this.frmListaProductos_Load);
        }

        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.ComboBox cboLinea;
        private System.Windows.Forms.Label lblOrden;
        private System.Windows.Forms.ComboBox cboOrden;
    }
}
