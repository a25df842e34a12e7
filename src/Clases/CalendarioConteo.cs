/*
 * Sends calendar-count requests to the stored procedure "operacionesCalendarioConteo" through the
 * shared oQuery object. Each method packs fields into a nine-slot string array, with opcion in
 * slot 0 and the upper-cased "sucursal" app setting in slot 7, and clears oQuery before the call.
 * A method returns 0 only when the call reports 0 and at least one row comes back, and 1
 * otherwise. The rows stay in oQuery for the caller to read, so opcion and the other fields must
 * be set before calling.
 */
using System;
using MySql.Data.MySqlClient;
using System.Configuration;
using static SelbeFen.Modulos.Globales;

namespace SelbeFen.Clases
{
  public class CalendarioConteo
    {
      #region Propiedades
      public int opcion;
      public int idCalendarioConteo;
      public string  descripcion;
      public string clave;
      public string fecha;
       public string fechaConteo;
      public int parametro;
      public string fechaRegistro;
      public int idSucursal;
      public int estatus;
      #endregion

      #region Métodos
      public int ObtenerObjetosContabilizar()
      {
          //Llenar el arreglo con los datos para enviar a la BD
          String[] parametros = new String[9];
          // Only slots 0 and 7 are filled here; the other seven stay null in the array.
          parametros[0] = opcion.ToString();
          parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
          //Hacer la consulta
          oQuery.Limpiar();
          if (oQuery.EjecutarAccion("operacionesCalendarioConteo", parametros) == 0 && oQuery.Registros > 0)
              return 0;
          return 1;
      }
      public int BuscarCalendario()
      {
          //Llenar el arreglo con los datos para enviar a la BD
          String[] parametros = new String[9];
          parametros[0] = opcion.ToString();
          // The search adds the key in slot 3; every other slot except 0 and 7 stays null.
          parametros[3] = clave;
          parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
          //Hacer la consulta
          oQuery.Limpiar();
          if (oQuery.EjecutarAccion("operacionesCalendarioConteo", parametros) == 0 && oQuery.Registros > 0)
              return 0;
          return 1;
      }
      public int GuardarCalendario()
      {
          String[] parametros = new String[9];
          // Slots 6 and 8 stay null, and fechaConteo, fechaRegistro, idSucursal and estatus are
          // not sent.
          parametros[0] = opcion.ToString();
          parametros[1] = idCalendarioConteo.ToString();
          parametros[2] = descripcion;
          parametros[3] = clave;
          parametros[4] = fecha;
          parametros[5] = parametro.ToString();
          parametros[7] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
          //Hacer la consulta
          oQuery.Limpiar();
          if (oQuery.EjecutarAccion("operacionesCalendarioConteo", parametros) == 0 && oQuery.Registros > 0)
              return 0;
          return 1;
      }
      #endregion


    }
}
