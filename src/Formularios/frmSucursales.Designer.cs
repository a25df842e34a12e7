namespace SelbeFen.Formularios
{
    partial class frmSucursales
    {
        private void InitializeComponent()
        {
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lblPropietario = new System.Windows.Forms.Label();
            this.txtPropietario = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Location = new System.Drawing.Point(5, 13);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Text = "Descripción:";
            this.txtDescripcion.Location = new System.Drawing.Point(90, 10);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(240, 20);
            this.txtDescripcion.TabIndex = 0;
            this.lblPropietario.AutoSize = true;
            this.lblPropietario.Location = new System.Drawing.Point(5, 43);
            this.lblPropietario.Name = "lblPropietario";
            this.lblPropietario.Text = "Propietario:";
            this.txtPropietario.Location = new System.Drawing.Point(90, 40);
            this.txtPropietario.Name = "txtPropietario";
            this.txtPropietario.Size = new System.Drawing.Size(240, 20);
            this.txtPropietario.TabIndex = 1;
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(5, 73);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Text = "Teléfono:";
            this.txtTelefono.Location = new System.Drawing.Point(90, 70);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(240, 20);
            this.txtTelefono.TabIndex = 2;
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(5, 103);
            this.lblFax.Name = "lblFax";
            this.lblFax.Text = "Fax:";
            this.txtFax.Location = new System.Drawing.Point(90, 100);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(240, 20);
            this.txtFax.TabIndex = 3;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(5, 133);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "Correo:";
            this.txtEmail.Location = new System.Drawing.Point(90, 130);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(240, 20);
            this.txtEmail.TabIndex = 4;
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(5, 163);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Text = "Dirección:";
            this.txtDireccion.Location = new System.Drawing.Point(90, 160);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(240, 20);
            this.txtDireccion.TabIndex = 5;
            this.btnNuevo.Tag = "41";
            this.btnEditar.Tag = "41";
            this.btnBorrar.Tag = "41";
            this.panelFiltro.Visible = false;
            this.lstRegistros.Location = new System.Drawing.Point(12, 32);
            this.lstRegistros.Size = new System.Drawing.Size(330, 386);
            this.panelDetalle.Controls.Add(this.lblDescripcion);
            this.panelDetalle.Controls.Add(this.txtDescripcion);
            this.panelDetalle.Controls.Add(this.lblPropietario);
            this.panelDetalle.Controls.Add(this.txtPropietario);
            this.panelDetalle.Controls.Add(this.lblTelefono);
            this.panelDetalle.Controls.Add(this.txtTelefono);
            this.panelDetalle.Controls.Add(this.lblFax);
            this.panelDetalle.Controls.Add(this.txtFax);
            this.panelDetalle.Controls.Add(this.lblEmail);
            this.panelDetalle.Controls.Add(this.txtEmail);
            this.panelDetalle.Controls.Add(this.lblDireccion);
            this.panelDetalle.Controls.Add(this.txtDireccion);
            this.Name = "frmSucursales";
            this.Text = "Sucursales";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lblPropietario;
        private System.Windows.Forms.TextBox txtPropietario;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
    }
}
