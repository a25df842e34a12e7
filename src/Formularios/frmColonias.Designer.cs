namespace SelbeFen.Formularios
{
    partial class frmColonias
    {
        private void InitializeComponent()
        {
            this.lblEstado = new System.Windows.Forms.Label();
            this.cboEstado = new System.Windows.Forms.ComboBox();
            this.lblMunicipio = new System.Windows.Forms.Label();
            this.cboMunicipio = new System.Windows.Forms.ComboBox();
            this.lblCp = new System.Windows.Forms.Label();
            this.txtCp = new System.Windows.Forms.TextBox();
            this.lblFlete = new System.Windows.Forms.Label();
            this.txtFlete = new System.Windows.Forms.TextBox();
            this.lblParametro = new System.Windows.Forms.Label();
            this.txtParametro = new System.Windows.Forms.TextBox();
            this.lblFleteDomingo = new System.Windows.Forms.Label();
            this.txtFleteDomingo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblEstado.AutoSize = true;
            this.lblEstado.Location = new System.Drawing.Point(0, 35);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Text = "Estado:";
            this.cboEstado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstado.Location = new System.Drawing.Point(62, 32);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new System.Drawing.Size(238, 21);
            this.cboEstado.TabIndex = 1;
            this.cboEstado.SelectedIndexChanged += new System.EventHandler(this.cboEstado_SelectedIndexChanged);
            this.lblMunicipio.AutoSize = true;
            this.lblMunicipio.Location = new System.Drawing.Point(0, 63);
            this.lblMunicipio.Name = "lblMunicipio";
            this.lblMunicipio.Text = "Municipio:";
            this.cboMunicipio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMunicipio.Location = new System.Drawing.Point(62, 60);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new System.Drawing.Size(238, 21);
            this.cboMunicipio.TabIndex = 2;
            this.cboMunicipio.SelectedIndexChanged += new System.EventHandler(this.cboMunicipio_SelectedIndexChanged);
            this.lblDescripcion.Text = "Colonia:";
            this.lblCp.AutoSize = true;
            this.lblCp.Location = new System.Drawing.Point(3, 62);
            this.lblCp.Name = "lblCp";
            this.lblCp.Text = "C.P.:";
            this.txtCp.Location = new System.Drawing.Point(110, 59);
            this.txtCp.Name = "txtCp";
            this.txtCp.Size = new System.Drawing.Size(300, 20);
            this.txtCp.TabIndex = 1;
            this.lblFlete.AutoSize = true;
            this.lblFlete.Location = new System.Drawing.Point(3, 88);
            this.lblFlete.Name = "lblFlete";
            this.lblFlete.Text = "Flete:";
            this.txtFlete.Location = new System.Drawing.Point(110, 85);
            this.txtFlete.Name = "txtFlete";
            this.txtFlete.Size = new System.Drawing.Size(300, 20);
            this.txtFlete.TabIndex = 2;
            this.lblParametro.AutoSize = true;
            this.lblParametro.Location = new System.Drawing.Point(3, 114);
            this.lblParametro.Name = "lblParametro";
            this.lblParametro.Text = "Sin flete desde:";
            this.txtParametro.Location = new System.Drawing.Point(110, 111);
            this.txtParametro.Name = "txtParametro";
            this.txtParametro.Size = new System.Drawing.Size(300, 20);
            this.txtParametro.TabIndex = 3;
            this.lblFleteDomingo.AutoSize = true;
            this.lblFleteDomingo.Location = new System.Drawing.Point(3, 140);
            this.lblFleteDomingo.Name = "lblFleteDomingo";
            this.lblFleteDomingo.Text = "Flete domingo:";
            this.txtFleteDomingo.Location = new System.Drawing.Point(110, 137);
            this.txtFleteDomingo.Name = "txtFleteDomingo";
            this.txtFleteDomingo.Size = new System.Drawing.Size(300, 20);
            this.txtFleteDomingo.TabIndex = 4;
            this.pnlFiltro.Controls.Add(this.lblEstado);
            this.pnlFiltro.Controls.Add(this.cboEstado);
            this.pnlFiltro.Controls.Add(this.lblMunicipio);
            this.pnlFiltro.Controls.Add(this.cboMunicipio);
            this.pnlDetalle.Controls.Add(this.lblCp);
            this.pnlDetalle.Controls.Add(this.txtCp);
            this.pnlDetalle.Controls.Add(this.lblFlete);
            this.pnlDetalle.Controls.Add(this.txtFlete);
            this.pnlDetalle.Controls.Add(this.lblParametro);
            this.pnlDetalle.Controls.Add(this.txtParametro);
            this.pnlDetalle.Controls.Add(this.lblFleteDomingo);
            this.pnlDetalle.Controls.Add(this.txtFleteDomingo);
            this.Name = "frmColonias";
            this.Text = "Colonias";
            this.Load += new System.EventHandler(this.frmColonias_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEstado;
        private System.Windows.Forms.ComboBox cboEstado;
        private System.Windows.Forms.Label lblMunicipio;
        private System.Windows.Forms.ComboBox cboMunicipio;
        private System.Windows.Forms.Label lblCp;
        private System.Windows.Forms.TextBox txtCp;
        private System.Windows.Forms.Label lblFlete;
        private System.Windows.Forms.TextBox txtFlete;
        private System.Windows.Forms.Label lblParametro;
        private System.Windows.Forms.TextBox txtParametro;
        private System.Windows.Forms.Label lblFleteDomingo;
        private System.Windows.Forms.TextBox txtFleteDomingo;
    }
}
