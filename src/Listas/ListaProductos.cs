/*
 * Plain mutable record of four public string fields and one int, with no logic or validation.
 */
namespace SelbeFen.Listas
{
    public class ListaProductos
    {
        public string idProducto;
        public string codigoInterno;
        public string descripcion;
        public string precioVenta;

        public int flujoProducto;

    }
}
