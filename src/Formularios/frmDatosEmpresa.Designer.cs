namespace SelbeFen.Formularios
{
    partial class frmDatosEmpresa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblTitulo = new System.Windows.Forms.Label();
            this.txtTitulo = new System.Windows.Forms.TextBox();
            this.lblSubTitulo = new System.Windows.Forms.Label();
            this.txtSubTitulo = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.txtMunicipio = new System.Windows.Forms.TextBox();
            this.lblRfc = new System.Windows.Forms.Label();
            this.txtRfc = new System.Windows.Forms.TextBox();
            this.lblPropietario = new System.Windows.Forms.Label();
            this.txtPropietario = new System.Windows.Forms.TextBox();
            this.lblTelefono = new System.Windows.Forms.Label();
            this.txtTelefono = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Location = new System.Drawing.Point(12, 15);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Text = "Título:";
            this.txtTitulo.Location = new System.Drawing.Point(100, 12);
            this.txtTitulo.Name = "txtTitulo";
            this.txtTitulo.Size = new System.Drawing.Size(300, 20);
            this.txtTitulo.TabIndex = 0;
            this.lblSubTitulo.AutoSize = true;
            this.lblSubTitulo.Location = new System.Drawing.Point(12, 45);
            this.lblSubTitulo.Name = "lblSubTitulo";
            this.lblSubTitulo.Text = "Subtítulo:";
            this.txtSubTitulo.Location = new System.Drawing.Point(100, 42);
            this.txtSubTitulo.Name = "txtSubTitulo";
            this.txtSubTitulo.Size = new System.Drawing.Size(300, 20);
            this.txtSubTitulo.TabIndex = 1;
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.Location = new System.Drawing.Point(12, 75);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Text = "Dirección:";
            this.txtDireccion.Location = new System.Drawing.Point(100, 72);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(300, 20);
            this.txtDireccion.TabIndex = 2;
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.Location = new System.Drawing.Point(12, 105);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Text = "Municipio:";
            this.txtMunicipio.Location = new System.Drawing.Point(100, 102);
            this.txtMunicipio.Name = "txtMunicipio";
            this.txtMunicipio.Size = new System.Drawing.Size(300, 20);
            this.txtMunicipio.TabIndex = 3;
            this.lblRfc.AutoSize = true;
            this.lblRfc.Location = new System.Drawing.Point(12, 135);
            this.lblRfc.Name = "lblRfc";
            this.lblRfc.Text = "RFC:";
            this.txtRfc.Location = new System.Drawing.Point(100, 132);
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.Size = new System.Drawing.Size(300, 20);
            this.txtRfc.TabIndex = 4;
            this.lblPropietario.AutoSize = true;
            this.lblPropietario.Location = new System.Drawing.Point(12, 165);
            this.lblPropietario.Name = "lblPropietario";
            this.lblPropietario.Text = "Propietario:";
            this.txtPropietario.Location = new System.Drawing.Point(100, 162);
            this.txtPropietario.Name = "txtPropietario";
            this.txtPropietario.Size = new System.Drawing.Size(300, 20);
            this.txtPropietario.TabIndex = 5;
            this.lblTelefono.AutoSize = true;
            this.lblTelefono.Location = new System.Drawing.Point(12, 195);
            this.lblTelefono.Name = "lblTelefono";
            this.lblTelefono.Text = "Teléfono:";
            this.txtTelefono.Location = new System.Drawing.Point(100, 192);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(300, 20);
            this.txtTelefono.TabIndex = 6;
            this.btnGuardar.Location = new System.Drawing.Point(325, 225);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 25);
            this.btnGuardar.TabIndex = 7;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.txtTitulo);
            this.Controls.Add(this.lblSubTitulo);
            this.Controls.Add(this.txtSubTitulo);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblMunicipio);
            this.Controls.Add(this.txtMunicipio);
            this.Controls.Add(this.lblRfc);
            this.Controls.Add(this.txtRfc);
            this.Controls.Add(this.lblPropietario);
            this.Controls.Add(this.txtPropietario);
            this.Controls.Add(this.lblTelefono);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.btnGuardar);
            this.ClientSize = new System.Drawing.Size(414, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmDatosEmpresa";
            this.Text = "Datos de la empresa";
            this.Load += new System.EventHandler(this.frmDatosEmpresa_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDatosEmpresa_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TextBox txtTitulo;
        private System.Windows.Forms.Label lblSubTitulo;
        private System.Windows.Forms.TextBox txtSubTitulo;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.TextBox txtMunicipio;
        private System.Windows.Forms.Label lblRfc;
        private System.Windows.Forms.TextBox txtRfc;
        private System.Windows.Forms.Label lblPropietario;
        private System.Windows.Forms.TextBox txtPropietario;
        private System.Windows.Forms.Label lblTelefono;
        private System.Windows.Forms.TextBox txtTelefono;
        private System.Windows.Forms.Button btnGuardar;
    }
}
