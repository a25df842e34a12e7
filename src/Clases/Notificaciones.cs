/*
 * Holds one notification's type, text, user, timestamp and branch.
 */
namespace SelbeFen.Clases
{
    public class Notificaciones
    {
        public string tipo;
        public string descripcion;
        public string usuario;
        public string fechaHora;
        public string sucursal;
    }

    
}
