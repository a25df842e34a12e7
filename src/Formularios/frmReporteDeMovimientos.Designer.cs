namespace SelbeFen.Formularios
{
    partial class frmReporteDeMovimientos
    {
        private void InitializeComponent()
        {
            this.lblCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.Location = new System.Drawing.Point(350, 16);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Text = "Producto:";

            this.txtCodigo.Location = new System.Drawing.Point(410, 12);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(190, 20);
            this.txtCodigo.TabIndex = 2;

            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);

            this.Name = "frmReporteDeMovimientos";
            this.Text = "Reporte de Movimientos (Kardex)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
    }
}
