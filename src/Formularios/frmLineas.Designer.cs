namespace SelbeFen.Formularios
{
    partial class frmLineas
    {
        private void InitializeComponent()
        {
            this.Name = "frmLineas";
            this.Text = "Lineas";
        }
    }
}
