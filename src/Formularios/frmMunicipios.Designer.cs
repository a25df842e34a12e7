namespace SelbeFen.Formularios
{
    partial class frmMunicipios
    {
        private void InitializeComponent()
        {
            this.lblEstado = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(0, 35);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado:";
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Location = new System.Drawing.Point(62, 32);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(238, 21);
            this.cboEstado.TabIndex = 1;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            this.lblDescripcion.Text = "Municipio:";
            this.pnlFiltro.Controls.Add(this.lblEstado);
            this.pnlFiltro.Controls.Add(this.cboEstado);
            this.Name = "frmMunicipios";
            this.Text = "Municipios";
            this.Load += new System.EventHandler(this.frmMunicipios_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.ComboBox cboEstado;
    }
}
