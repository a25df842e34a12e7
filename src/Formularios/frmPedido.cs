namespace SelbeFen.Formularios
{
    /// <summary>Nota de pedido (Globales.TipoNota 1). La ventana es frmNota.</summary>
    public class frmPedido : frmNota
    {
        public frmPedido()
        {
            Text = "Pedido";
        }
    }
}
