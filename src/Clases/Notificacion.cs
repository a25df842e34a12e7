using System.Data;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Notificaciones del servidor central para la barra de estado de la ventana principal.
    /// </summary>
    public class Notificacion
    {
        // Se llama desde un hilo de trabajo: objeto de consulta propio para no pisar los de las ventanas.
        private QueryInternet oQueryNotificaciones = new QueryInternet();

        /// <summary>
        /// Vuelve a llenar Globales.listaNotificaciones; regresa 0 cuando hay al menos una.
        /// </summary>
        public int ObtenerNotificaciones()
        {
            Globales.listaNotificaciones.Clear();
            oQueryNotificaciones.Limpiar();
            if (oQueryNotificaciones.EjecutarSelectNotificaciones("select tipo,descripcion,usuario,date_format(fechaHora,'%d/%m/%Y %H:%i') fechaHora,sucursal from notificaciones order by idNotificacion desc;") != 0
                || oQueryNotificaciones.Registros <= 0)
                return 1;
            foreach (DataRow fila in oQueryNotificaciones.Resultado.Rows)
            {
                Notificaciones item = new Notificaciones();
                item.tipo = fila["tipo"].ToString();
                item.descripcion = fila["descripcion"].ToString();
                item.usuario = fila["usuario"].ToString();
                item.fechaHora = fila["fechaHora"].ToString();
                item.sucursal = fila["sucursal"].ToString();
                Globales.listaNotificaciones.Add(item);
            }
            return 0;
        }
    }
}
