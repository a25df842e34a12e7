/*
 * Works with product brands through the action "accionesMarcas", using the same four-slot layout
 * as the line catalogue: operation code, idMarca, descripcion and the configured sucursal. Every
 * call goes through the shared Globales.oQuery, which is cleared first. Two things differ here. A
 * search keeps its result in tablaMarcas, and saving or removing fails only when the status is
 * exactly "1". After a "1" save, the brand may also be inserted through Globales.oQueryInternet
 * when AFECTAR_INTERNET_MARCAS is on. Methods return 0 or 1.
 */
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Marcas
    {
        public int idMarca;
        public string descripcion;
        /// <summary>
        /// Holds a reference to the DataTable that was in Globales.oQuery.Resultado after the last
        /// successful search, not a copy of it. When a search finds no rows or fails, the field
        /// keeps its earlier value.
        /// </summary>
        public DataTable tablaMarcas;

        /// <summary>
        /// Busca las marcas alojadas en la BD para mostrarlas en la pantalla
        /// </summary>
        public int buscarMarcas()
        {
            string[] Parametros = new string[4] { "0", idMarca.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    tablaMarcas = Globales.oQuery.Resultado;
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
        /// Obiene la marca del producto
        /// </summary>
        public int obtenerMarca()
        {
            // Code "3" also sends descripcion, along with idMarca.
            string[] Parametros = new string[4] { "3", idMarca.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    idMarca = int.Parse(Globales.oQuery.Resultado.Rows[0]["idMarca"].ToString());
                    // The brand name comes back in a column named "Marca".
                    descripcion = Globales.oQuery.Resultado.Rows[0]["Marca"].ToString();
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
        /// Guarda la marca del producto
        /// </summary>
        public int GuardarMarca()
        {
            // "1" is sent when Globales.Accion equals Globales.Nuevo, and "2" for any other value.
            string[] Parametros = new string[4] { Globales.Accion == Globales.Nuevo ? "1" : "2", idMarca.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // Only "1" counts as failure, so a status of "0" or "2" is accepted and
                    // reaches return 0.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Marcas");
                        return 1;
                    }
                    // The extra insert runs only for new brands when the parameter is enabled. An
                    // exception from it is caught below and turns the result into 1.
                    if (Parametros[0] == "1" && Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_MARCAS))
                        GuardarMarcaInternet(Parametros, Globales.oQuery.Resultado.Rows[0][0].ToString());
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
        /// The idMarca parameter hides the field, and descripcion is read from the field. Values
        /// are escaped with MySqlHelper.EscapeString, nulls become empty strings, both status
        /// columns are 1, and idSucursal is Parametros[3].
        /// </summary>
        public void GuardarMarcaInternet(string[] Parametros, string idMarca)
        {
            string insert = "";
            if (Parametros[0] == "1")
            {
                insert = string.Format("insert into marcas (idMarca,descripcion,estatus,idSucursal,estatusMarca)values ('{0}','{1}','{2}','{3}','{4}');",
                    MySqlHelper.EscapeString(idMarca ?? ""), MySqlHelper.EscapeString(descripcion ?? ""), 1, MySqlHelper.EscapeString(Parametros[3] ?? ""), 1);
                // The statement runs through EjecutarSelect and its result is ignored.
                Globales.oQueryInternet.EjecutarSelect(insert);
            }
        }

        /// <summary>
        /// Elimina la marca del producto
        /// </summary>
        public int EliminarMarca()
        {
            string[] Parametros = new string[4] { "5", idMarca.ToString(), descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesMarcas", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // As in GuardarMarca, only a status of exactly "1" is treated as failure.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Marcas");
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
