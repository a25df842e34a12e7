namespace SelbeFen.Formularios
{
    partial class frmInfo
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrograma;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblEmpresa;
        private System.Windows.Forms.Button btnAceptar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPrograma = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblPrograma.AutoSize = true;
            this.lblPrograma.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblPrograma.Location = new System.Drawing.Point(20, 18);
            this.lblPrograma.Name = "lblPrograma";
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(22, 52);
            this.lblVersion.Name = "lblVersion";
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.Location = new System.Drawing.Point(22, 76);
            this.lblEmpresa.Name = "lblEmpresa";
            this.btnAceptar.Location = new System.Drawing.Point(205, 108);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(75, 25);
            this.btnAceptar.TabIndex = 0;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            this.AcceptButton = this.btnAceptar;
            this.ClientSize = new System.Drawing.Size(294, 144);
            this.Controls.Add(this.lblPrograma);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblEmpresa);
            this.Controls.Add(this.btnAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acerca de";
            this.Load += new System.EventHandler(this.frmInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInfo_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
