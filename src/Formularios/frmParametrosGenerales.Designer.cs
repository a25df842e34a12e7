namespace SelbeFen.Formularios
{
    partial class frmParametrosGenerales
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
            this.lstParametros = new System.Windows.Forms.ListView();
            this.btnCambiar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lstParametros.Location = new System.Drawing.Point(12, 12);
            this.lstParametros.Name = "lstParametros";
            this.lstParametros.Size = new System.Drawing.Size(460, 300);
            this.lstParametros.TabIndex = 0;
            this.lstParametros.FullRowSelect = true;
            this.lstParametros.HideSelection = false;
            this.lstParametros.MultiSelect = false;
            this.lstParametros.View = System.Windows.Forms.View.Details;
            this.lstParametros.Columns.Add("Id", 40);
            this.lstParametros.Columns.Add("Parámetro", 330);
            this.lstParametros.Columns.Add("Activo", 60);
            this.btnCambiar.Location = new System.Drawing.Point(332, 320);
            this.btnCambiar.Name = "btnCambiar";
            this.btnCambiar.Size = new System.Drawing.Size(140, 25);
            this.btnCambiar.TabIndex = 1;
            this.btnCambiar.Text = "Activar / desactivar";
            this.btnCambiar.Click += new System.EventHandler(this.btnCambiar_Click);
            this.Controls.Add(this.lstParametros);
            this.Controls.Add(this.btnCambiar);
            this.ClientSize = new System.Drawing.Size(484, 357);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "frmParametrosGenerales";
            this.Text = "Parámetros generales";
            this.Load += new System.EventHandler(this.frmParametrosGenerales_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmParametrosGenerales_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lstParametros;
        private System.Windows.Forms.Button btnCambiar;
    }
}
