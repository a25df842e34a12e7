namespace SelbeFen.Formularios
{
    partial class frmPedidoCliente
    {
        private void InitializeComponent()
        {
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.lblFolio.AutoSize = true;
            this.lblFolio.Location = new System.Drawing.Point(12, 46);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Text = "Folio:";
            this.txtFolio.Location = new System.Drawing.Point(70, 42);
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.Size = new System.Drawing.Size(100, 20);
            this.txtFolio.TabIndex = 2;
            this.txtFolio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFolio_KeyPress);
            this.pnlFiltros.Controls.Add(this.lblFolio);
            this.pnlFiltros.Controls.Add(this.txtFolio);
            this.Name = "frmPedidoCliente";
            this.Text = "Pedidos del cliente";
        }

        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.TextBox txtFolio;
    }
}
