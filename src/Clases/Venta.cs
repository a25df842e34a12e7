using System;
using System.Configuration;
using System.Windows.Forms;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Sale ticket and return ticket, through the procedure "accionesVentas" with 10 positional
    /// values: 0 Operacion, 1 idTicket, 2 monto, 3 descuento, 4 idUsuario, 5 idSucursal,
    /// 6 idTipoPago (the mark's tipo in 40/41), 7 nombreUsuario, 8 fechaInicio (yyyy-MM-dd, the
    /// ticket's date), 9 cadenaInsert.
    ///
    /// Operacion: 10 next sale number / 20 next return number (row[0][0], numbered apart);
    /// 1 save sale / 21 save return: header with estatus 1 and the lines of cadenaInsert; a sale
    /// takes the quantities out of stock, a return puts them back (stock of the product named by
    /// productoReferencia); 12 cancel sale / 23 cancel return: estatus 2, reason = cadenaInsert,
    /// idUsuario = who authorized, stock restored; 24 payment of a sale ticket of date fechaInicio:
    /// estatus 3. These answer one row: 0 = done, 1 = refused (not found, or state not allowed).
    ///
    /// cadenaInsert for 1/21 (built by the main window's obtenerCadena(idTicket)) is plain data, one
    /// line per product, each ended by ';', fields separated by '|', numbers with '.' as decimal
    /// point and no thousands separator:
    ///     idProducto|cantidad|precio|importe;idProducto|cantidad|precio|importe;...
    /// precio is the unit price with VAT as shown on the ticket; importe = cantidad x precio.
    ///
    /// Operacion 3 (BuscarTicket) reads the sale ticket idTicket of date fechaInicio: one row per
    /// line with the columns idTicket, fecha (yyyy-MM-dd HH:mm:ss), monto, descuento, idUsuario,
    /// nombreUsuario, idTipoPago, estatus (1 printed, 2 cancelled, 3 paid), motivoCancelacion,
    /// idUsuarioCancela, atipica (0/1), idProducto, codigoInterno, codigoBarra, descripcion,
    /// cantidad, precio, importe. No row when the ticket does not exist.
    /// Operacion 40 reads the atypical mark (row[0][0] 1 = marked), 41 stores it (observacion in slot 9).
    /// </summary>
    public class Venta
    {
        public int Operacion;
        public int idTicket;
        public double monto;
        public double descuento;
        public int idUsuario;
        public int idSucursal = int.Parse(ConfigurationManager.AppSettings["sucursal"].ToString());
        public int idTipoPago;
        public string nombreUsuario;
        public string fechaInicio;
        public string cadenaInsert = "";
        /// <summary>Status of the ticket read by BuscarTicket: 1 printed, 2 cancelled, 3 paid.</summary>
        public int estatus;

        private string[] Parametros()
        {
            return new string[10] { Operacion.ToString(), idTicket.ToString(), monto.ToString(), descuento.ToString(), idUsuario.ToString(),
                idSucursal.ToString(), idTipoPago.ToString(), nombreUsuario, fechaInicio, cadenaInsert };
        }

        private static bool Ejecutar(string[] parametros)
        {
            Globales.oQuery.Limpiar();
            try
            {
                return Globales.oQuery.EjecutarAccion("accionesVentas", parametros) == 0 && Globales.oQuery.Registros > 0;
            }
            catch
            {
                return false;
            }
        }

        private int EjecutarEstatus()
        {
            return Ejecutar(Parametros()) && Globales.oQuery.Resultado.Rows[0][0].ToString() == "0" ? 0 : 1;
        }

        /// <summary>
        /// Returns the new ticket number (also left in idTicket), or 0 when none could be given.
        /// </summary>
        public int ObtenerTicket()
        {
            idTicket = 0;
            if (Ejecutar(Parametros()))
                idTicket = int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString());
            return idTicket;
        }

        public int GuardarVenta()
        {
            return EjecutarEstatus();
        }

        public int CancelarVenta()
        {
            return EjecutarEstatus();
        }

        /// <summary>
        /// Loads the sale ticket idTicket of date fechaInicio: fills monto, descuento, idUsuario,
        /// nombreUsuario and estatus, and leaves its lines in Globales.oQuery.Resultado (columns
        /// above). 0 = found.
        /// </summary>
        public int BuscarTicket()
        {
            Operacion = 3;
            if (!Ejecutar(Parametros())) return 1;
            var fila = Globales.oQuery.Resultado.Rows[0];
            monto = double.Parse(fila["monto"].ToString());
            descuento = double.Parse(fila["descuento"].ToString());
            idUsuario = int.Parse(fila["idUsuario"].ToString());
            nombreUsuario = fila["nombreUsuario"].ToString();
            estatus = int.Parse(fila["estatus"].ToString());
            return 0;
        }

        private static string[] ParametrosAtipica(int operacion, int tipo, string ticket, string fecha, string observacion, int idUsuario)
        {
            return new string[10] { operacion.ToString(), ticket, "0", "0", idUsuario.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString(),
                tipo.ToString(), "", fecha, observacion };
        }

        private static void MarcarEtiqueta(Label lblEstatus, string textoEstatus)
        {
            lblEstatus.Text = textoEstatus + " - ATIPICA";
        }

        /// <summary>
        /// When the document (tipo 1 = sale ticket) of that number and date is marked atypical, the
        /// label shows the status text followed by "ATIPICA".
        /// </summary>
        public static void buscarVentaAtipica(int tipo, string ticket, string fecha, Label lblEstatus, string textoEstatus)
        {
            if (Ejecutar(ParametrosAtipica(40, tipo, ticket, fecha, "", 0)) && Globales.oQuery.Resultado.Rows[0][0].ToString() == "1")
                MarcarEtiqueta(lblEstatus, textoEstatus);
        }

        /// <summary>
        /// Stores the atypical mark with its remark and the authorizing user, then marks the label.
        /// </summary>
        public static void marcarVentaAtipica(int tipo, string ticket, string fecha, string observacion, int idUsuario, Label lblEstatus, string textoEstatus)
        {
            if (Ejecutar(ParametrosAtipica(41, tipo, ticket, fecha, observacion, idUsuario)) && Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                MarcarEtiqueta(lblEstatus, textoEstatus);
            else
                MessageBox.Show("No se pudo marcar la venta como atípica.", "Ventas");
        }
    }
}
