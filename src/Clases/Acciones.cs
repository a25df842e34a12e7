using System.Configuration;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Cambios que otras sucursales dejaron en la cola central (accionesejecutar) y el resultado de
    /// aplicarlos en esta sucursal (frmCambiosSucursales, frmCambiosRealizados).
    /// </summary>
    public class Acciones
    {
        public int secuencia;
        public string objetoModificado;
        public string movimiento;
        public string estatus;
        public string mensaje;

        /// <summary>
        /// Grupo 0 productos, 1 proveedores, 2 colonias, 3 clientes. Deja en Globales.oQueryInternet las
        /// acciones de otras sucursales que esta aún no registra (idAccion, tipoAccion, accion);
        /// regresa 0 cuando hay al menos una.
        /// </summary>
        public int ObtenerAcciones(int grupo)
        {
            string[] parametros = { grupo.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQueryInternet.Limpiar();
            if (Globales.oQueryInternet.EjecutarAccion("accionesPendientes", parametros) == 0 && Globales.oQueryInternet.Registros > 0)
                return 0;
            return 1;
        }

        /// <summary>
        /// Siguiente id libre de la tabla local que nombra el foliador ("Foliador para Productos",
        /// "…Proveedores", "…Colonias", "…Clientes"); "" si no se obtuvo.
        /// </summary>
        public string ObtenerFolio(string foliador)
        {
            string[] parametros = { foliador };
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("obtenerFolio", parametros) == 0 && Globales.oQuery.Registros > 0)
                return Globales.oQuery.Resultado.Rows[0][0].ToString();
            return "";
        }
    }
}
