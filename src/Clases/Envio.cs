/*
 * Sends shipment actions to the stored procedure accionesEnvios. Each method fills a 27-element
 * string array: the first element is the option number, and the other slots carry this object's
 * public fields or blanks. It then clears one of the shared query objects on Globales with Limpiar
 * and runs the call on it. Globales.oQuery serves options 0, 20, 100 and 101. The other options
 * run on oQueryInternetBuscaEnvios or oQueryInternetInformacionEnvios, whose Resultado tables keep
 * the returned rows for the caller to read. Fields are read at call time, so they must be set
 * before a method is called.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    public class Envio
    {
        /// <summary>
        /// Option number sent as the first argument by CambiarEstatusInternet and
        /// AumentarContadorImpresion, so the caller picks the action through it before calling
        /// either method.
        /// </summary>
        public int opcion;
        public int idPedido;
        public int idUsuarioOrigen;
        public int idSucursalOrigen;
        public int idUsuarioDestino;
        public int idSucursalDestino;
        public string descripcion;
        public string envia;
        public string recibe;
        public string cliente;
        public string entrega;
        /// <summary>
        /// Numeric fields are turned into text with ToString(), which follows the current culture:
        /// under a comma-decimal culture 1234.5 becomes "1234,5".
        /// </summary>
        public double total;
        public int pagado;
        public int tipo;
        public string fechaInicial;
        public string fechaFinal;
        public int vecesImpreso;
        public string chofer;
        public string checador;
        public string horaSalida;
        public string observacionSalida;
        public string horaEntrega;
        public string ObservacionEntrega;
        /// <summary>
        /// Only CambiarEstatusInternet and AumentarContadorImpresion send this value, in the 23rd
        /// slot. The other methods put "0" or a blank there.
        /// </summary>
        public int estatus;
        public string fechaPago;
        public double montoAbono;
        public double montoRestante;
        public int idSucursalPago;

        /// <summary>
        /// Saves the shipment with option 0 on Globales.oQuery. It returns 0 when the procedure
        /// answers 0 and -1 when it answers 1. Any other answer shows a message naming the order
        /// and returns 1.
        /// </summary>
        public int GuardarEnvio()
        {
            // The type slot takes Globales.TipoNota, not this.tipo. The last four slots carry the
            // payment data: payment date, amount paid, amount left and paying branch.
            string[] parametros ={ "0", this.idPedido.ToString(), this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(), this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),
                                this.descripcion,this.envia,this.recibe,this.cliente,this.entrega,this.total.ToString(),this.pagado.ToString(),Globales.TipoNota.ToString(),this.fechaInicial,this.fechaFinal,this.chofer,
                                this.checador,this.horaSalida,this.observacionSalida,this.horaSalida,this.observacionSalida,"0",this.fechaPago,this.montoAbono.ToString(),this.montoRestante.ToString(),this.idSucursalPago.ToString()};
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                // The first cell of the first row is the procedure's status code. Int32.Parse
                // throws if that cell is not an integer, and no handler here catches it.
                switch (Int32.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    // parametros[1] is the order id, so with idPedido 57 the message ends in
                    // "pedido 57".
                    default: MessageBox.Show("No se pudo guardar el pedido " + parametros[1], "Envío de Pedidos");
                        return 1;
                }
            }
            // Reached when EjecutarAccion does not return 0 or the call returns no rows, so no
            // status code was read.
            return 1;
        }

        /// <summary>
        /// Lists shipments with option 1. It returns 0 only when rows came back; those rows stay in
        /// Globales.oQueryInternetBuscaEnvios.Resultado until the next call on that object clears
        /// them.
        /// </summary>
        public int ObtenerEnvios()
        {
            // Both the origin and destination user and branch come from the logged-in user and the
            // sucursal app setting. The id fields of this object are not used here.
            string[] parametros ={"1",this.idPedido.ToString(), Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(),
                                 Globales.Usuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(),
                                this.descripcion,this.envia,this.recibe,this.cliente,this.entrega,this.total.ToString(),this.pagado.ToString(),Globales.TipoNota.ToString(),this.fechaInicial,this.fechaFinal,this.chofer,
                                this.checador,this.horaSalida,this.observacionSalida,this.horaSalida,this.observacionSalida,"0","","","",""};
            Globales.oQueryInternetBuscaEnvios.Limpiar();
            if (Globales.oQueryInternetBuscaEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetBuscaEnvios.Registros > 0) return 0;
            else return 1;
        }

        /// <summary>
        /// Option 2 runs on the same object as ObtenerEnvios, so calling one clears the rows the
        /// other left behind.
        /// </summary>
        public int ObtenerInformacionEnvio()
        {
            string[] parametros ={"2",this.idPedido.ToString(),this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(),
                                this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),this.descripcion,this.envia,this.recibe,this.cliente,this.entrega,
                                this.total.ToString(),this.pagado.ToString(),Globales.TipoNota.ToString(),this.fechaInicial,this.fechaFinal,this.chofer,
                                this.checador,this.horaSalida,this.observacionSalida,this.horaSalida,this.observacionSalida,"0","","","",""};
            Globales.oQueryInternetBuscaEnvios.Limpiar();
            if (Globales.oQueryInternetBuscaEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetBuscaEnvios.Registros > 0) return 0;
            else return 1;
        }

        /// <summary>
        /// Option 3 reads the note's lines, unlike the methods above, it sends this.tipo in the
        /// type slot. Its rows sit in oQueryInternetInformacionEnvios.Resultado, which the save and
        /// status methods also clear, so read them before calling any of those.
        /// </summary>
        public int ObtenerInformacionEnvioProductos()
        {
            string[] parametros ={"3",this.idPedido.ToString(),this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(),
                                this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),this.descripcion,this.envia,this.recibe,this.cliente,this.entrega,
                                this.total.ToString(),this.pagado.ToString(),this.tipo.ToString(),this.fechaInicial,this.fechaFinal,this.chofer,
                                this.checador,this.horaSalida,this.observacionSalida,this.horaSalida,this.observacionSalida,"0","","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0) return 0;
            else return 1;
        }

        /// <summary>
        /// Option 10 uses the same 27 arguments as GuardarEnvio but runs on
        /// oQueryInternetInformacionEnvios.
        /// </summary>
        public int GuardarEnvioInternet()
        {
            string[] parametros ={ "10", this.idPedido.ToString(), this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(), this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),
                                this.descripcion,this.envia,this.recibe,this.cliente,this.entrega,this.total.ToString(),this.pagado.ToString(),Globales.TipoNota.ToString(),this.fechaInicial,this.fechaFinal,this.chofer,
                                this.checador,this.horaSalida,this.observacionSalida,this.horaSalida,this.observacionSalida,"0",this.fechaPago,this.montoAbono.ToString(),this.montoRestante.ToString(),this.idSucursalPago.ToString()};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                // The status codes match GuardarEnvio, but a code other than 0 or 1 returns 1
                // without a message.
                switch (Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Option 17 publishes the lines of the shipped note on the central server, where option 3 reads
        /// them. The lines travel as data in the descripcion slot, one per line break, each one
        /// "cantidad|precio|codigoInterno|descripcion"; the note type comes from Globales.TipoNota, as
        /// in GuardarEnvioInternet.
        /// </summary>
        public int GuardarEnvioProductosInternet(string renglones)
        {
            // Only the option, order id, origin branch, lines, note type and the "0" in the 23rd
            // slot are filled; every other slot goes as an empty string.
            string[] parametros ={"17",this.idPedido.ToString(),"",this.idSucursalOrigen.ToString(),"","",renglones,"","","","","","",Globales.TipoNota.ToString(),"","",
                                "","","","","",
                                "","0","","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
                return Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()) == 0 ? 0 : 1;
            return 1;
        }

        /// <summary>
        /// Option 11 sends no order id or branches; the first sixteen slots after the option are
        /// blank.
        /// </summary>
        public int CambiarEstatusLocal()
        {
            // The driver, checker, departure time, departure note, departure time again and
            // delivery note take slots 17 to 22.
            string[] parametros ={"11","","","","","","","","","","","","","","","",
                                this.chofer,
                                this.checador,this.horaSalida,this.observacionSalida,this.horaSalida,this.ObservacionEntrega,"0","","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// The option comes from the opcion field. A 0 answer also sets Globales.esImpreso to 1.
        /// </summary>
        public int CambiarEstatusInternet()
        {
            // Both time slots are stamped with the current clock in 24-hour form: at 3:05:09 PM
            // each becomes "15:05:09".
            string[] parametros ={opcion.ToString(),this.idPedido.ToString(),this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(),
                                this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),"","","","","","","","","","",
                                this.chofer,
                                this.checador,DateTime.Now.ToString("HH:mm:ss"),this.observacionSalida,DateTime.Now.ToString("HH:mm:ss"),this.ObservacionEntrega,this.estatus.ToString(),"","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: Globales.esImpreso = 1;
                        return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Option 100 runs on Globales.oQuery with only the order id and the origin branch, in
        /// slots 2 and 4.
        /// </summary>
        public int RegresarInventarioPedidoEnvio()
        {
            string[] parametros ={"100",this.idPedido.ToString(),"",this.idSucursalOrigen.ToString(),"","","","","","","","","","",
                                "","","","","",
                                "","","","","","","",""};
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Option 20 answers 0 only when the first cell is 0. Status 1 maps to 1 here, so the
        /// caller cannot tell it apart from a failed call.
        /// </summary>
        public int ValidaEnvioExistente()
        {
            string[] parametros ={"20",this.idPedido.ToString(),this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(),
                                this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),"","","","","","","","","","",
                                "","","","","",
                                "","","","","",""};
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return 1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Option 101 books stock for a received order, using the order plus its origin and
        /// destination branches. The shipped lines travel as data in the descripcion slot,
        /// "codigoInterno|cantidad;" each, because the destination's database does not hold the note.
        /// </summary>
        public int DescargarInventarioPedidoRecibido(string renglones)
        {
            // The origin branch goes in slot 4 and the destination in slot 6, with both user slots
            // blank. The lines string goes in slot 7.
            string[] parametros ={"101",this.idPedido.ToString(),"",this.idSucursalOrigen.ToString(),
                                  "",this.idSucursalDestino.ToString(),renglones,"","","","","","","","","",
                                "","","","","",
                                "","","","","",""};
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Builds the same array as CambiarEstatusInternet and handles the answer the same way,
        /// including setting Globales.esImpreso. The opcion field decides what the procedure does.
        /// </summary>
        public int AumentarContadorImpresion()
        {
            string[] parametros ={opcion.ToString(),this.idPedido.ToString(),this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(),
                                this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),"","","","","","","","","","",
                                this.chofer,
                                this.checador,DateTime.Now.ToString("HH:mm:ss"),this.observacionSalida,DateTime.Now.ToString("HH:mm:ss"),this.ObservacionEntrega,this.estatus.ToString(),"","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: Globales.esImpreso = 1;
                        return 0;
                    //NO HAY CONEXION
                    case 1: return -1;
                    default: return 1;
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns true only when the check is switched on and a match is found; a message is shown
        /// before returning true. A failed query or no match both give false.
        /// </summary>
        public bool validarFrenteoExistente(int idPedido)
        {
            if (Globales.estatusParametro((int)Globales.Parametros.CONSULTAR_EXISTENCIA_DE_FRENTE))
            {
                this.idPedido = idPedido;
                // Overwrites idPedido and idSucursalOrigen on this object. The branch setting is
                // trimmed before parsing, so " 3 " becomes 3.
                idSucursalOrigen = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString().Trim());
                if (ValidaEnvioExistenteCancelacion() == 0)
                {
                    MessageBox.Show(string.Format("{0} [{1}] contiene un Frente a otra Sucursal.\nSe sugiere cancelar el Frenteo para poder continuar.", Globales.tipoNota(Globales.TipoNota), idPedido), "Cancelación de Pedidos");
                    return true;
                }
            }
            return false;
        }

        public int ValidaEnvioExistenteCancelacion()
        {
            string[] parametros ={"15",this.idPedido.ToString(),"",this.idSucursalOrigen.ToString(),"","","","","","","","","","",
                                "","","","","",
                                "","","","","","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                // The count comes from the "cuantos" column. A count of 2 gives 0 and a count of 0
                // gives -1, so here -1 means none were found. 1 means the call failed or returned
                // no rows.
                if (Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0]["cuantos"].ToString()) > 0) return 0;
                return -1;
            }
            return 1;
        }

        /// <summary>
        /// Option 16 sends ObservacionEntrega in slot 22. Status 1 maps to 1, so only 0 and 1 are
        /// returned.
        /// </summary>
        public int CancelarPedidoEnviadoInternet()
        {
            string[] parametros ={"16",this.idPedido.ToString(),this.idUsuarioOrigen.ToString(), this.idSucursalOrigen.ToString(),
                                this.idUsuarioDestino.ToString(), this.idSucursalDestino.ToString(),"","","","","","","","","","",
                                "","","","","",
                                this.ObservacionEntrega,"","","","",""};
            Globales.oQueryInternetInformacionEnvios.Limpiar();
            if (Globales.oQueryInternetInformacionEnvios.EjecutarAccion("accionesEnvios", parametros) == 0 && Globales.oQueryInternetInformacionEnvios.Registros > 0)
            {
                switch (Int32.Parse(Globales.oQueryInternetInformacionEnvios.Resultado.Rows[0][0].ToString()))
                {
                    case 0: return 0;
                    //NO HAY CONEXION
                    case 1: return 1;
                    default: return 1;
                }
            }
            return 1;
        }
    }
}
