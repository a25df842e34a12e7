/*
 * Carries one presupuesto's fields and runs each operation through the shared
 * Modulos.Globales.oQuery by calling the action accionesPresupuestos with an eighteen-slot string
 * array. Slot 0 is the operation code and slots 1 to 17 carry the current field values in a fixed
 * order. The methods differ only in that code and in how they judge the reply: InformacionCliente
 * copies the first row into the fields, ObtenerFolio returns a number, BuscarPresupuesto needs
 * only records, and the rest need a first cell equal to 0. Apart from ObtenerFolio, 0 means
 * success and 1 failure.
 */
using System;

namespace SelbeFen.Clases {
    class Presupuesto {
        public String codigoBarra;
        public int idPresupuesto;
        /// <summary>
        /// No method here reads this field; slot 3 always takes the sucursal app setting, so
        /// changing it does not change the branch sent.
        /// </summary>
        public int idSucursal;
        public double monto;
        public double descuento;
        public int idUsuario;
        public double cantidad;
        public int idCliente;
        public String telefono;
        public String direccionEntrega;
        public String referencias;
        public double precio;
        public int estatus;
        public String recibe;
        /// <summary>
        /// Passed through unchanged in slot 15 by every operation; nothing in this class builds or
        /// reads it.
        /// </summary>
        public String cadenaInsert;
        public String nombreUsuario;

        /// <summary>
        /// cliente through email are filled only by InformacionCliente and none of them is sent,
        /// except entrega, which goes out in slot 17 and is never filled from a row.
        /// </summary>
        public String cliente;
        public String celular;
        public String rfcCliente;
        public double flete;
        public double parametro;
        public String alerta;
        public String entrega;
        public double fleteDomingo;
        public String entreCalles;
        public String cp;
        public String email;

