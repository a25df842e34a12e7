namespace SelbeFen.Formularios
{
    partial class frmActualizarPrecios
    {
        private void InitializeComponent()
        {
            this.lblLinea = new System.Windows.Forms.Label();
            this.cboLinea = new System.Windows.Forms.ComboBox();
            this.btnImportar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblLinea.AutoSize = true;
            this.lblLinea.Location = new System.Drawing.Point(12, 14);
            this.lblLinea.Name = "lblLinea";
            this.lblLinea.Text = "Línea:";
            this.cboLinea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLinea.Location = new System.Drawing.Point(60, 10);
            this.cboLinea.Name = "cboLinea";
            this.cboLinea.Size = new System.Drawing.Size(250, 21);
            this.cboLinea.TabIndex = 2;
            this.btnImportar.Location = new System.Drawing.Point(440, 8);
            this.btnImportar.Name = "btnImportar";
            this.btnImportar.Size = new System.Drawing.Size(100, 25);
            this.btnImportar.TabIndex = 9;
            this.btnImportar.Text = "Importar";
            this.btnImportar.Click += new System.EventHandler(this.btnImportar_Click);
            this.pnlFiltros.Controls.Add(this.lblLinea);
            this.pnlFiltros.Controls.Add(this.cboLinea);
            this.pnlFiltros.Controls.Add(this.btnImportar);
            this.Name = "frmActualizarPrecios";
            this.Text = "Actualización de precios";
            this.Load += new System.EventHandler(this.frmActualizarPrecios_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblLinea;
        private System.Windows.Forms.ComboBox cboLinea;
        private System.Windows.Forms.Button btnImportar;
    }
}
