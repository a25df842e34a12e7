/*
 * Builds and runs the stored actions behind an order: every public method packs the same public
 * fields into a fixed 19-slot string array, puts an action code in slot 0 and sends it as one call
 * to "accionesPedidos" through the shared Globales.oQuery object. The methods differ only in the
 * action code, the source of slot 3 and how they read the first row that comes back. The object's
 * fields are shared state between calls: InformacionCliente overwrites customer fields and
 * ObtenerFolio sets idPedido, and those values then travel in every later call. Most methods
 * return 0 for success and 1 for failure, but ObtenerFolio returns the new folio, or 0 on failure.
 * Because the query object is global, a caller that wants the returned rows must read
 * Globales.oQuery.Resultado before any other method runs a query.
 */
using System;
using System.Collections.Generic;
using SelbeFen.Modulos;
using System.Data;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Holds one order's data and its database actions; callers set the public fields first, then
    /// call a method, since no method takes arguments.
    /// </summary>
    public class Pedido
    {
        /// <summary>
        /// Runs action 0 with the current fields and copies the first returned row into the
        /// customer fields, returning 0. It returns 1 when the call fails, when no rows come back
        /// or when any read throws. A throw partway leaves the earlier fields overwritten: if
        /// "flete" cannot be parsed, idCliente through recibe already hold the new row's values
        /// when 1 is returned.
        /// </summary>
        public int InformacionCliente()
        {
            // Slot layout shared by every method: 0 action, 1 codigoBarra, 2 idPedido, 3 branch, 4
            // monto, 5 descuento, 6 idUsuario, 7 cantidad, 8 idCliente, 9 telefono, 10
            // direccionEntrega, 11 referencias, 12 precio, 13 estatus, 14 recibe, 15 cadenaInsert,
            // 16 nombreUsuario, 17 entrega, 18 entreCalles.
            string[] parametros = new string[19];
            parametros[0] = "0";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            // The branch comes from the "sucursal" app setting, upper-cased. This runs before the
            // try block, so a missing key raises an exception to the caller instead of producing
            // the 1 failure code.
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            // double.ToString uses the current culture, so 12.5 is sent as "12,5" under a culture
            // with a comma decimal separator.
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            // Limpiar is called on the shared query object before each execution, and each method
            // repeats this step.
            Globales.oQuery.Limpiar();
            try
            {
                // Both conditions must hold: EjecutarAccion must return 0 and at least one row
                // must be reported. Otherwise control falls through to the final failure return.
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // The return inside the loop ends it on the first row, so any further rows are
                    // ignored.
                    foreach(DataRow row in Globales.oQuery.Resultado.Rows)
                    {

                        idCliente =int.Parse(row["idCliente"].ToString());
                        cliente=row["descripcion"].ToString();
                        rfcCliente = row["rfcCliente"].ToString();
                        celular = row["celular"].ToString();
                        direccionEntrega = row["direccion"].ToString();
                        referencias = row["referencias"].ToString();
                        recibe = row["recibe"].ToString();
                        // The numeric columns go through double.Parse or int.Parse on the text
                        // value, so an empty or non-numeric cell throws and lands in the catch.
                        flete =double.Parse(row["flete"].ToString());
                        parametro = double.Parse(row["parametro"].ToString());
		                estatus=int.Parse(row["Estatus"].ToString());
                        alerta = row["alerta"].ToString();
                        fleteDomingo = double.Parse(row["fleteDomingo"].ToString());
                        entreCalles=row["entrecalles"].ToString();
                        rfcCliente = row["rfcCliente"].ToString();
                        cp = row["cp"].ToString();
                        email = row["email"].ToString();
                        creditoDisponible = double.Parse(row["creditoDisponible"].ToString());
                        return 0;
                    }
                    
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Requests a new order number (action 10). On success it stores the number in idPedido and
        /// returns it, so success here is a folio, not 0. Failure returns 0.
        /// </summary>
        public int ObtenerFolio()
        {
            string[] parametros = new string[19];
            parametros[0] = "10";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // The folio is the first column of the first row. A non-integer value throws,
                    // and the catch turns that into the 0 failure code. For example, a first cell
                    // of "1534" sets idPedido to 1534 and returns 1534.
                    int folio = int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString());
                    // The procedure reports that no folio could be issued by returning 0. That
                    // case is the failure code, and idPedido is left unchanged.
                    if (folio == 0) return 0;
                    idPedido = folio;
                    return idPedido;
                }
            }
            catch { return 0; }
            return 0;
        }
        /// <summary>
        /// Runs action 11 and returns 0 only when the first cell of the first row parses as the
        /// integer 0. Any other number, an unparsable value, a failed call or an empty result gives
        /// 1. This is the reverse of ObtenerFolio, where 0 means failure.
        /// </summary>
        public int GuardarPedido()
        {
            string[] parametros = new string[19];
            parametros[0] = "11";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    // Unlike CancelarPedido, this parses the cell, so "00" also counts as 0 here.
                    if (int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0) return 0;
                    return 1;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Same result rule as GuardarPedido, but the action code depends on the global note type
        /// set elsewhere.
        /// </summary>
        public int GuardarCredito()
        {
            string[] parametros = new string[19];
            // Globales.TipoNota is compared to the enum's numeric values: 2 (CREDITO) selects 15,
            // 3 (MAYOREO) selects 17, and any other value, including PEDIDO, NOTASIN or an
            // unlisted number, selects 19. BuscarCredito uses the matching 16/18/20 codes.
            parametros[0] = Globales.TipoNota == (int)TipoEmision.CREDITO ? "15" : Globales.TipoNota == (int)TipoEmision.MAYOREO ? "17" : "19";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()) == 0) return 0;
                    return 1;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs action 2 and returns 0 whenever the call succeeds with at least one row. It copies
        /// nothing into the fields, so the found rows are only available in
        /// Globales.oQuery.Resultado until the next query.
        /// </summary>
        public int BuscarPedido()
        {
            string[] parametros = new string[19];
            parametros[0] = "2";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros== 0) return 1;
                    else return 0;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs action 12 and returns 0 only when the first cell of the first row is exactly the
        /// text "0".
        /// </summary>
        public int CancelarPedido()
        {
            string[] parametros = new string[19];
            parametros[0] = "12";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    // This is a string comparison, not a parse, so "0.00" or " 0" yields 1 here
                    // even though GuardarPedido would treat "00" as success.
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0") return 0;
                    else return 1;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs action 4, which carries the new status in slot 13 from the estatus field. Success
        /// is judged by the same "0" text rule as CancelarPedido.
        /// </summary>
        public int CambiarEstatus()
        {
            string[] parametros = new string[19];
            parametros[0] = "4";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0") return 0;
                    else return 1;
                }
            }
            catch { return 1; }
            return 1;
        }
        
        /// <summary>
        /// Runs action 13 with all current fields and uses the same "0" text rule for success.
        /// Fields not set for this change still go out with whatever values they hold.
        /// </summary>
        public int ModificarRegistro()
        {
            string[] parametros = new string[19];
            parametros[0] = "13";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0") return 0;
                    else return 1;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs action 14. The price sent in slot 12 comes from the precio field and is formatted
        /// with the current culture. Success uses the same "0" text rule.
        /// </summary>
        public int ModificarRegistroPrecio()
        {
            string[] parametros = new string[19];
            parametros[0] = "14";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    if (Globales.oQuery.Resultado.Rows[0][0].ToString() == "0") return 0;
                    else return 1;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs the lookup that pairs with GuardarCredito (16, 18 or 20 by note type). Like
        /// BuscarPedido, it returns 0 when any row comes back and leaves the rows in
        /// Globales.oQuery.Resultado.
        /// </summary>
        public int BuscarCredito()
        {
            string[] parametros = new string[19];
            // CREDITO (2) selects 16, MAYOREO (3) selects 18, and everything else selects 20.
            parametros[0] = Globales.TipoNota == (int)TipoEmision.CREDITO ? "16" : Globales.TipoNota == (int)TipoEmision.MAYOREO ? "18" : "20";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs action 30 and returns 0 whenever the call succeeds with at least one row, without
        /// reading the row.
        /// </summary>
        public int GuardarDatosEnvio()
        {
            string[] parametros = new string[19];
            parametros[0] = "30";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            // Unlike the methods above, slot 3 here takes the idSucursal field instead of the
            // config setting. The caller must set idSucursal first, or the int default "0" is
            // sent.
            parametros[3] = idSucursal.ToString();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }
        /// <summary>
        /// Runs action 31 with the same slot 3 rule as GuardarDatosEnvio: the branch comes from
        /// idSucursal, not from the config setting. It returns 0 on any non-empty result and 1
        /// otherwise.
        /// </summary>
        public int RegresarInventarioFrenteCancelado()
        {
            string[] parametros = new string[19];
            parametros[0] = "31";
            parametros[1] = codigoBarra;
            parametros[2] = idPedido.ToString();
            parametros[3] = idSucursal.ToString();
            parametros[4] = monto.ToString();
            parametros[5] = descuento.ToString();
            parametros[6] = idUsuario.ToString();
            parametros[7] = cantidad.ToString();
            parametros[8] = idCliente.ToString();
            parametros[9] = telefono;
            parametros[10] = direccionEntrega;
            parametros[11] = referencias;
            parametros[12] = precio.ToString();
            parametros[13] = estatus.ToString();
            parametros[14] = recibe;
            parametros[15] = cadenaInsert;
            parametros[16] = nombreUsuario;
            parametros[17] = entrega;
            parametros[18] = entreCalles;
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesPedidos", parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    if (Globales.oQuery.Registros == 0) return 1;
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }
     
		/// <summary>
		/// Every action method sends the fields from codigoBarra through entreCalles, plus entrega,
		/// on each call. A value left over from an earlier operation on the same object is sent
		/// again unless the caller overwrites it.
		/// </summary>
		public string codigoBarra;
        /// <summary>
        /// Set by ObtenerFolio on success and sent in slot 2 by every method, so later calls act on
        /// the issued folio.
        /// </summary>
        public int idPedido;
        /// <summary>
        /// Read only by GuardarDatosEnvio and RegresarInventarioFrenteCancelado; the other methods
        /// take the branch from configuration instead.
        /// </summary>
        public int idSucursal;
        public double monto;
        public double descuento;
        public int idUsuario;
        public double cantidad;
        public int idCliente;
        public string telefono;
        public string direccionEntrega;
        public string referencias;
        public double precio;
        /// <summary>
        /// Sent in slot 13 by every method and overwritten by InformacionCliente from the "Estatus"
        /// column.
        /// </summary>
        public int estatus;
        public string recibe;
        public string cadenaInsert;
        public string nombreUsuario;
        public string entreCalles;
        /// <summary>
        /// Of the fields from here down, every one except entrega and esFrente is written only by
        /// InformacionCliente and is never placed in the parameter array.
        /// </summary>
        public string cliente;
        public string celular;
        public string rfcCliente;
        public double flete;
        public double parametro;
        public string alerta;
        /// <summary>
        /// Unlike its neighbours, this field is sent, in slot 17, by every action method.
        /// </summary>
        public string entrega;
        public double fleteDomingo;
        public int esFrente;
        public string cp;
        public string email;
        public double creditoDisponible;

        public List<Conceptos> lstConceptos = new List<Conceptos>();

        /// <summary>
        /// Only the numeric values matter in the code shown: GuardarCredito and BuscarCredito cast
        /// members to int and compare them with Globales.TipoNota, so renumbering a member changes
        /// which action code those methods send.
        /// </summary>
        public enum TipoEmision
        {
            PEDIDO = 1,
            CREDITO = 2,
            MAYOREO = 3,
            NOTASIN = 4
        }
    }
}
