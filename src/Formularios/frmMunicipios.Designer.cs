namespace SelbeFen.Formularios
{
    partial class frmMunicipios
    {
        private void InitializeComponent()
        {
            this.lblEstado = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(0, 8);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado:";
            this.cboEstado.Location = new System.Drawing.Point(70, 5);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(255, 21);
            this.cboEstado.TabIndex = 0;
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            this.lblBuscar.AutoSize = true;
            this.lblBuscar.Location = new System.Drawing.Point(0, 38);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Text = "Buscar:";
            this.txtBuscar.Location = new System.Drawing.Point(70, 35);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(255, 20);
            this.txtBuscar.TabIndex = 1;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(5, 13);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Text = "Municipio:";
            this.txtDescripcion.Location = new System.Drawing.Point(90, 10);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(240, 20);
            this.txtDescripcion.TabIndex = 0;
            this.btnNuevo.Tag = "42";
            this.btnEditar.Tag = "42";
            this.btnBorrar.Visible = false;
            this.panelFiltro.Controls.Add(this.lblEstado);
            this.panelFiltro.Controls.Add(this.cboEstado);
            this.panelFiltro.Controls.Add(this.lblBuscar);
            this.panelFiltro.Controls.Add(this.txtBuscar);
            this.panelDetalle.Controls.Add(this.lblDescripcion);
            this.panelDetalle.Controls.Add(this.txtDescripcion);
            this.Name = "frmMunicipios";
            this.Text = "Municipios";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblBuscar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
    }
}
