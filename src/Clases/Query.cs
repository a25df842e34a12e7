/*
 * Runs MySQL stored procedures and raw statements over the shared Configuracion.conexion, putting
 * rows into the public Resultado table and their count into Registros. EjecutarAccion first reads
 * the procedure's parameter types from information_schema and fills blank numeric and date slots
 * with defaults. It then binds every array entry as @p0, @p1 and so on in a Call statement built
 * by formaStored. Because Fill appends, callers run Limpiar before each query. Errors are shown in
 * a message box and returned as code 1, and a finally block closes the connection.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
namespace SelbeFen.Clases
{
public class Query
    {

        /// <summary>
        /// Both query methods add rows here; neither replaces what is already present.
        /// </summary>
        public DataTable Resultado = new DataTable();
        public int Registros;

        public void Limpiar()
        {
            // -1 means no query has run yet, so a Registros > 0 check fails until one succeeds.
            Registros = -1;
            Resultado.Rows.Clear();
            Resultado.Columns.Clear();
        }

        /// <summary>
        /// Defaults are written into the caller's array, indexed by the procedure's parameter
        /// count, so the array needs at least that many entries. If the type lookup fails it
        /// returns no types, and blanks are left as they are.
        /// </summary>
        public int EjecutarAccion(string nombreStored, string[] Parametros)
        {
            MySqlCommand cmd = new MySqlCommand();
            MySqlDataAdapter da = new MySqlDataAdapter();
            string[] campos = ObtenerParametrosProcedure(nombreStored);
            int x = 0;
            foreach (string str in campos)
            {
                // Example: an int parameter given "" or null becomes "-7", and a blank date
                // becomes today in yyyy-MM-dd. Other types keep their blanks, which are bound as
                // empty strings below.
                if ((str.Equals("int") || str.Equals("double")||str.Equals("smallint")) && (Parametros[x] == null || Parametros[x].Trim().Length == 0))
                    Parametros[x] = "-7";
                else if ((str.Equals("date") || str.Equals("datetime")) && (Parametros[x] == null || Parametros[x].Trim().Length == 0))
                {
                    Parametros[x] = DateTime.Now.ToString("yyyy-MM-dd");
                }
                x++;
            }

            string comando = formaStored(nombreStored, Parametros);
            try
            {
                cmd.CommandText = comando;
                // Every entry is bound as a parameter value, with nulls as empty strings, so field
                // contents never become part of the command text.
                for (int i = 0; i < Parametros.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, Parametros[i] ?? "");
                cmd.Connection = Configuracion.conexion ;
                cmd.CommandTimeout = Modulos.Globales.TimeOut;
                cmd.Connection.Open();
                da.SelectCommand = cmd;
                da.Fill(Resultado);
                Registros = Resultado.Rows.Count;
                return 0;
            }
            catch (Exception ex)
            {
                // For "Call accionesProveedores(@p0,...)", the split and Substring(5) leave
                // "accionesProveedores".
                MessageBox.Show("Error: " + ex.Message + "\nProcedure: " + comando.Split('(').First().Substring(5) + "\nNo se pudo realizar la Operación.\nFavor de verificar la información proporcionada", "Información");
                return 1;
            }
            finally
            {
                cmd.Connection.Close();
            }
        }

        public string[] ObtenerParametrosProcedure(string nombreProcedimiento)
        {            
            MySqlCommand cmd = new MySqlCommand();
            MySqlDataAdapter da = new MySqlDataAdapter();
            DataTable dt = new DataTable ();
            try
            {
                // The schema name is fixed, so procedures are looked up only in ferreteria3, in
                // declaration order.
                cmd.CommandText = "SELECT ORDINAL_POSITION, DATA_TYPE FROM information_schema.parameters WHERE SPECIFIC_NAME = @nombre " +
                    "and SPECIFIC_SCHEMA='ferreteria3' ORDER BY ORDINAL_POSITION";
                cmd.Parameters.AddWithValue("@nombre", nombreProcedimiento);
                cmd.Connection = Configuracion.conexion;
                cmd.Connection.Open();
                cmd.CommandTimeout = Modulos.Globales.TimeOut;
                da.SelectCommand = cmd;
                da.Fill(dt);
               
                string[] listaParametros = new string[dt.Rows.Count];
                int x = 0;
                foreach (DataRow row in dt.Rows)
                {
                    listaParametros[x] = row["DATA_TYPE"].ToString();
                    x++;
                }
                return listaParametros;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\nError al obtener los parametros del procedimiento " + nombreProcedimiento, Modulos.Globales.mensaje("00001"));
                return new string[0];
            }
            finally
            {
                cmd.Connection.Close();
            }
        }


        /// <summary>
        /// Runs the text as given, with no parameters; it may hold several semicolon-separated
        /// statements.
        /// </summary>
        public int EjecutarSelect(string consulta)
        {
            MySqlCommand cmd = new MySqlCommand();
            MySqlDataAdapter da = new MySqlDataAdapter();
            try
            {
                cmd.CommandText = consulta.Trim();
                cmd.Connection = Configuracion.conexion;
                cmd.Connection.Open();
                cmd.CommandTimeout = Modulos.Globales.TimeOut;
                da.SelectCommand = cmd;
                da.Fill(Resultado);
                Registros = Resultado.Rows.Count;
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Modulos.Globales.mensaje("00001"));
                return 1;
            }
            finally
            {
                cmd.Connection.Close();
            }

        }


        private string formaStored(string stored, string[] parametros)
        {
            string command = "Call " + stored + "(";
            for (int i = 0; i < parametros.Length; i++)
            {

                if (i == parametros.Length - 1)
                    command += "@p" + i + ")";
                else
                    command += "@p" + i + ",";


            }
            return command;
        }
    }
}
