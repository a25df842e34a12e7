/*
 * Keeps one employee's data in public fields and exchanges it with the database through the shared
 * Modulos.Globales.oQuery. Each exchange calls the action accionesEmpleados with a nine-slot
 * string array whose slot 0 picks the operation: "0" in CargarEmpleados, "1" in buscarEmpleado,
 * and "2" or "3" in GuardarEmpleado. Those three methods return 0 on success and 1 otherwise.
 * After a local insert, GuardarEmpleado may also write the employee into a second database through
 * Modulos.Globales.oQueryInternet, using the id the local action returned.
 */
using System;
using SelbeFen.Modulos;

namespace SelbeFen.Clases {
    public class Empleado {
        public int idEmpleado;
        public String nombre;
        public String paterno;
        public String materno;
        /// <summary>
        /// Slot 5 never takes this field; every method sends the sucursal app setting instead, and
        /// only buscarEmpleado writes it.
        /// </summary>
        public int idSucursal;
        public String telefono;
        public String direccion;
        /// <summary>
        /// Sent in slot 8 but never filled from a result row, so after buscarEmpleado it still
        /// holds what the caller set.
        /// </summary>
        public String nombreCompleto;
        public String fechaRegistro;
        public String fechaModificacion;

        public int CargarEmpleados() {
            String[] valores = new String[9];
            valores[0] = "0";
            valores[1] = this.idEmpleado.ToString();
            valores[2] = this.nombre;
            valores[3] = this.paterno;
            valores[4] = this.materno;
            // A missing sucursal key makes AppSettings return null and ToString throw here, before
            // the try, so the exception leaves the method instead of becoming 1.
            valores[5] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[6] = this.telefono;
            valores[7] = this.direccion;
            valores[8] = this.nombreCompleto;

            Modulos.Globales.oQuery.Limpiar();
            try {
                // Success needs a 0 from EjecutarAccion and at least one record; no row is read
                // here, so a caller that wants them reads oQuery.Resultado before another method
                // reuses oQuery.
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesEmpleados", valores) == 0 && Modulos.Globales.oQuery.Registros > 0) {
                    return 0;
                }
                else
                    return 1;
            }
            catch {
                return 1;
            }
        }

        public int buscarEmpleado() {
            String[] valores = new String[9];
            valores[0] = "1";
            valores[1] = this.idEmpleado.ToString();
            valores[2] = this.nombre;
            valores[3] = this.paterno;
            valores[4] = this.materno;
            valores[5] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[6] = this.telefono;
            valores[7] = this.direccion;
            valores[8] = this.nombreCompleto;

            Modulos.Globales.oQuery.Limpiar();
            try {
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesEmpleados", valores) == 0 && Modulos.Globales.oQuery.Registros > 0) {
                    // The return inside the loop copies only the first row; an empty Rows with
                    // Registros above 0 falls through to return 1.
                    foreach (System.Data.DataRow Fila in Modulos.Globales.oQuery.Resultado.Rows) {
                        this.idEmpleado = int.Parse(Fila["idEmpleado"].ToString());
                        this.nombre = Fila["nombre"].ToString();
                        this.paterno = Fila["paterno"].ToString();
                        this.materno = Fila["materno"].ToString();
                        this.idSucursal = int.Parse(Fila["idSucursal"].ToString());
                        this.telefono = Fila["telefono"].ToString();
                        this.direccion = Fila["direccion"].ToString();
                        // If this or an earlier parse throws, the catch returns 1 but fields
                        // already assigned keep their new values; the date is reparsed with the
                        // current culture and rewritten as yyyy-MM-dd.
                        this.fechaRegistro = Convert.ToDateTime( Fila["fechaRegistro"].ToString()).ToString("yyyy-MM-dd");
                        return 0;
                    }
                }
            }
            catch {
                return 1;
            }

            return 1;
        }

        private static String Escapar(String valor) {
            // A null stays null, and String.Format prints a null argument as empty text, so a null
            // nombre becomes '' in the statement.
            return valor == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(valor);
        }

        /// <summary>
        /// Runs only for operation "2" (insert). Parametros[5] supplies the branch and idEmpleado
        /// is the id the local database assigned. GuardarEmpleado shows an exception from the online
        /// call and still returns 0, because the local save already succeeded.
        /// </summary>
        public void GuardarEmpleadoInternet(String[] Parametros, String idEmpleado) {
            String sentencia = "";
            if (Parametros[0] == "2") {
                // Every value is quoted, numbers included; estatus, idCategoria and
                // estatusEmpleado are fixed at 1, both dates are today's, and idEmpleado is the
                // local id, so both rows share it.
                sentencia = String.Format("insert into empleados(nombre,paterno,materno,idSucursal,estatus,fechaRegistro,fechaModificacion,telefono,direccion,idCategoria,idEmpleado,estatusEmpleado)values ('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}');"
                    , Escapar(nombre), Escapar(paterno), Escapar(materno), Escapar(Parametros[5]), 1, DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("yyyy-MM-dd"), Escapar(telefono), Escapar(direccion), 1, Escapar(idEmpleado), 1);
                Modulos.Globales.oQueryInternet.EjecutarSelect(sentencia);
            }
        }

        public int GuardarEmpleado() {
            String[] valores = new String[9];

            if(Modulos.Globales.Accion == Modulos.Globales.Nuevo)
                valores[0] = "2";
            else
                valores[0] = "3";

            valores[1] = this.idEmpleado.ToString();
            valores[2] = this.nombre;
            valores[3] = this.paterno;
            valores[4] = this.materno;
            valores[5] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[6] = this.telefono;
            valores[7] = this.direccion;
            valores[8] = this.nombreCompleto;

            Modulos.Globales.oQuery.Limpiar();
            try {
                if (Modulos.Globales.oQuery.EjecutarAccion("accionesEmpleados", valores) == 0 && Modulos.Globales.oQuery.Registros > 0) {
                    // The id is read from Rows[0][0] inside the inner try, so an empty result
                    // there ends in the message box instead of a return of 1.
                    if (valores[0]=="2" && Modulos.Globales.estatusParametro((int)Modulos.Globales.Parametros.AFECTAR_INTERNET_EMPLEADOS))
                        try { GuardarEmpleadoInternet(valores, Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString()); }
                        catch (Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message, "Empleados"); }
                    return 0;
                }
                else
                    return 1;
            }
            catch {
                return 1;
            }
        }
    }
}
