namespace SelbeFen.Modulos
{
    /// <summary>
    /// Ventanas que reciben el código o el teléfono que se eligió en los catálogos de productos y clientes.
    /// </summary>
    public interface IReceptorBusqueda
    {
        void establecerCodigoBuscado(string codigoBarra);
        void establecerNumeroBuscado(string numeroTelefonico);
    }
}
