namespace SelbeFen.Formularios
{
    partial class frmRecalculo
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btnBuscar.Text = "Recalcular";
            this.btnExportar.Visible = false;
            this.Name = "frmRecalculo";
            this.Text = "Recálculo de inventarios";
            this.ResumeLayout(false);
        }
    }
}
