namespace SelbeFen.Formularios
{
    partial class frmImpresoras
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
            this.lblTicket = new System.Windows.Forms.Label();
            this.cboTicket = new System.Windows.Forms.ComboBox();
            this.lblRemision = new System.Windows.Forms.Label();
            this.cboRemision = new System.Windows.Forms.ComboBox();
            this.lblPresupuesto = new System.Windows.Forms.Label();
            this.cboPresupuesto = new System.Windows.Forms.ComboBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTicket.AutoSize = true;
            this.lblTicket.Location = new System.Drawing.Point(12, 15);
            this.lblTicket.Name = "lblTicket";
            this.lblTicket.Text = "Ticket:";
            this.cboTicket.Location = new System.Drawing.Point(100, 12);
            this.cboTicket.Name = "cboTicket";
            this.cboTicket.Size = new System.Drawing.Size(220, 21);
            this.cboTicket.TabIndex = 0;
            this.cboTicket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblRemision.AutoSize = true;
            this.lblRemision.Location = new System.Drawing.Point(12, 45);
            this.lblRemision.Name = "lblRemision";
            this.lblRemision.Text = "Remisión:";
            this.cboRemision.Location = new System.Drawing.Point(100, 42);
            this.cboRemision.Name = "cboRemision";
            this.cboRemision.Size = new System.Drawing.Size(220, 21);
            this.cboRemision.TabIndex = 1;
            this.cboRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblPresupuesto.AutoSize = true;
            this.lblPresupuesto.Location = new System.Drawing.Point(12, 75);
            this.lblPresupuesto.Name = "lblPresupuesto";
            this.lblPresupuesto.Text = "Presupuesto:";
            this.cboPresupuesto.Location = new System.Drawing.Point(100, 72);
            this.cboPresupuesto.Name = "cboPresupuesto";
            this.cboPresupuesto.Size = new System.Drawing.Size(220, 21);
            this.cboPresupuesto.TabIndex = 2;
            this.cboPresupuesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btnGuardar.Location = new System.Drawing.Point(245, 105);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 25);
            this.btnGuardar.TabIndex = 3;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.Controls.Add(this.lblTicket);
            this.Controls.Add(this.cboTicket);
            this.Controls.Add(this.lblRemision);
            this.Controls.Add(this.cboRemision);
            this.Controls.Add(this.lblPresupuesto);
            this.Controls.Add(this.cboPresupuesto);
            this.Controls.Add(this.btnGuardar);
            this.ClientSize = new System.Drawing.Size(334, 142);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmImpresoras";
            this.Text = "Impresoras";
            this.Load += new System.EventHandler(this.frmImpresoras_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImpresoras_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTicket;
        private System.Windows.Forms.ComboBox cboTicket;
        private System.Windows.Forms.Label lblRemision;
        private System.Windows.Forms.ComboBox cboRemision;
        private System.Windows.Forms.Label lblPresupuesto;
        private System.Windows.Forms.ComboBox cboPresupuesto;
        private System.Windows.Forms.Button btnGuardar;
    }
}
