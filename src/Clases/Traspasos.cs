/*
 * Carries one traspaso's fields and sends them through the shared Modulos.Globales.oQuery to the
 * action accionesTraspasos as a nineteen-slot string array. Slot 0 is the operation code, slots 1
 * to 17 follow the same field order as Presupuesto with idTraspaso in slot 2, and slot 18 adds
 * entreCalles. InformacionCliente copies the first result row into the fields, ObtenerFolio
 * returns a new number or 0, BuscarTraspaso checks only that records came back, and the remaining
 * five methods succeed when the reply's first cell is 0. Apart from ObtenerFolio, they return 0
 * for success and 1 for failure.
 */
using System;

namespace SelbeFen.Clases {
    class Traspasos {
        public String codigoBarra;
        public int idTraspaso;
        /// <summary>
        /// Never read here; slot 3 always takes the sucursal app setting, while this field keeps
        /// whatever the caller put in it.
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
        public String cadenaInsert;
        public String nombreUsuario;
        /// <summary>
        /// Sent in slot 18 and then overwritten by InformacionCliente from the entrecalles column,
        /// so a lookup replaces the caller's value.
        /// </summary>
        public String entreCalles;

        /// <summary>
        /// cliente through fleteDomingo are filled only by InformacionCliente and never sent,
        /// except entrega in slot 17, which no row fills.
        /// </summary>
        public String cliente;
        public String celular;
        public String rfcCliente;
        public double flete;
        public double parametro;
        public String alerta;
        public String entrega;
        public double fleteDomingo;

        public int InformacionCliente() {
            // Every method builds this same nineteen-slot array in the same order; only slot 0
            // changes between them.
            String[] valores = new String[19];
            valores[0] = "0";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
            // Read before the try on each call; a missing sucursal key makes ToString throw out of
            // the method instead of returning 1.
            valores[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            valores[4] = monto.ToString();
            valores[5] = descuento.ToString();
            valores[6] = idUsuario.ToString();
            // cantidad is a double, so 2.5 goes out as 2.5 or 2,5 depending on the current
            // culture's decimal separator.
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
            valores[18] = entreCalles;

            // Called before each action on the static oQuery, which Empleado, Presupuesto and
            // ProductosFactura also use.
            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    // Only the first row counts because the method returns inside the loop; this
                    // class reads no cp or email columns.
                    foreach (System.Data.DataRow row in SelbeFen.Modulos.Globales.oQuery.Resultado.Rows) {
                        // idCliente is overwritten from the row, so the value sent in slot 8 may
                        // differ from the one read back.
                        this.idCliente = int.Parse(row["idCliente"].ToString());
                        this.cliente = row["descripcion"].ToString();
                        this.rfcCliente = row["rfcCliente"].ToString();
                        this.celular = row["celular"].ToString();
                        this.direccionEntrega = row["direccion"].ToString();
                        this.referencias = row["referencias"].ToString();
                        this.recibe = row["recibe"].ToString();
                        // flete, parametro and fleteDomingo are parsed with the current culture,
                        // so their text must match its number format; an empty or DBNull cell
                        // throws and the catch returns 1.
                        this.flete = double.Parse(row["flete"].ToString());
                        this.parametro = double.Parse(row["parametro"].ToString());
                        // The Estatus column is read into estatus; a non-integer value throws
                        // after the earlier fields have already been overwritten.
                        this.estatus = int.Parse(row["Estatus"].ToString());
                        this.alerta = row["alerta"].ToString();
                        this.fleteDomingo = double.Parse(row["fleteDomingo"].ToString());
                        this.entreCalles = row["entrecalles"].ToString();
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
        /// Operation "10". On success the first cell of the result is the new folio; it is stored
        /// in idTraspaso and returned. Failure returns 0.
        /// </summary>
        public int ObtenerFolio() {
            String[] valores = new String[19];
            valores[0] = "10";
            valores[1] = codigoBarra;
            // idTraspaso is sent as it stands, 0 on a fresh object, while requesting the folio.
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    // A non-numeric first cell throws FormatException here and the catch returns
                    // 0.
                    int folio = int.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString());
                    // A folio of 0 comes back as 0, like every failure path, so callers trust
                    // values greater than 0.
                    switch (folio) {
                        case 0:
                            return 0;
                        default:
                            break;
                    }
                    // Any nonzero value reaches here, negatives included: a first cell of -1 sets
                    // idTraspaso to -1 and returns -1.
                    this.idTraspaso = folio;
                    return this.idTraspaso;
                }
                return 0;
            }
            catch {
                return 0;
            }
        }

        /// <summary>
        /// Operation "11" sends idTraspaso in slot 2 as it stands, so a folio stored by a
        /// successful ObtenerFolio is the one that goes out.
        /// </summary>
        public int GuardarTraspaso() {
            String[] valores = new String[19];
            valores[0] = "11";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    // The first cell is a status here: int.Parse turns "0" or "00" into 0 and
                    // success, other numbers return 1, and text throws into the catch.
                    int resultado = int.Parse(SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString());
                    switch (resultado) {
                        case 0:
                            return 0;
                        default:
                            break;
                    }
                    // Reached for any nonzero status, negative numbers included.
                    return 1;
                }
                return 1;
            }
            catch {
                return 1;
            }
        }

        /// <summary>
        /// Operation "2"; unlike InformacionCliente, no field is updated from the reply.
        /// </summary>
        public int BuscarTraspaso() {
            String[] valores = new String[19];
            valores[0] = "2";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                // Only the record count decides success; the rows stay unread in oQuery.Resultado,
                // for the caller to take before oQuery is reused.
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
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
        /// Operation "12"; the reply is compared as text, so only a first cell of exactly "0"
        /// counts, and a non-numeric reply returns 1 without throwing.
        /// </summary>
        public int CancelarTraspaso() {
            String[] valores = new String[19];
            valores[0] = "12";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    // An empty Rows with Registros above 0 makes Rows[0] throw, and the catch
                    // turns it into 1.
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
            String[] valores = new String[19];
            // Operation "4" sends the caller's estatus in slot 13 together with every other field.
            valores[0] = "4";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    // As in CancelarTraspaso, the check is on text: "0" is success and anything
                    // else, numeric or not, is 1.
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
            String[] valores = new String[19];
            // Operation "13"; all nineteen slots carry current field values, including ones the
            // caller did not change.
            valores[0] = "13";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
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
            String[] valores = new String[19];
            // Operation "14"; precio goes out in slot 12 as current-culture text, and the reply is
            // judged exactly like ModificarRegistro's.
            valores[0] = "14";
            valores[1] = codigoBarra;
            valores[2] = idTraspaso.ToString();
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
            valores[18] = entreCalles;

            SelbeFen.Modulos.Globales.oQuery.Limpiar();
            try {
                if (SelbeFen.Modulos.Globales.oQuery.EjecutarAccion("accionesTraspasos", valores) == 0 && SelbeFen.Modulos.Globales.oQuery.Registros > 0) {
                    if (SelbeFen.Modulos.Globales.oQuery.Registros == 0)
                        return 1;

                    if (SelbeFen.Modulos.Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                        return 0;
                    return 1;
                }
                // Also 1 when the action fails or returns no records, so callers see the same code
                // for a rejected change and a failed call.
                return 1;
            }
            catch {
                return 1;
            }
        }
    }
}
