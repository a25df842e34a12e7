/*
 * Reads and writes branch records, and the company data of the configured branch, by sending field
 * values to stored procedures through shared Globales query objects. The branch methods copy the
 * object's fields into an eight-slot array indexed by Constantes, clear the query object, run
 * operacionesSucursales with an operation code, and map success with at least one row to 0 and
 * anything else to 1. Caught exceptions also return 1. Rows stay in the query object's Resultado,
 * except in ObtenerSucursal and ObtenerDatosEmpresa, which copy the first row back into the
 * fields. GuardarSucursales can also insert a new branch into a second database through
 * Globales.oQueryInternet when the matching global parameter is active.
 */
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data;

namespace SelbeFen.Clases
{
    public class Sucursal
    {
        //Propiedades públicas
        public int idSucursal;
        public string descripcion;
        public string telefono;
        public string direccion;
        public string propietario;
        public string email;
        public string fax;
        public int estatus;
        /// <summary>
        /// The Empresa fields are used only by DatosEmpresa and its callers. propietario and
        /// telefono are shared with the branch record, and ObtenerDatosEmpresa overwrites them.
        /// </summary>
        public string tituloEmpresa;
        public string subTituloEmpresa;
        public string direccionEmpresa;
        public string municipioEmpresa;
        public string rfcEmpresa;

        /// <summary>
        /// Operation 0 sends every field, so values left from an earlier call still reach the
        /// procedure. It returns 1 both when nothing is found and when an exception is thrown, so
        /// callers cannot tell the two apart.
        /// </summary>
        public int CargarSucursales()
        {
            string[] Parametros = new string [8];
            Parametros[Constantes.Operacion] = "0";
            Parametros[Constantes.CriterioBusqueda] = idSucursal.ToString();
            Parametros[Constantes.Criterio] = descripcion;
            Parametros[Constantes.Parametros] = propietario;
            Parametros[Constantes.Parametros2] = telefono;
            Parametros[Constantes.Parametros3] = fax;
            Parametros[Constantes.Parametros4] = email;
            Parametros[Constantes.Parametros5] = direccion;
            Globales.oQuery.Limpiar();

            try
            {
                if (Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    return 0; //Datos Cargados
                }
                else
                {
                    return 1; //No se encontraron datos
                }
            }
            catch (Exception)
            {
                return 1; //No se encontraron datos
            }            
        }

