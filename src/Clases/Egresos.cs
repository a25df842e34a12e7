/*
 * Records and queries expenses through the stored procedure "accionesEgresos" with a nine-slot
 * string array. operacion is in slot 0 and the "sucursal" setting is in slot 5, not upper-cased.
 * GuardarEgreso reads the first column of the first row as a status and, when it is "0", stores
 * the second column as the new idEgreso. ConsultaEgresos checks only that rows came back and
 * leaves them in oQuery. Both methods turn any exception into a return of 1.
 */
using System;
using System.Configuration;
using static SelbeFen.Modulos.Globales;

namespace SelbeFen.Clases
{
    public class Egresos
    {
        #region Propiedades
        public int operacion;
        public int idEgreso;
        public int idGasto;
        public int idSucursal;
        public string fecha;
        public double monto;
        public string descripcion;
        public string fechaEgreso;
        public string referencia;
        #endregion

        #region Métodos
        public int GuardarEgreso()
        {
            //Llenar el arreglo con los datos para enviar a la BD
            String[] parametros = new String[9];
            parametros[0] = operacion.ToString();
            parametros[1] = idEgreso.ToString();
            parametros[2] = idGasto.ToString();
            parametros[3] = fecha;
            // double.ToString uses the current culture, so 1234.5 is sent as "1234,5" where the
            // comma is the decimal separator.
            parametros[4] = monto.ToString();
            parametros[5] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[6] = descripcion;
            parametros[7] = fechaEgreso;
            parametros[8] = referencia;
            //Hacer la consulta
            oQuery.Limpiar();
            // The try also covers exceptions thrown by EjecutarAccion itself.
            try
            {
                if (oQuery.EjecutarAccion("accionesEgresos", parametros) == 0 &&  oQuery.Registros > 0)
                {
                    // Any status other than "0" returns 1 and leaves idEgreso unchanged.
                    if (oQuery.Resultado.Rows[0][0].ToString() != "0")
                        return 1;
                    // If the second column fails to parse, the catch returns 1 and idEgreso keeps
                    // its previous value.
                    idEgreso = Int32.Parse(oQuery.Resultado.Rows[0][1].ToString());
                    return 0;
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        public int ConsultaEgresos()
        {
            //Llenar el arreglo con los datos para enviar a la BD
            String[] parametros = new String[9];
            parametros[0] = operacion.ToString();
            parametros[1] = idEgreso.ToString();
            parametros[2] = idGasto.ToString();
            parametros[3] = fecha;
            parametros[4] = monto.ToString();
            parametros[5] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[6] = descripcion;
            parametros[7] = fechaEgreso;
            parametros[8] = referencia;
            //Hacer la consulta
            oQuery.Limpiar();
            try
            {
                // Success means only that rows came back; the rows themselves are read from oQuery
                // by the caller.
                if (oQuery.EjecutarAccion("accionesEgresos", parametros) == 0 && oQuery.Registros > 0)
                    return 0;
            }
            catch
            {
                return 1;
            }
            return 1;
        }
        #endregion
    }
}
