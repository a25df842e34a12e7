/*
 * Loads, searches, saves and deletes user accounts through the operacionesUsuarios stored
 * procedure, passing the object's fields in an eight-slot array indexed by Constantes. Most calls
 * use Globales.oQuery with the branch taken from the upper-cased "sucursal" setting, while
 * ObtenerUsuariosEnvio uses Globales.oQueryInternetInformacionEnvios and the idSucursal field. The
 * int methods return 0 when the call succeeds with rows and 1 otherwise. Save and delete also
 * check a status code in the first row and show a message box when it is not "0". GuardarUsuarios
 * can mirror a new user into a second database through Globales.oQueryInternet when the matching
 * global parameter is active.
 */
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Usuario
    {
        //Propiedades públicas
        public int idUsuario;
        public string usuario;
        public string password;
        public int estatus;
        public int intentos;
        public int idEmpleado;
        public int idRol;
        public string fechaRegistro;
        public int idSucursal;

        /// <summary>
        /// Operation 6 goes through the internet query object and filters by the idSucursal field
        /// rather than the configured branch; the rows stay in
        /// Globales.oQueryInternetInformacionEnvios.Resultado.
        /// </summary>
        public int ObtenerUsuariosEnvio()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "6";
            Parametros[Constantes.CriterioBusqueda] = idUsuario.ToString();
            Parametros[Constantes.Criterio] = usuario;
            Parametros[Constantes.Parametros] = password;
            Parametros[Constantes.Parametros2] = estatus.ToString();
            Parametros[Constantes.Parametros3] = idEmpleado.ToString();
            Parametros[Constantes.Parametros4] = idRol.ToString();
            Parametros[Constantes.Parametros5] = idSucursal.ToString();
            Globales.oQueryInternetInformacionEnvios.Limpiar();
           
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("operacionesUsuarios", Parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                return 0; //Datos Cargados
            }
            else
                return 1; //No se encontraron datos
           
        }

        /// <summary>
        /// Operation 5 lists the users of the configured branch; the caller reads them from
        /// Globales.oQuery.Resultado.
        /// </summary>
        public int ObtenerUsuarios()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "5";
            Parametros[Constantes.CriterioBusqueda] = idUsuario.ToString();
            Parametros[Constantes.Criterio] = usuario;
            Parametros[Constantes.Parametros] = password;
            Parametros[Constantes.Parametros2] = estatus.ToString();
            Parametros[Constantes.Parametros3] = idEmpleado.ToString();
            Parametros[Constantes.Parametros4] = idRol.ToString();
            Parametros[Constantes.Parametros5] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0; //Datos Cargados
            }
            else
                return 1; //No se encontraron datos
        }

        /// <summary>
        /// Operation 1 looks up a user and copies it into the fields. When several rows match, each
        /// overwrites the previous one, so the last row wins; estatus is not refreshed from the
        /// result.
        /// </summary>
        public int buscarUsuario()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "1";
            Parametros[Constantes.CriterioBusqueda] = idUsuario.ToString();
            Parametros[Constantes.Criterio] = usuario;
            Parametros[Constantes.Parametros] = password;
            Parametros[Constantes.Parametros2] = estatus.ToString();
            Parametros[Constantes.Parametros3] = idEmpleado.ToString();
            Parametros[Constantes.Parametros4] = idRol.ToString();
            Parametros[Constantes.Parametros5] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();

            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    // int.Parse throws on a non-numeric column value, and nothing in this method
                    // catches it.
                    idUsuario = int.Parse(dr["idUsuario"].ToString());
                    usuario = dr["usuario"].ToString();
                    password = dr["password"].ToString();
                    idEmpleado = int.Parse(dr["idEmpleado"].ToString());
                    idRol = int.Parse(dr["idRol"].ToString());
                }
                return 0; //Datos Cargados
            }
            else
                return 1; //No se encontraron datos
        }

        /// <summary>
        /// Null becomes an empty string; other text is escaped with MySqlHelper.EscapeString for
        /// use inside the quoted values of the insert below.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        public void GuardarUsuariosInternet(string[] Parametros,string idUsuario)
        {
            string Consulta = "";

            // Only a new user (operation "0") is inserted. The row gets estatus 1, intentos 0,
            // estatusUsuario 1 and today's local date formatted as yyyy-MM-dd, with the branch
            // taken from array element 7 and the id from the idUsuario argument.
            if (Parametros[Constantes.Operacion] == "0")
            {
                Consulta = string.Format("insert into usuarios(usuario,password,estatus,intentos,idEmpleado,idRol,fechaRegistro,idSucursal,idUsuario,estatusUsuario)" +
                                        "values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}');", Escapar(usuario), Escapar(password), 1, 0, idEmpleado, idRol, DateTime.Now.ToString("yyyy-MM-dd"), Escapar(Parametros[7]), Escapar(idUsuario), 1);
                Globales.oQueryInternet.EjecutarSelect(Consulta);
                    
            }
        }
        public int GuardarUsuarios()
        {
            string[] Parametros = new string[8];
            // New records use operation "0", and edits use operation "2" for the user in
            // idUsuario.
            Parametros[Constantes.Operacion] = Globales.Accion == Globales.Nuevo ? "0" : "2";
            Parametros[Constantes.CriterioBusqueda] = idUsuario.ToString();
            Parametros[Constantes.Criterio] = usuario;
            Parametros[Constantes.Parametros] = password;
            Parametros[Constantes.Parametros2] = estatus.ToString();
            Parametros[Constantes.Parametros3] = idEmpleado.ToString();
            Parametros[Constantes.Parametros4] = idRol.ToString();
            Parametros[Constantes.Parametros5] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();

            // A failed call or an empty result returns 1 without any message, unlike the
            // status-code failures handled in the switch.
            if (Globales.oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {                
                // Column 1 of the same row carries the user id that is passed to
                // GuardarUsuariosInternet when a new user is mirrored under
                // AFECTAR_INTERNET_USUARIOS.
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    case "0":   //Registro Guardado
                        //Aqui se guardaran los usuarios de internet
                        if (Parametros[Constantes.Operacion] == "0" && Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_USUARIOS))
                            GuardarUsuariosInternet(Parametros, Globales.oQuery.Resultado.Rows[0][1].ToString());
                        return 0; //Registro Guardado

                    case "1":   //Registro Duplicado
                        // The same status code gets a different message when editing, but both
                        // paths return 1.
                        if (Globales.Accion == Globales.Nuevo)
                        {
                            MessageBox.Show("El nombre de usuario especificado ya existe", "Usuarios");
                            return 1; //Registro Duplicado
                        }
                        else
                        {
                            MessageBox.Show("No se pudo actualizar la información", "Usuarios");
                            return 1; //Registro no Modificado
                           
                        }

                    default:    //Registro no Modificado
                        MessageBox.Show("No se pudo actualizar la información", "Usuarios");
                        return 1; //Registro no Modificado


                }
            }
            else
                return 1; //No se encontraron datos
        }

        /// <summary>
        /// Operation 3 deletes the user in idUsuario. Only status "0" in the first row counts as
        /// deleted; any other value shows a message and returns 1.
        /// </summary>
        public int EliminarUsuarios()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "3";
            Parametros[Constantes.CriterioBusqueda] = idUsuario.ToString();
            Parametros[Constantes.Criterio] = usuario;
            Parametros[Constantes.Parametros] = password;
            Parametros[Constantes.Parametros2] = estatus.ToString();
            Parametros[Constantes.Parametros3] = idEmpleado.ToString();
            Parametros[Constantes.Parametros4] = idRol.ToString();
            Parametros[Constantes.Parametros5] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("operacionesUsuarios", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
                {
                    MessageBox.Show("No se pudo guardar los cambios", "Usuarios");
                    return 1;
                }
                else
                return 0; //Registro eliminado

            }
            else
                return 1; //No se encontraron datos
        }

    }
}
