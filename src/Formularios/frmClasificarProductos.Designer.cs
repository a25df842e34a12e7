namespace SelbeFen.Formularios
{
    partial class frmClasificarProductos
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "frmClasificarProductos";
            this.Text = "Clasificar productos (A, B y C)";
            this.ResumeLayout(false);
        }
    }
}
