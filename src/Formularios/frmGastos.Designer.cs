namespace SelbeFen.Formularios
{
    partial class frmGastos
    {
        private void InitializeComponent()
        {
            this.txtDescripcion.MaxLength = 150;
            this.Name = "frmGastos";
            this.Text = "Gastos";
        }
    }
}
