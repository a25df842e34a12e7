namespace SelbeFen.Formularios
{
    partial class frmSucursales
    {
        private void InitializeComponent()
        {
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
            this.lblPropietario.AutoSize = true;
            this.lblPropietario.Location = new System.Drawing.Point(3, 62);
            this.lblPropietario.Name = "lblPropietario";
            this.lblPropietario.Text = "Propietario:";
            this.txtPropietario.Location = new System.Drawing.Point(110, 59);
            this.txtPropietario.Name = "txtPropietario";
            this.txtPropietario.Size = new System.Drawing.Size(300, 20);
            this.txtPropietario.TabIndex = 1;
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(3, 88);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Text = "Teléfono:";
            this.txtTelefono.Location = new System.Drawing.Point(110, 85);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(300, 20);
            this.txtTelefono.TabIndex = 2;
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(3, 114);
            this.lblFax.Name = "lblFax";
            this.lblFax.Text = "Fax:";
            this.txtFax.Location = new System.Drawing.Point(110, 111);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(300, 20);
            this.txtFax.TabIndex = 3;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 140);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "Correo:";
            this.txtEmail.Location = new System.Drawing.Point(110, 137);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 20);
            this.txtEmail.TabIndex = 4;
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(3, 166);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Text = "Dirección:";
            this.txtDireccion.Location = new System.Drawing.Point(110, 163);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(300, 20);
            this.txtDireccion.TabIndex = 5;
            this.pnlDetalle.Controls.Add(this.lblPropietario);
            this.pnlDetalle.Controls.Add(this.txtPropietario);
            this.pnlDetalle.Controls.Add(this.lblTelefono);
            this.pnlDetalle.Controls.Add(this.txtTelefono);
            this.pnlDetalle.Controls.Add(this.lblFax);
            this.pnlDetalle.Controls.Add(this.txtFax);
            this.pnlDetalle.Controls.Add(this.lblEmail);
            this.pnlDetalle.Controls.Add(this.txtEmail);
            this.pnlDetalle.Controls.Add(this.lblDireccion);
            this.pnlDetalle.Controls.Add(this.txtDireccion);
            this.Name = "frmSucursales";
            this.Text = "Sucursales";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
