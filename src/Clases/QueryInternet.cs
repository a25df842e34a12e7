/*
 * Runs queries against the remote MySQL connection held in Configuracion.conexionInternet, opening
 * it for each call and closing it in a finally block. EjecutarAccion turns a procedure name and
 * string arguments into a CALL statement and fills the shared Resultado table. Because
 * DataAdapter.Fill adds rows to a table that already has data, Limpiar should run before each
 * call. EjecutarSelect throws away its rows and keeps only their count in
 * Globales.cuantosInternet. EjecutarSelectNotificaciones keeps the rows in Resultado. Each method
 * shows an error message and returns 1 when an exception occurs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class QueryInternet
    {
        public DataTable Resultado = new DataTable();
        public int Registros;

        public void Limpiar()
        {
            // -1 marks a table not yet filled. Clearing the columns as well lets the next Fill
            // rebuild the schema for a different result shape.
            this.Registros = -1;
            this.Resultado.Rows.Clear();
            this.Resultado.Columns.Clear();
        }

        public int EjecutarAccion(String nombreStored, String[] Parametros)
        {    
            MySqlCommand mComando = new MySqlCommand();
            MySqlDataAdapter mAdaptador = new MySqlDataAdapter();
            String formaConsulta = this.formaStored(nombreStored, Parametros);
            try
            {
                mComando.CommandText = formaConsulta;
                mComando.Connection = Configuracion.conexionInternet;
                mComando.CommandTimeout = Globales.TimeOut;
                mComando.Connection.Open();
                mAdaptador.SelectCommand = mComando;
                // Registros counts every row in the table, so rows left from a call made without
                // Limpiar are counted too.
                mAdaptador.Fill(this.Resultado);
                this.Registros = this.Resultado.Rows.Count;
                return 0;
            }
            catch (Exception)
            {
                MessageBox.Show("No se pudo realizar la Operación.\nFavor de verificar la información proporcionada", "Información");
                return 1;
            }
            finally
            {
                // Runs on success and on failure, so the connection never stays open after a call.
                mComando.Connection.Close();
            }
        }

        public int EjecutarSelect(String consulta)
        {         
            Globales.cuantosInternet = 0;           
            MySqlCommand mComando = new MySqlCommand();
            MySqlDataAdapter mAdaptador = new MySqlDataAdapter();
            // This table is local to the call, so callers only get the row count; Resultado and
            // Registros stay untouched.
            DataTable tabla = new DataTable();
            try
            {
                mComando.CommandText = consulta.Trim();
                mComando.Connection = Configuracion.conexionInternet;
                mComando.Connection.Open();
                mComando.CommandTimeout = Globales.TimeOut;
                mAdaptador.SelectCommand = mComando;
                mAdaptador.Fill(tabla);
                Globales.cuantosInternet = tabla.Rows.Count;   
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mensaje("00001"));
                return 1;
            }
            finally
            {
                mComando.Connection.Close();
            }
        }

        public int EjecutarSelectNotificaciones(String consulta)
        {
            Globales.cuantosInternet = 0;
            MySqlCommand mComando = new MySqlCommand();
            MySqlDataAdapter mAdaptador = new MySqlDataAdapter();
            try
            {
                mComando.CommandText = consulta.Trim();
                mComando.Connection = Configuracion.conexionInternet;
                mComando.Connection.Open();
                mComando.CommandTimeout = Globales.TimeOut;
                mAdaptador.SelectCommand = mComando;
                // Adds rows to Resultado and sets both Registros and Globales.cuantosInternet to
                // its total row count.
                mAdaptador.Fill(this.Resultado);
                Globales.cuantosInternet = this.Resultado.Rows.Count;
                this.Registros = this.Resultado.Rows.Count;
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Globales.mensaje("00001"));
                return 1;
            }
            finally
            {
                mComando.Connection.Close();
            }
        }

        private String formaStored(String stored, String[] parametros)
        {
            // Each argument is escaped and single-quoted, and a null becomes an empty string. For
            // example, "accionesGastos" with {"0","5",null} yields Call
            // accionesGastos('0','5','').
            String consulta = "Call " + stored + "(";
            for (int i = 0; i < parametros.Length; i++)
            {
                if (i == (parametros.Length - 1))
                    consulta = consulta + "'" + MySqlHelper.EscapeString(parametros[i] ?? "") + "')";
                else
                    consulta = consulta + "'" + MySqlHelper.EscapeString(parametros[i] ?? "") + "',";
            }
            return consulta;
        }
    }
}
