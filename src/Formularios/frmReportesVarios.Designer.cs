namespace SelbeFen.Formularios
{
    partial class frmReportesVarios
    {
        private void InitializeComponent()
        {
            this.chkSoloPagados = new System.Windows.Forms.CheckBox();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.chkSoloPagados.AutoSize = true;
            this.chkSoloPagados.Location = new System.Drawing.Point(12, 44);
            this.chkSoloPagados.Name = "chkSoloPagados";
            this.chkSoloPagados.TabIndex = 2;
            this.chkSoloPagados.Text = "Sólo pagados";
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.Location = new System.Drawing.Point(150, 46);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Text = "Forma de pago:";
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Items.AddRange(new object[] { "Todas", "Efectivo", "Tarjeta", "Transferencia", "Cheque" });
            this.cboFormaPago.Location = new System.Drawing.Point(245, 42);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(150, 21);
            this.cboFormaPago.TabIndex = 3;
            this.pnlFiltros.Controls.Add(this.chkSoloPagados);
            this.pnlFiltros.Controls.Add(this.lblFormaPago);
            this.pnlFiltros.Controls.Add(this.cboFormaPago);
            this.Name = "frmReportesVarios";
            this.Text = "Ventas por forma de pago";
        }

        private System.Windows.Forms.CheckBox chkSoloPagados;
        private System.Windows.Forms.Label lblFormaPago;
        private System.Windows.Forms.ComboBox cboFormaPago;
    }
}
