namespace SelbeFen.Formularios
{
    partial class frmCatalogoLugares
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNuevo = new System.Windows.Forms.ToolStripButton();
            this.btnEditar = new System.Windows.Forms.ToolStripButton();
            this.btnGrabar = new System.Windows.Forms.ToolStripButton();
            this.btnBorrar = new System.Windows.Forms.ToolStripButton();
            this.btnCancelar = new System.Windows.Forms.ToolStripButton();
            this.panelFiltro = new System.Windows.Forms.Panel();
            this.lstRegistros = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colDescripcion = new System.Windows.Forms.ColumnHeader();
            this.panelDetalle = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNuevo, this.btnEditar, this.btnGrabar, this.btnBorrar, this.btnCancelar});
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 0;
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Text = "Nuevo";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Text = "Editar";
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            this.btnGrabar.Name = "btnGrabar";
            this.btnGrabar.Text = "Grabar";
            this.btnGrabar.Click += new System.EventHandler(this.btnGrabar_Click);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            this.panelFiltro.Location = new System.Drawing.Point(12, 32);
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(330, 60);
            this.panelFiltro.TabIndex = 1;
            this.lstRegistros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colId, this.colDescripcion });
            this.lstRegistros.FullRowSelect = true;
            this.lstRegistros.HideSelection = false;
            this.lstRegistros.Location = new System.Drawing.Point(12, 98);
            this.lstRegistros.MultiSelect = false;
            this.lstRegistros.Name = "lstRegistros";
            this.lstRegistros.Size = new System.Drawing.Size(330, 320);
            this.lstRegistros.TabIndex = 2;
            this.lstRegistros.View = System.Windows.Forms.View.Details;
            this.lstRegistros.SelectedIndexChanged += new System.EventHandler(this.lstRegistros_SelectedIndexChanged);
            this.colId.Text = "Id";
            this.colId.Width = 50;
            this.colDescripcion.Text = "Descripción";
            this.colDescripcion.Width = 255;
            this.panelDetalle.Location = new System.Drawing.Point(355, 32);
            this.panelDetalle.Name = "panelDetalle";
            this.panelDetalle.Size = new System.Drawing.Size(340, 386);
            this.panelDetalle.TabIndex = 3;
            this.ClientSize = new System.Drawing.Size(710, 430);
            this.Controls.Add(this.panelDetalle);
            this.Controls.Add(this.lstRegistros);
            this.Controls.Add(this.panelFiltro);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCatalogoLugares";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCatalogoLugares_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCatalogoLugares_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.ToolStripButton btnNuevo;
        protected System.Windows.Forms.ToolStripButton btnEditar;
        protected System.Windows.Forms.ToolStripButton btnGrabar;
        protected System.Windows.Forms.ToolStripButton btnBorrar;
        protected System.Windows.Forms.ToolStripButton btnCancelar;
        protected System.Windows.Forms.Panel panelFiltro;
        protected System.Windows.Forms.ListView lstRegistros;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colDescripcion;
        protected System.Windows.Forms.Panel panelDetalle;
    }
}
