namespace SelbeFen.Formularios
{
    partial class frmCalendario
    {
        private void InitializeComponent()
        {
            this.mcFecha = new System.Windows.Forms.MonthCalendar();
            this.lblDia = new System.Windows.Forms.Label();
            this.dgvProgramados = new System.Windows.Forms.DataGridView();
            this.colClave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCada = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramados)).BeginInit();
            this.SuspendLayout();
            this.mcFecha.MaxSelectionCount = 1;
            this.mcFecha.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.mcFecha_DateChanged);
            this.mcFecha.Location = new System.Drawing.Point(12, 12);
            this.mcFecha.Name = "mcFecha";
            this.mcFecha.TabIndex = 0;

            this.lblDia.Location = new System.Drawing.Point(250, 16);
            this.lblDia.Name = "lblDia";
            this.lblDia.Size = new System.Drawing.Size(450, 16);

            this.dgvProgramados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colClave, this.colDescripcion, this.colFecha, this.colCada });
            this.dgvProgramados.AllowUserToAddRows = false;
            this.dgvProgramados.AllowUserToDeleteRows = false;
            this.dgvProgramados.ReadOnly = true;
            this.dgvProgramados.Location = new System.Drawing.Point(250, 40);
            this.dgvProgramados.Name = "dgvProgramados";
            this.dgvProgramados.Size = new System.Drawing.Size(450, 300);
            this.dgvProgramados.TabIndex = 1;

            this.colClave.HeaderText = "Clave";
            this.colClave.Name = "clave";

            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "descripcion";
            this.colDescripcion.Width = 200;

            this.colFecha.HeaderText = "Desde";
            this.colFecha.Name = "fecha";

            this.colCada.HeaderText = "Cada (días)";
            this.colCada.Name = "parametro";
            this.colCada.Width = 60;

            this.ClientSize = new System.Drawing.Size(712, 352);
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendario de Compras";
            this.Load += new System.EventHandler(this.frmCalendario_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCalendario_KeyDown);

            this.Controls.Add(this.mcFecha);
            this.Controls.Add(this.lblDia);
            this.Controls.Add(this.dgvProgramados);

            this.Name = "frmCalendario";
            ((System.ComponentModel.ISupportInitialize)(this.dgvProgramados)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MonthCalendar mcFecha;
        private System.Windows.Forms.Label lblDia;
        private System.Windows.Forms.DataGridView dgvProgramados;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClave;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCada;
    }
}
