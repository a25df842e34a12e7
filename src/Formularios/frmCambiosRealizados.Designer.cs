namespace SelbeFen.Formularios
{
    partial class frmCambiosRealizados
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmCambiosRealizados
            // 
            this.Name = "frmCambiosRealizados";
            this.Text = "Cambios realizados";
            this.ResumeLayout(false);
        }
    }
}
