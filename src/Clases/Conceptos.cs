namespace SelbeFen.Clases
{
    /// <summary>
    /// Concepto (renglón) de una factura que se genera a partir de un pedido.
    /// </summary>
    public class Conceptos
    {
    }
}
