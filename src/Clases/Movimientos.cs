/*
 * Sends stock-movement data as 12 positional strings to the action "accionesMovimientos" through
 * the shared Globales.oQuery. The methods differ only in the fixed operation code in slot 0. Rows
 * from a listing or lookup are not copied into this object; on success the caller reads them from
 * Globales.oQuery.Resultado. Each method returns 0 for success and 1 otherwise.
 */
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    class Movimientos
    {
        public int opcion, idMovimiento, idProducto, idSucursal, tipo, origen, usuario, idCatalogoMovimiento;
        public double cantidad;
        public string descripcion, fecha, fechaFin;

        /// <summary>
        /// Inserta un nuevo Movimiento de tipo **ENTRADA ** O ** SALIDA **.
        /// No indica que hubo un movimiento de TRANSFERENCIA
        /// </summary>
        /// <returns>0=Correcto, 1=Fallo</returns>
        public int InsertarMovimiento()
        {
            // descripcion.ToString() throws when descripcion is null, and the array is built
            // before the try, so that exception reaches the caller instead of returning 1.
            string[] Parametros = new string[12] { "0", idMovimiento.ToString(), idProducto.ToString(), cantidad.ToString(), 
                descripcion.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(), tipo.ToString(), 
                fecha, origen.ToString(), Globales.Usuario.ToString(), fechaFin, idCatalogoMovimiento.ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // Any status other than "0" returns 1 without showing a message.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                        return 1;
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        public int TodosLosMovimientos()
        {
            // Operation "1" lists the movements from `fecha` to `fechaFin`. The rows are left in
            // Globales.oQuery.Resultado.
            string[] Parametros = new string[12] { "1", idMovimiento.ToString(), idProducto.ToString(), cantidad.ToString(), 
                descripcion.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(), tipo.ToString(), 
                fecha, origen.ToString(), Globales.Usuario.ToString(), fechaFin, idCatalogoMovimiento.ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                // A range with no movements returns 1, the same as an error.
                if (Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Sends code "2" with the same fields and reports only whether rows came back.
        /// </summary>
        public int InformacionMovimiento()
        {
            string[] Parametros = new string[12] { "2", idMovimiento.ToString(), idProducto.ToString(), cantidad.ToString(), 
                descripcion.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(), tipo.ToString(), 
                fecha, origen.ToString(), Globales.Usuario.ToString(), fechaFin, idCatalogoMovimiento.ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesMovimientos", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }
    }
}
