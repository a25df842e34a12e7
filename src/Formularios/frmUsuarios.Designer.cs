namespace SelbeFen.Formularios
{
    partial class frmUsuarios
    {
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblEmpleado;
        private System.Windows.Forms.ComboBox cboEmpleado;
        private System.Windows.Forms.Label lblRol;
        private System.Windows.Forms.NumericUpDown nudRol;
        private System.Windows.Forms.GroupBox grpPermisos;
        private System.Windows.Forms.Label lblAsignados;
        private System.Windows.Forms.ListBox lstAsignados;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.Button btnQuitar;
        private System.Windows.Forms.Label lblDisponibles;
        private System.Windows.Forms.ListBox lstDisponibles;

        private void InitializeComponent()
        {
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.cboEmpleado = new System.Windows.Forms.ComboBox();
            this.lblRol = new System.Windows.Forms.Label();
            this.nudRol = new System.Windows.Forms.NumericUpDown();
            this.grpPermisos = new System.Windows.Forms.GroupBox();
            this.lblAsignados = new System.Windows.Forms.Label();
            this.lstAsignados = new System.Windows.Forms.ListBox();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.btnQuitar = new System.Windows.Forms.Button();
            this.lblDisponibles = new System.Windows.Forms.Label();
            this.lstDisponibles = new System.Windows.Forms.ListBox();
            this.grpPermisos.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(3, 36);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuario:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(110, 33);
            this.txtUsuario.MaxLength = 50;
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(200, 20);
            this.txtUsuario.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 62);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Contraseña:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 59);
            this.txtPassword.MaxLength = 100;
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(200, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // lblEmpleado
            // 
            this.lblEmpleado.AutoSize = true;
            this.lblEmpleado.Location = new System.Drawing.Point(3, 88);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Text = "Empleado:";
            // 
            // cboEmpleado
            // 
            this.cboEmpleado.Location = new System.Drawing.Point(110, 85);
            this.cboEmpleado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmpleado.Name = "cboEmpleado";
            this.cboEmpleado.Size = new System.Drawing.Size(300, 20);
            this.cboEmpleado.TabIndex = 2;
            // 
            // lblRol
            // 
            this.lblRol.AutoSize = true;
            this.lblRol.Location = new System.Drawing.Point(3, 114);
            this.lblRol.Name = "lblRol";
            this.lblRol.Text = "Rol:";
            // 
            // nudRol
            // 
            this.nudRol.Location = new System.Drawing.Point(110, 111);
            this.nudRol.Name = "nudRol";
            this.nudRol.Size = new System.Drawing.Size(60, 20);
            this.nudRol.TabIndex = 3;
            // 
            // grpPermisos
            // 
            this.grpPermisos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPermisos.Controls.Add(this.lblAsignados);
            this.grpPermisos.Controls.Add(this.lstAsignados);
            this.grpPermisos.Controls.Add(this.btnAgregar);
            this.grpPermisos.Controls.Add(this.btnQuitar);
            this.grpPermisos.Controls.Add(this.lblDisponibles);
            this.grpPermisos.Controls.Add(this.lstDisponibles);
            this.grpPermisos.Location = new System.Drawing.Point(320, 200);
            this.grpPermisos.Name = "grpPermisos";
            this.grpPermisos.Size = new System.Drawing.Size(430, 248);
            this.grpPermisos.TabIndex = 3;
            this.grpPermisos.Text = "Permisos";
            // 
            // lblAsignados
            // 
            this.lblAsignados.AutoSize = true;
            this.lblAsignados.Location = new System.Drawing.Point(8, 18);
            this.lblAsignados.Name = "lblAsignados";
            this.lblAsignados.Text = "Del usuario:";
            // 
            // lstAsignados
            // 
            this.lstAsignados.Location = new System.Drawing.Point(8, 36);
            this.lstAsignados.Name = "lstAsignados";
            this.lstAsignados.Size = new System.Drawing.Size(165, 199);
            this.lstAsignados.TabIndex = 0;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(178, 90);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(74, 25);
            this.btnAgregar.TabIndex = 1;
            this.btnAgregar.Text = "< Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnQuitar
            // 
            this.btnQuitar.Location = new System.Drawing.Point(178, 125);
            this.btnQuitar.Name = "btnQuitar";
            this.btnQuitar.Size = new System.Drawing.Size(74, 25);
            this.btnQuitar.TabIndex = 2;
            this.btnQuitar.Text = "Quitar >";
            this.btnQuitar.Click += new System.EventHandler(this.btnQuitar_Click);
            // 
            // lblDisponibles
            // 
            this.lblDisponibles.AutoSize = true;
            this.lblDisponibles.Location = new System.Drawing.Point(257, 18);
            this.lblDisponibles.Name = "lblDisponibles";
            this.lblDisponibles.Text = "Disponibles:";
            // 
            // lstDisponibles
            // 
            this.lstDisponibles.Location = new System.Drawing.Point(257, 36);
            this.lstDisponibles.Name = "lstDisponibles";
            this.lstDisponibles.Size = new System.Drawing.Size(165, 199);
            this.lstDisponibles.TabIndex = 3;
            // 
            // frmUsuarios
            // 
            this.pnlDetalle.Controls.Add(this.lblUsuario);
            this.pnlDetalle.Controls.Add(this.txtUsuario);
            this.pnlDetalle.Controls.Add(this.lblPassword);
            this.pnlDetalle.Controls.Add(this.txtPassword);
            this.pnlDetalle.Controls.Add(this.lblEmpleado);
            this.pnlDetalle.Controls.Add(this.cboEmpleado);
            this.pnlDetalle.Controls.Add(this.lblRol);
            this.pnlDetalle.Controls.Add(this.nudRol);
            this.pnlDetalle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDetalle.Size = new System.Drawing.Size(430, 135);
            this.Controls.Add(this.grpPermisos);
            this.Name = "frmUsuarios";
            this.Text = "Usuarios";
            this.Load += new System.EventHandler(this.frmUsuarios_Load);
            this.grpPermisos.ResumeLayout(false);
            this.grpPermisos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
