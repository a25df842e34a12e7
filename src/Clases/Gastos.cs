/*
 * Keeps the expense catalog through the stored procedure accionesGastos, always with four
 * arguments: an option, the expense id, the description and the sucursal app setting. Option 0
 * searches, option 3 loads one expense into the fields, options 1 and 2 save a new or edited one,
 * and option 5 deletes. All calls run on Globales.oQuery, and any exception from the call is
 * reported as 1. After a successful new save, the expense can also be copied to the remote
 * database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Gastos
    {
        // + TABLA DE CatalogoGastos
        public int idGasto;
        public string descripcion;
        //- TABLA DE CatalogoGastos

        public DataTable tablaGastos;

        public int buscarGastos()
        {
            // Search results stay in Globales.oQuery.Resultado for the caller; this method only
            // says whether any rows came back.
            string[] parametros ={ "0", this.idGasto.ToString(),this.descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesGastos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }

        public int obtenerGasto()
        {
            string[] parametros ={ "3", this.idGasto.ToString(),"", ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesGastos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // idGasto is parsed before descripcion is set, so a value that fails to parse
                    // leaves both fields unchanged and returns 1.
                    this.idGasto = Int32.Parse(Globales.oQuery.Resultado.Rows[0]["idGasto"].ToString());
                    this.descripcion = Globales.oQuery.Resultado.Rows[0]["Gasto"].ToString();
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }

        /// <summary>
        /// Mirrors a new expense into the remote catalogogastos table, but only for option 1, with the
        /// id the local save returned and Parametros[3], the configured branch. estatus and
        /// estatusgasto are always written as 1.
        /// </summary>
        public void GuardarGastosInternet(string[] Parametros, string idGasto)
        {
            string insert = "";
            if (Parametros[0] == "1")
            {
                // The description and branch are escaped with MySqlHelper.EscapeString and a null
                // becomes an empty string. Every value is written as a quoted literal.
                insert = string.Format("insert into catalogogastos (descripcion,estatus,idGasto,idSucursal,estatusgasto)values ('{0}','{1}','{2}','{3}','{4}');", MySqlHelper.EscapeString(descripcion ?? ""), 1, idGasto, MySqlHelper.EscapeString(Parametros[3] ?? ""), 1);
                Globales.oQueryInternet.EjecutarSelect(insert);
            }
        }

        public int GuardarGastos()
        {
            // Option 1 is chosen when Globales.Accion equals Globales.Nuevo, otherwise option 2
            // updates the existing expense.
            string[] parametros = { Globales.Accion == Globales.Nuevo ? "1" : "2", this.idGasto.ToString(),this.descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesGastos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // A first cell of "0" means success. Any other value shows a message and
                    // returns 1.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Gastos");
                        return 1;
                    }
                    else
                    {
                        // The second column of the answer holds the new expense id. It is passed
                        // on only for new expenses when AFECTAR_INTERNET_GASTOS is on.
                        if (parametros[0] == "1" && Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_GASTOS)) GuardarGastosInternet(parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
                        return 0;
                    }
                }
            }
            catch { return 1; }
            return 1;
        }

        public int EliminarGastos()
        {
            string[] parametros ={ "5", this.idGasto.ToString(),this.descripcion, ConfigurationManager.AppSettings["sucursal"].ToString() };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesGastos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // Deletion uses the same rule: only a first cell of "0" returns 0.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                    {
                        MessageBox.Show("No se pudo guardar los cambios", "Gastos");
                        return 1;
                    }
                    else
                        return 0;
                }
            }
            catch { return 1; }
            return 1;
        }
    }
}
