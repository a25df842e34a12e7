/*
 * Keeps one supplier's fields and moves them to and from the database through the
 * accionesProveedores stored procedure, which runs on the shared Modulos.Globales.oQuery. Every
 * operation fills the same fourteen-slot array: slot 0 picks the operation, slot 10 holds the
 * branch from the sucursal app setting, and the other slots come from the public fields. Each
 * method clears oQuery, runs the procedure, and returns 0 on success or 1 otherwise. Any rows it
 * returns stay in oQuery.Resultado unless the method copies or reads them. When a global parameter
 * is on, saving also copies the change to a second database through oQueryInternet.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    public class Proveedor
    {
        /// <summary>
        /// Holds the rows from the last successful buscarProveedores; no other method here writes
        /// it.
        /// </summary>
        public DataTable tablaProveedores;
        public int idProveedor;
        public string descripcion;
        public string telefono;
        public string direccion;
        /// <summary>
        /// Filled only by ObtenerProveedor; the fourteen-slot array has no slot for it, so it is
        /// never sent.
        /// </summary>
        public int estatus;
        public string telefono2;
        public string nemonico;
        public string Observaciones;
        public string contacto;
        public string fax;
        public int condicion;
        public string email;
        public string rfc;

        /// <summary>
        /// Runs operation 0 with the current fields as filter values. Returns 1 when the procedure
        /// fails, throws or finds no rows, and in that case tablaProveedores keeps what it held
        /// before.
        /// </summary>
        public int buscarProveedores()
        {
            string[] parametros = new string[14];
            parametros[0] = "0";
            parametros[1] = idProveedor.ToString();
            parametros[2] = descripcion;
            parametros[3] = telefono;
            parametros[4] = telefono2;
            parametros[5] = fax;
            parametros[6] = direccion;
            parametros[7] = nemonico;
            parametros[8] = Observaciones;
            parametros[9] = contacto;
            // ToString on a missing sucursal key throws NullReferenceException, and because this
            // runs before the try, the exception reaches the caller; the same holds in every
            // method here.
            parametros[10] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[11] = condicion.ToString();
            parametros[12] = email;
            parametros[13] = rfc;

            // Needed because the query appends to Resultado; without it, rows from the previous
            // call would be counted and returned too.
            Modulos.Globales.oQuery.Limpiar();
            try
            {

                if (Modulos.Globales.oQuery.EjecutarAccion("accionesProveedores", parametros) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    // A copy, so the next Limpiar on oQuery does not empty it too.
                    this.tablaProveedores = Modulos.Globales.oQuery.Resultado.Copy();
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
        /// Runs operation 1 and only reports whether any rows came back. The rows stay in
        /// Modulos.Globales.oQuery.Resultado and are gone at that object's next Limpiar, so callers
        /// must read them first.
        /// </summary>
        public int cargarProveedores()
        {
            string[] parametros = new string[14];
            parametros[0] = "1";
            parametros[1] = idProveedor.ToString();
            parametros[2] = descripcion;
            parametros[3] = telefono;
            parametros[4] = telefono2;
            parametros[5] = fax;
            parametros[6] = direccion;
            parametros[7] = nemonico;
            parametros[8] = Observaciones;
            parametros[9] = contacto;
            parametros[10] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[11] = condicion.ToString();
            parametros[12] = email;
            parametros[13] = rfc;
            Modulos.Globales.oQuery.Limpiar();
            try
            {

                if (Modulos.Globales.oQuery.EjecutarAccion("accionesProveedores", parametros) == 0 && Modulos.Globales.oQuery.Registros > 0)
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
        /// Runs operation 4 and overwrites every field from the first returned row; because of the
        /// return inside the loop, later rows are ignored.
        /// </summary>
        public int ObtenerProveedor()
        {
            string[] parametros = new string[14];
            parametros[0] = "4";
            parametros[1] = idProveedor.ToString();
            parametros[2] = descripcion;
            parametros[3] = telefono;
            parametros[4] = telefono2;
            parametros[5] = fax;
            parametros[6] = direccion;
            parametros[7] = nemonico;
            parametros[8] = Observaciones;
            parametros[9] = contacto;
            parametros[10] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[11] = condicion.ToString();
            parametros[12] = email;
            parametros[13] = rfc;
            Modulos.Globales.oQuery.Limpiar();
            try
            {

                if (Modulos.Globales.oQuery.EjecutarAccion("accionesProveedores", parametros) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    foreach (DataRow row in Modulos.Globales.oQuery.Resultado.Rows)
                    {
                        // int.Parse throws on an empty or non-numeric cell. The catch turns that
                        // into 1, but fields assigned before the failing column keep their new
                        // values.
                        this.idProveedor = int.Parse(row["idProveedor"].ToString());
                        this.descripcion = row["descripcion"].ToString();
                        this.telefono = row["telefono"].ToString();
                        this.direccion = row["direccion"].ToString();
                        this.estatus = int.Parse(row["estatus"].ToString());
                        this.telefono2 = row["telefono2"].ToString();
                        this.nemonico = row["nemonico"].ToString();
                        this.Observaciones = row["Observaciones"].ToString();
                        this.contacto = row["contacto"].ToString();
                        this.fax = row["fax"].ToString();
                        this.condicion = int.Parse(row["condicion"].ToString());
                        this.email = row["email"].ToString();
                        this.rfc = row["rfc"].ToString();
                        return 0;
                    }
                }
            }
            catch
            {
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Sends operation 2 when Modulos.Globales.Accion equals Nuevo and 3 otherwise, so Accion
        /// must be set before calling.
        /// </summary>
        public int GuardarProveedor()
        {
            string[] parametros = new string[14];
            parametros[0] = Modulos.Globales.Accion == Modulos.Globales.Nuevo ? "2" : "3";
            parametros[1] = idProveedor.ToString();
            parametros[2] = descripcion;
            parametros[3] = telefono;
            parametros[4] = telefono2;
            parametros[5] = fax;
            parametros[6] = direccion;
            parametros[7] = nemonico;
            parametros[8] = Observaciones;
            parametros[9] = contacto;
            parametros[10] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[11] = condicion.ToString();
            parametros[12] = email;
            parametros[13] = rfc;
            Modulos.Globales.oQuery.Limpiar();
            try
            {

                if (Modulos.Globales.oQuery.EjecutarAccion("accionesProveedores", parametros) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                
                    // The procedure reports refusal with a first cell of "1". In that case the
                    // method shows a message and returns 1 without touching the internet copy.
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                    { 
                        MessageBox.Show("No se pudo Guardar los cambios", "Proveedores"); 
                        return 1;
                    }
                    // On an insert, the first result cell is passed on as the new supplier's id;
                    // on an update an empty id is passed, since the update branch matches on
                    // nemonico. This is the same array EjecutarAccion already received, so blank
                    // numeric or date slots may now hold its defaults.
                    if (Modulos.Globales.estatusParametro((int)Modulos.Globales.Parametros.AFECTAR_INTERNET_PROVEEDOR))
                        GuardarProveedorInternet(parametros,parametros[0]=="2"?Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString():"");
                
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
        /// Writes the change to the second database and, in the same batch, logs a row in
        /// accionesejecutar holding the statement text, the branch and the machine name. Only "2"
        /// and "3" in Parametros[0] send anything.
        /// </summary>
        public void GuardarProveedorInternet(string[] Parametros,string idProveedor)
        {
            string sql="";
            string ssql="";
            
            if(Parametros[0]=="2")
            {
                
                // Takes its values from this object's fields instead of the array, except the
                // branch, and fixes estatus at 1 and estatusProveedor at 0.
                sql = String.Format("insert into proveedores(descripcion,telefono,direccion,estatus,telefono2,nemonico," +
                "observaciones,contacto,fax,idProveedor,idSucursal,estatusProveedor)values ('{0}','{1}','{2}','{3}','{4}'," +
                "'{5}','{6}','{7}','{8}','{9}','{10}','{11}');",
                Escapar(descripcion), Escapar(telefono), Escapar(direccion), 1, Escapar(telefono2), Escapar(nemonico),
                Escapar(Observaciones), Escapar(contacto), Escapar(fax), Escapar(idProveedor), Escapar(Parametros[10]), 0);
                // A values tuple for the log, with the literal tokens idProveedorNuevo and
                // sucursalProveedorNuevo where the id and branch would go.
                ssql = String.Format("('idProveedorNuevo','{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','sucursalProveedorNuevo','{9}')",
                Escapar(descripcion), Escapar(telefono), Escapar(direccion), 1, Escapar(telefono2), Escapar(nemonico),
                Escapar(Observaciones), Escapar(contacto), Escapar(fax), 0);
                // Straight apostrophes become ´ before escaping, so the logged text contains none;
                // a description abc'd is logged as abc´d. tipoAccion is 3 here and 4 for updates.
                sql +=String.Format("insert into accionesejecutar(tipoAccion,accion,idSucursal,maquina)values('{0}','{1}','{2}','{3}');", 3, Escapar(ssql.Replace("'", "´")), Escapar(Parametros[10]), Escapar(System.Environment.MachineName));
                // EjecutarSelect sends both statements as one command, and its return code is not
                // checked here.
                Modulos.Globales.oQueryInternet.EjecutarSelect(sql);
            }

            if ( Parametros[0] == "3")
            {
                // Matches the row by nemonico and updates only these seven text columns; email,
                // rfc and condicion are not sent.
                sql = String.Format("update proveedores set descripcion='{0}',telefono='{1}',direccion='{2}'," +
                "telefono2='{3}',observaciones='{4}',contacto='{5}',fax='{6}' where nemonico='{7}';",
                Escapar(Parametros[2]), Escapar(Parametros[3]), Escapar(Parametros[6]), Escapar(Parametros[4]), Escapar(Parametros[8]), Escapar(Parametros[9]), Escapar(Parametros[5]), Escapar(Parametros[7]));
                // The logged action is the update itself, copied before the log insert is
                // appended.
                ssql = sql;
                sql += String.Format("insert into accionesejecutar(tipoAccion,accion,idSucursal,maquina)values('{0}','{1}','{2}','{3}');", 4, Escapar(ssql.Replace("'", "´")), Escapar(Parametros[10]), Escapar(System.Environment.MachineName));
                Modulos.Globales.oQueryInternet.EjecutarSelect(sql);

            }

        }

        /// <summary>
        /// Values are spliced into SQL text here, so null becomes an empty string and everything
        /// else goes through MySqlHelper.EscapeString, which escapes quotes and backslashes.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? "" : MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Runs operation 5. Like GuardarProveedor, it treats a first result cell of "1" as refusal
        /// and shows the same save-failure message.
        /// </summary>
        public int EliminarProveedor()
        {

            string[] parametros = new string[14];
            parametros[0] = "5";
            parametros[1] = idProveedor.ToString();
            parametros[2] = descripcion;
            parametros[3] = telefono;
            parametros[4] = telefono2;
            parametros[5] = fax;
            parametros[6] = direccion;
            parametros[7] = nemonico;
            parametros[8] = Observaciones;
            parametros[9] = contacto;
            parametros[10] = ConfigurationManager.AppSettings["sucursal"].ToString();
            parametros[11] = condicion.ToString();
            parametros[12] = email;
            parametros[13] = rfc;
            Modulos.Globales.oQuery.Limpiar();
            try
            {

                if (Modulos.Globales.oQuery.EjecutarAccion("accionesProveedores", parametros) == 0 && Modulos.Globales.oQuery.Registros > 0)
                {
                    if (Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                    {
                        MessageBox.Show("No se pudo Guardar los cambios", "Proveedores");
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
