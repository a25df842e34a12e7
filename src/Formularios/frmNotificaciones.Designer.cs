namespace SelbeFen.Formularios
{
    partial class frmNotificaciones
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmNotificaciones
            // 
            this.Name = "frmNotificaciones";
            this.Text = "Notificaciones";
            this.ResumeLayout(false);
        }
    }
}
