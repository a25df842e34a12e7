namespace SelbeFen.Formularios
{
    partial class frmMarcas
    {
        private void InitializeComponent()
        {
            this.Name = "frmMarcas";
            this.Text = "Marcas";
        }
    }
}