        public int InformacionCliente() {
            // Slot layout shared by every method: 1 codigoBarra, 2 idPresupuesto, 3 branch, 4
            // monto, 5 descuento, 6 idUsuario, 7 cantidad, 8 idCliente, 9 telefono, 10
            // direccionEntrega, 11 referencias, 12 precio, 13 estatus, 14 recibe, 15 cadenaInsert,
            // 16 nombreUsuario, 17 entrega.
            String[] valores = new String[18];
            valores[0] = "0";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            // The setting is read again on every call and before the try; a missing sucursal key
            // yields null, and ToString then throws out of the method rather than returning 1.
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            // Doubles are formatted with the current culture, so a monto of 12.5 goes out as 12.5
            // or 12,5 depending on the thread's decimal separator.
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    // The return inside the loop means only the first row is copied; telefono,
                    // codigoBarra and the other sent-only fields keep their values.
                    foreach (System.Data.DataRow row in SelbeFen.Modulos.Globales.oQuery.Resultado.Rows) {
                        this.idCliente = int.Parse(row["idCliente"].ToString());
                        this.cliente = row["descripcion"].ToString();
                        this.rfcCliente = row["rfcCliente"].ToString();
                        this.celular = row["celular"].ToString();
                        this.direccionEntrega = row["direccion"].ToString();
                        this.referencias = row["referencias"].ToString();
                        this.recibe = row["recibe"].ToString();
                        // A DBNull flete gives empty text from ToString, so double.Parse throws
                        // and the catch returns 1 after idCliente through recibe have already been
                        // overwritten.
                        this.flete = double.Parse(row["flete"].ToString());
                        this.parametro = double.Parse(row["parametro"].ToString());
                        this.estatus = int.Parse(row["Estatus"].ToString());
                        this.alerta = row["alerta"].ToString();
                        this.fleteDomingo = double.Parse(row["fleteDomingo"].ToString());
                        this.entreCalles = row["entrecalles"].ToString();
                        this.cp = row["cp"].ToString();
                        this.email = row["email"].ToString();
                        return 0;
                    }
                }
                // Reached when the action fails, reports no records, or reports records while Rows
                // is empty.
                return 1;
            }
            catch {
                return 1;
            }
        }

        /// <summary>
        /// Operation "10". The folio is stored in idPresupuesto and returned. A folio of 0 and any
        /// failure return 0.
        /// </summary>
        public int ObtenerFolio() {
            String[] valores = new String[18];
            valores[0] = "10";
            valores[1] = codigoBarra;
            // The current idPresupuesto still goes out in slot 2 when a folio is requested, 0 on a
            // fresh object.
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    // The first cell is parsed as an int; non-numeric text throws and is returned
                    // as 0.
                    int folio = int.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString());
                    switch (folio) {
                        case 0:
                            return 0;
                        default:
                            break;
                    }
                    // Only a nonzero folio is stored, so on 0 or failure idPresupuesto keeps its
                    // earlier value; a first cell of 57 sets it to 57 and returns 57.
                    this.idPresupuesto = folio;
                    return this.idPresupuesto;
                }
                return 0;
            }
            catch {
                return 0;
            }
        }

        /// <summary>
        /// Operation "11" sends idPresupuesto in slot 2 as it stands, so a folio stored by a
        /// successful ObtenerFolio is the one that goes out.
        /// </summary>
        public int GuardarPresupuesto() {
            String[] valores = new String[18];
            valores[0] = "11";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    // Here the number is a status, not a folio: 0 means the save succeeded, so
                    // "00" also parses to 0 and succeeds, while any other number returns 1.
                    int resultado = int.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString());
                    switch (resultado) {
                        case 0:
                            return 0;
                        default:
                            break;
                    }
                    // Reached for any nonzero first cell, negative numbers included.
                    return 1;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

        public int BuscarPresupuesto() {
            String[] valores = new String[18];
            valores[0] = "2";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                // Success needs only the record count; no row is read, so a caller needing the
                // data reads oQuery.Resultado before another method reuses oQuery.
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    return 0;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

        /// <summary>
        /// Operation "12"; the reply cell is compared as text and not parsed, so a non-numeric
        /// reply returns 1 without an exception.
        /// </summary>
        public int CancelarPresupuesto() {
            String[] valores = new String[18];
            valores[0] = "12";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    // Unlike GuardarPresupuesto, only exactly "0" succeeds, so "00" or " 0" return
                    // 1; an empty Rows with Registros above 0 throws here and the catch returns 1.
                    if (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                        return 0;
                    return 1;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

        public int CambiarEstatus() {
            String[] valores = new String[18];
            // Operation "4" sends the caller's estatus in slot 13 together with every other field;
            // the reply is judged the same way as in CancelarPresupuesto.
            valores[0] = "4";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    if (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                        return 0;
                    return 1;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

        public int ModificarRegistro() {
            String[] valores = new String[18];
            // Operation "13"; every slot carries the field's current value, so values the caller
            // did not change are sent as well.
            valores[0] = "13";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    if (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                        return 0;
                    return 1;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

        public int ModificarRegistroPrecio() {
            String[] valores = new String[18];
            // Operation "14" differs from ModificarRegistro only in this code; precio goes out in
            // slot 12 as current-culture text.
            valores[0] = "14";
            valores[1] = codigoBarra;
            valores[2] = idPresupuesto.ToString();
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            valores[7] = cantidad.ToString();
            valores[8] = idCliente.ToString();
            valores[9] = telefono;
            valores[10] = direccionEntrega;
            valores[11] = referencias;
            valores[12] = precio.ToString();
            valores[13] = estatus.ToString();
            valores[14] = recibe;
            valores[15] = cadenaInsert;
            valores[16] = nombreUsuario;
            valores[17] = entrega;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesPresupuestos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    // Any first cell other than "0", a numeric status included, returns 1, the
                    // same code as a failed action, so callers cannot tell the two apart.
                    if (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                        return 0;
                    return 1;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

    }
}
