namespace SelbeFen.Formularios
{
    /// <summary>Crédito (Globales.TipoNota 2) y mayoreo (3); quien la abre le pone el título "Crédito" o "Mayoreo". La ventana es frmNota.</summary>
    public class frmCredito : frmNota
    {
        public frmCredito()
        {
            Text = "Crédito";
        }
    }
}
