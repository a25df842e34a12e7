/*
 * Plain holder of a client's id, description and phone, all strings.
 */
namespace SelbeFen.Listas
{
    public class ListaCliente
    {

        public string idCliente;
        public string descripcion;
        public string telefono;
        

    }
}
