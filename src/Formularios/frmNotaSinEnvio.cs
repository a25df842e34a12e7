namespace SelbeFen.Formularios
{
    /// <summary>Nota sin envío (Globales.TipoNota 4). La ventana es frmNota.</summary>
    public class frmNotaSinEnvio : frmNota
    {
        public frmNotaSinEnvio()
        {
            Text = "Nueva Nota sin Envío";
        }
    }
}
