/*
 * Works with the product-line catalogue through the action "accionesLineas", sending four
 * positional strings: an operation code, idLinea, descripcion and the configured sucursal. Every
 * call uses the shared Globales.oQuery and clears it first. Each method fixes its own code, and
 * saving picks "1" or "2" from Globales.Accion. After a successful "1" save, the line may also be
 * inserted through Globales.oQueryInternet when the AFECTAR_INTERNET_LINEAS parameter is on. The
 * int methods return 0 for success and 1 otherwise.
 */
using System.Configuration;
using SelbeFen.Modulos;
using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Lineas
    {
        public int idLinea;
        public string descripcion;
        public DataTable tablaLineas;

        /// <summary>
        /// Busca las líneas de productos
        /// </summary>
        public int buscarLineas()
        {
            // Code "0" sends the current idLinea and descripcion. The rows found are not copied
            // here, so the caller reads them from Globales.oQuery.Resultado.
            string[] Parametros = new string[4] { "0", idLinea.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString()};
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesLineas", Parametros) == 0 && Globales.oQuery.Registros > 0)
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
        /// Obtiene la linea del producto
        /// </summary>
        public int obtenerLinea()
        {
            // Code "3" sends an empty description, so idLinea has to be set before the call.
            string[] Parametros = new string[4] { "3", idLinea.ToString(), "", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesLineas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    idLinea = int.Parse(Globales.oQuery.Resultado.Rows[0]["idLinea"].ToString());
                    // The description comes back in a column named "Linea".
                    descripcion = Globales.oQuery.Resultado.Rows[0]["Linea"].ToString();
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
        /// Guarda la linea del producto
        /// </summary>
        public int GuardarLineas()
        {
            // When Globales.Accion equals Globales.Nuevo this sends "1"; any other value sends
            // "2".
            string[] Parametros = new string[4] { Globales.Accion == Globales.Nuevo ? "1" : "2", idLinea.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesLineas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // A status of "0" in column 0 is success; any other value shows a message and
                    // returns 1.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Lineas");
                        return 1;
                    }
                    // The extra insert runs only for code "1" and only when the parameter is
                    // enabled, so updates go to the main action alone. Column 1 of the result is
                    // passed on as the id.
                    if (Parametros[0] == "1" && Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_LINEAS))
                        GuardarLineasInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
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
        /// The idLinea parameter hides the field, so the id comes from the caller while descripcion
        /// comes from the field. Values are escaped with MySqlHelper.EscapeString, nulls become
        /// empty strings, estatus and estatusLinea are 1, and idSucursal is Parametros[3].
        /// </summary>
        public void GuardarLineasInternet(string[] Parametros, string idLinea)
        {
            string insert = "";
            if (Parametros[0] == "1")
            {
                insert = string.Format("insert into lineas (idLinea,descripcion,estatus,idSucursal,estatusLinea)values ('{0}','{1}','{2}','{3}','{4}');",
                    MySqlHelper.EscapeString(idLinea ?? ""), MySqlHelper.EscapeString(descripcion ?? ""), 1, MySqlHelper.EscapeString(Parametros[3] ?? ""), 1);
                // The statement is run with EjecutarSelect and its result is not checked.
                Globales.oQueryInternet.EjecutarSelect(insert);
            }
        }

        /// <summary>
        /// Elimina la linea del producto
        /// </summary>
        public int EliminarLineas()
        {
            string[] Parametros = new string[4] { "5", idLinea.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesLineas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // A status other than "0" gets the same message as GuardarLineas and returns
                    // 1.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Lineas");
                        return 1;
                    }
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
