/*
 * Builds MySQL connection objects from the "conexion1" and "conexion2" app settings. A blank
 * setting gives null instead of a connection.
 */
using System;
using MySql.Data.MySqlClient;
using System.Configuration;


namespace SelbeFen.Clases
{
   public class Configuracion
    {
        
      
        /// <summary>
        /// Each read of this property creates a new, unopened connection, so the caller owns it and
        /// must open and dispose it.
        /// </summary>
        public static MySqlConnection conexion {
            
            get { return crearConexion(); }
        }


        private static MySqlConnection crearConexion() {
            string appSetting = ConfigurationManager.AppSettings["conexion1"].ToString();
            // Whitespace-only values count as blank, so the property returns null and callers must
            // check for it.
            if (appSetting.Trim().Length == 0) return null;
            return new MySqlConnection(appSetting);
        }
        public static MySqlConnection conexionInternet
        {

            get { return crearConexionInternet(); }
        }


        private static MySqlConnection crearConexionInternet()
        {
            string appSetting = ConfigurationManager.AppSettings["conexion2"].ToString();
            if (appSetting.Trim().Length == 0) return null;
            return new MySqlConnection(appSetting);
        }
      
    }
}