        /// <summary>
        /// Null becomes an empty string; other values go through MySqlHelper.EscapeString, so
        /// quotes and backslashes cannot end the quoted literals built in
        /// GuardarSucursalesInternet.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        public void GuardarSucursalesInternet(string[] Parametros,string idSucursal)
        {
            string Consulta = "";
            // Runs only when the first array element is "1". The inserted values come from this
            // object's fields, not from the array, and the new branch is stored with estatus 1.
            if (Parametros[0] == "1")
            {
                Consulta = string.Format("insert into sucursal(descripcion,telefono,direccion,propietario,email,fax,estatus)" +
                                            "values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}');", Escapar(descripcion), Escapar(telefono), Escapar(direccion), Escapar(propietario), Escapar(email), Escapar(fax), 1);
                Globales.oQueryInternet.EjecutarSelect(Consulta);
                    
            }
        }
        public int GuardarSucursales()
        {
            string[] Parametros = new string[8];
            // Globales.Accion chooses the operation: "1" inserts a new branch and "3" updates the
            // branch in idSucursal.
            Parametros[Constantes.Operacion] = Globales.Accion == Globales.Nuevo ? "1" : "3";
            Parametros[Constantes.CriterioBusqueda] = idSucursal.ToString();
            Parametros[Constantes.Criterio] = descripcion;
            Parametros[Constantes.Parametros] = propietario;
            Parametros[Constantes.Parametros2] = telefono;
            Parametros[Constantes.Parametros3] = fax;
            Parametros[Constantes.Parametros4] = email;
            Parametros[Constantes.Parametros5] = direccion;
            Globales.oQuery.Limpiar();
            try
            {
                // After the local save succeeds, a new branch is copied to the internet database
                // only when the global parameter AFECTAR_INTERNET_SUCURSALES is active. Column 1
                // of the first result row is passed along as the branch id.
                if (Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    //Aqui se guardaran las sucursales en internet
                    if(Parametros[Constantes.Operacion] == "1")                        
                        if(Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_SUCURSALES))
                            GuardarSucursalesInternet(Parametros,Globales.oQuery.Resultado.Rows[0][1].ToString());                            
                    return 0; //Cambios guardados
                }
                else
                {
                    return 1; //No se pudo guardar la consulta
                }
            }
            catch (Exception)
            {
                return 1; //No se pudo guardar la consulta
            }            
        }
        /// <summary>
        /// Operation 2 fetches one branch and copies the named columns of the first row into the
        /// fields. A missing column or a non-numeric idSucursal throws and is reported as 1,
        /// possibly after some fields have already been overwritten.
        /// </summary>
        public int ObtenerSucursal()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "2";
            Parametros[Constantes.CriterioBusqueda] = idSucursal.ToString();
            Parametros[Constantes.Criterio] = descripcion;
            Parametros[Constantes.Parametros] = propietario;
            Parametros[Constantes.Parametros2] = telefono;
            Parametros[Constantes.Parametros3] = fax;
            Parametros[Constantes.Parametros4] = email;
            Parametros[Constantes.Parametros5] = direccion;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    idSucursal = int.Parse(Globales.oQuery.Resultado.Rows[0]["idSucursal"].ToString());
                    descripcion = Globales.oQuery.Resultado.Rows[0]["descripcion"].ToString();
                    telefono = Globales.oQuery.Resultado.Rows[0]["telefono"].ToString();
                    fax = Globales.oQuery.Resultado.Rows[0]["fax"].ToString();
                    direccion = Globales.oQuery.Resultado.Rows[0]["direccion"].ToString();
                    propietario = Globales.oQuery.Resultado.Rows[0]["propietario"].ToString();
                    email = Globales.oQuery.Resultado.Rows[0]["email"].ToString();
                    return 0; //Operacion realizada con exito
                }
                else
                {
                    return 1; //No se encontraron datos
                }
            }
            catch (Exception)
            {
                return 1; //No se encontraron datos
            }
        }

        /// <summary>
        /// Operation 4 deletes the branch in idSucursal; success only requires the procedure to
        /// return at least one row, and no status value in that row is checked.
        /// </summary>
        public int EliminarSucursal()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "4";
            Parametros[Constantes.CriterioBusqueda] = idSucursal.ToString();
            Parametros[Constantes.Criterio] = descripcion;
            Parametros[Constantes.Parametros] = propietario;
            Parametros[Constantes.Parametros2] = telefono;
            Parametros[Constantes.Parametros3] = fax;
            Parametros[Constantes.Parametros4] = email;
            Parametros[Constantes.Parametros5] = direccion;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("operacionesSucursales", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    return 0; //Registro Eliminado
                }
                else
                {
                    return 1; //No se pudo Eliminar el Registro
                }
            }
            catch (Exception)
            {
                return 1; //No se pudo Eliminar el Registro
            }
        }
        /// <summary>
        /// Datos de la empresa de la sucursal configurada (los que lee
        /// Globales.cargarMensajesConfiguracion): "0" los consulta, "1" los guarda.
        /// </summary>
        private int DatosEmpresa(string operacion)
        {
            // Positional array for accionesDatosEmpresa: operation, configured branch, the five
            // company fields, then propietario and telefono. It does not use the Constantes
            // indexes.
            string[] Parametros = { operacion, ConfigurationManager.AppSettings["sucursal"].ToString(), tituloEmpresa, subTituloEmpresa,
                direccionEmpresa, municipioEmpresa, rfcEmpresa, propietario, telefono };
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesDatosEmpresa", Parametros) == 0 && Globales.oQuery.Registros > 0)
                    return 0;
            }
            catch (Exception) { }
            // Any failure, including a swallowed exception, falls through to 1.
            return 1;
        }

        public int ObtenerDatosEmpresa()
        {
            // The first row is read only after DatosEmpresa has returned 0, which guarantees at
            // least one row exists. The assignments below also overwrite propietario and telefono.
            if (DatosEmpresa("0") != 0) return 1;
            DataRow fila = Globales.oQuery.Resultado.Rows[0];
            tituloEmpresa = fila["tituloEmpresa"].ToString();
            subTituloEmpresa = fila["subTituloEmpresa"].ToString();
            direccionEmpresa = fila["direccionEmpresa"].ToString();
            municipioEmpresa = fila["municipioEmpresa"].ToString();
            rfcEmpresa = fila["rfcEmpresa"].ToString();
            propietario = fila["propietario"].ToString();
            telefono = fila["telefono"].ToString();
            return 0;
        }

        /// <summary>
        /// 0 cuando se guardaron; 1 si falló o se rechazaron (título vacío).
        /// </summary>
        public int GuardarDatosEmpresa()
        {
            // Besides the call succeeding, column 0 of the first row must be "0". Short-circuit
            // evaluation means the row is read only once DatosEmpresa has confirmed that it
            // exists.
            if (DatosEmpresa("1") == 0 && Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                return 0;
            return 1;
        }

        /// <summary>
        /// Same request as CargarSucursales, but sent through
        /// Globales.oQueryInternetInformacionEnvios, so the rows land in that object's Resultado
        /// and Globales.oQuery is left untouched.
        /// </summary>
        public int CargarSucursalesInternet()
        {
            string[] Parametros = new string[8];
            Parametros[Constantes.Operacion] = "0";
            Parametros[Constantes.CriterioBusqueda] = idSucursal.ToString();
            Parametros[Constantes.Criterio] = descripcion;
            Parametros[Constantes.Parametros] = propietario;
            Parametros[Constantes.Parametros2] = telefono;
            Parametros[Constantes.Parametros3] = fax;
            Parametros[Constantes.Parametros4] = email;
            Parametros[Constantes.Parametros5] = direccion;
            Globales.oQueryInternetInformacionEnvios.Limpiar();

            try
            {
                if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("operacionesSucursales", Parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
                {
                    return 0; //Datos Cargados
                }
                else
                {
                    return 1; //No se encontraron datos
                }
            }
            catch (Exception)
            {
                return 1; //No se encontraron datos
            }
        }
    }
}
