namespace SelbeFen.Formularios
{
    partial class frmEnviar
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
            this.lblEnvio = new System.Windows.Forms.Label();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.grpRecepcion = new System.Windows.Forms.GroupBox();
            this.lblObservacionEntrega = new System.Windows.Forms.Label();
            this.txtObservacionEntrega = new System.Windows.Forms.TextBox();
            this.grpSalida = new System.Windows.Forms.GroupBox();
            this.lblChofer = new System.Windows.Forms.Label();
            this.txtChofer = new System.Windows.Forms.TextBox();
            this.lblChecador = new System.Windows.Forms.Label();
            this.txtChecador = new System.Windows.Forms.TextBox();
            this.lblObservacionSalida = new System.Windows.Forms.Label();
            this.txtObservacionSalida = new System.Windows.Forms.TextBox();
            this.grpDestino = new System.Windows.Forms.GroupBox();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.cmbSucursal = new System.Windows.Forms.ComboBox();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.cmbUsuario = new System.Windows.Forms.ComboBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnVisualizar = new System.Windows.Forms.Button();
            this.btnSalida = new System.Windows.Forms.Button();
            this.btnCerrar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.grpRecepcion.SuspendLayout();
            this.grpSalida.SuspendLayout();
            this.grpDestino.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEnvio
            // 
            this.lblEnvio.Location = new System.Drawing.Point(12, 9);
            this.lblEnvio.Name = "lblEnvio";
            this.lblEnvio.Size = new System.Drawing.Size(660, 64);
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProductos.Location = new System.Drawing.Point(12, 76);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.ReadOnly = true;
            this.dgvProductos.Size = new System.Drawing.Size(660, 220);
            this.dgvProductos.TabIndex = 0;
            // 
            // grpRecepcion
            // 
            this.grpRecepcion.Controls.Add(this.lblObservacionEntrega);
            this.grpRecepcion.Controls.Add(this.txtObservacionEntrega);
            this.grpRecepcion.Location = new System.Drawing.Point(12, 302);
            this.grpRecepcion.Name = "grpRecepcion";
            this.grpRecepcion.Size = new System.Drawing.Size(660, 80);
            this.grpRecepcion.TabIndex = 1;
            this.grpRecepcion.Text = "Recepción";
            // 
            // lblObservacionEntrega
            // 
            this.lblObservacionEntrega.AutoSize = true;
            this.lblObservacionEntrega.Location = new System.Drawing.Point(10, 24);
            this.lblObservacionEntrega.Name = "lblObservacionEntrega";
            this.lblObservacionEntrega.Text = "Observación:";
            // 
            // txtObservacionEntrega
            // 
            this.txtObservacionEntrega.Location = new System.Drawing.Point(100, 21);
            this.txtObservacionEntrega.Multiline = true;
            this.txtObservacionEntrega.Name = "txtObservacionEntrega";
            this.txtObservacionEntrega.Size = new System.Drawing.Size(545, 48);
            this.txtObservacionEntrega.TabIndex = 0;
            // 
            // grpSalida
            // 
            this.grpSalida.Controls.Add(this.lblChofer);
            this.grpSalida.Controls.Add(this.txtChofer);
            this.grpSalida.Controls.Add(this.lblChecador);
            this.grpSalida.Controls.Add(this.txtChecador);
            this.grpSalida.Controls.Add(this.lblObservacionSalida);
            this.grpSalida.Controls.Add(this.txtObservacionSalida);
            this.grpSalida.Location = new System.Drawing.Point(12, 302);
            this.grpSalida.Name = "grpSalida";
            this.grpSalida.Size = new System.Drawing.Size(660, 80);
            this.grpSalida.TabIndex = 2;
            this.grpSalida.Text = "Salida";
            // 
            // lblChofer
            // 
            this.lblChofer.AutoSize = true;
            this.lblChofer.Location = new System.Drawing.Point(10, 24);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Text = "Chofer:";
            // 
            // txtChofer
            // 
            this.txtChofer.Location = new System.Drawing.Point(100, 21);
            this.txtChofer.Name = "txtChofer";
            this.txtChofer.Size = new System.Drawing.Size(210, 20);
            this.txtChofer.TabIndex = 0;
            // 
            // lblChecador
            // 
            this.lblChecador.AutoSize = true;
            this.lblChecador.Location = new System.Drawing.Point(330, 24);
            this.lblChecador.Name = "lblChecador";
            this.lblChecador.Text = "Checador:";
            // 
            // txtChecador
            // 
            this.txtChecador.Location = new System.Drawing.Point(420, 21);
            this.txtChecador.Name = "txtChecador";
            this.txtChecador.Size = new System.Drawing.Size(225, 20);
            this.txtChecador.TabIndex = 1;
            // 
            // lblObservacionSalida
            // 
            this.lblObservacionSalida.AutoSize = true;
            this.lblObservacionSalida.Location = new System.Drawing.Point(10, 52);
            this.lblObservacionSalida.Name = "lblObservacionSalida";
            this.lblObservacionSalida.Text = "Observación:";
            // 
            // txtObservacionSalida
            // 
            this.txtObservacionSalida.Location = new System.Drawing.Point(100, 49);
            this.txtObservacionSalida.Name = "txtObservacionSalida";
            this.txtObservacionSalida.Size = new System.Drawing.Size(545, 20);
            this.txtObservacionSalida.TabIndex = 2;
            // 
            // grpDestino
            // 
            this.grpDestino.Controls.Add(this.lblSucursal);
            this.grpDestino.Controls.Add(this.cmbSucursal);
            this.grpDestino.Controls.Add(this.lblUsuario);
            this.grpDestino.Controls.Add(this.cmbUsuario);
            this.grpDestino.Location = new System.Drawing.Point(12, 302);
            this.grpDestino.Name = "grpDestino";
            this.grpDestino.Size = new System.Drawing.Size(660, 80);
            this.grpDestino.TabIndex = 3;
            this.grpDestino.Text = "Destino";
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.Location = new System.Drawing.Point(10, 24);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Text = "Sucursal:";
            // 
            // cmbSucursal
            // 
            this.cmbSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSucursal.Location = new System.Drawing.Point(100, 21);
            this.cmbSucursal.Name = "cmbSucursal";
            this.cmbSucursal.Size = new System.Drawing.Size(210, 21);
            this.cmbSucursal.TabIndex = 0;
            this.cmbSucursal.SelectedIndexChanged += new System.EventHandler(this.cmbSucursal_SelectedIndexChanged);
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(330, 24);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Recibe:";
            // 
            // cmbUsuario
            // 
            this.cmbUsuario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUsuario.Location = new System.Drawing.Point(420, 21);
            this.cmbUsuario.Name = "cmbUsuario";
            this.cmbUsuario.Size = new System.Drawing.Size(225, 21);
            this.cmbUsuario.TabIndex = 1;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(254, 392);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(100, 30);
            this.btnAceptar.TabIndex = 4;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnVisualizar
            // 
            this.btnVisualizar.Location = new System.Drawing.Point(360, 392);
            this.btnVisualizar.Name = "btnVisualizar";
            this.btnVisualizar.Size = new System.Drawing.Size(100, 30);
            this.btnVisualizar.TabIndex = 5;
            this.btnVisualizar.Text = "Imprimir";
            this.btnVisualizar.Click += new System.EventHandler(this.btnVisualizar_Click);
            // 
            // btnSalida
            // 
            this.btnSalida.Location = new System.Drawing.Point(466, 392);
            this.btnSalida.Name = "btnSalida";
            this.btnSalida.Size = new System.Drawing.Size(100, 30);
            this.btnSalida.TabIndex = 6;
            this.btnSalida.Text = "Registrar salida";
            this.btnSalida.Click += new System.EventHandler(this.btnSalida_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Location = new System.Drawing.Point(572, 392);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(100, 30);
            this.btnCerrar.TabIndex = 7;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // frmEnviar
            // 
            this.ClientSize = new System.Drawing.Size(684, 434);
            this.Controls.Add(this.lblEnvio);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.grpRecepcion);
            this.Controls.Add(this.grpSalida);
            this.Controls.Add(this.grpDestino);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnVisualizar);
            this.Controls.Add(this.btnSalida);
            this.Controls.Add(this.btnCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEnviar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Envío de Pedidos";
            this.Load += new System.EventHandler(this.frmEnviar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnviar_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.grpRecepcion.ResumeLayout(false);
            this.grpRecepcion.PerformLayout();
            this.grpSalida.ResumeLayout(false);
            this.grpSalida.PerformLayout();
            this.grpDestino.ResumeLayout(false);
            this.grpDestino.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblEnvio;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.GroupBox grpRecepcion;
        private System.Windows.Forms.Label lblObservacionEntrega;
        private System.Windows.Forms.TextBox txtObservacionEntrega;
        private System.Windows.Forms.GroupBox grpSalida;
        private System.Windows.Forms.Label lblChofer;
        private System.Windows.Forms.TextBox txtChofer;
        private System.Windows.Forms.Label lblChecador;
        private System.Windows.Forms.TextBox txtChecador;
        private System.Windows.Forms.Label lblObservacionSalida;
        private System.Windows.Forms.TextBox txtObservacionSalida;
        private System.Windows.Forms.GroupBox grpDestino;
        private System.Windows.Forms.Label lblSucursal;
        private System.Windows.Forms.ComboBox cmbSucursal;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.ComboBox cmbUsuario;
        public System.Windows.Forms.Button btnAceptar;
        public System.Windows.Forms.Button btnVisualizar;
        private System.Windows.Forms.Button btnSalida;
        private System.Windows.Forms.Button btnCerrar;
    }
}
