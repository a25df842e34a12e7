/*
 * Exercises the Venta class directly against the database, without the window: numbering and
 * saving sales and returns, stock after each save and cancellation, paying, reading back and
 * marking as unusual. Guardar mirrors the window's two steps: ObtenerTicket under operation 10 or
 * 20, then GuardarVenta under 1 or 21. Later steps reuse the same Venta object, changing
 * Operacion, cadenaInsert and fechaInicio before each CancelarVenta call. The statuses read back
 * are 1 after saving, 2 after cancelling and 3 after paying.
 */
using System;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class VentaTests
    {
        /// <summary>
        /// Creates a product at 15.50 with the given stock; referencia links it to another product,
        /// whose stock a return of this one then moves.
        /// </summary>
        static Productos Producto(double existencia, int referencia = 0)
        {
            Ayuda.Sesion();
            string codigo = Ayuda.Unico("T");
            Globales.Accion = 2;
            var p = new Productos { codigoInterno = codigo, codigoBarra = "B" + codigo, descripcion = "MARTILLO " + codigo, precioVenta = 15.5, cantidad = existencia, productoReferencia = referencia };
            Assert.Equal(0, p.GuardarProducto());
            Globales.Accion = -1;
            return p;
        }

        static double Existencia(Productos p)
        {
            return Convert.ToDouble(Ayuda.Valor("select existencia from productos where idProducto=@p0 and idSucursal=1", p.idProducto));
        }

        static object Columna(string columna, Venta v, int tipo = 1)
        {
            return Ayuda.Valor("select " + columna + " from ventas where idTicket=@p0 and tipoVenta=@p1 and idSucursal=1", v.idTicket, tipo);
        }

        /// <summary>Numera y guarda el ticket como lo hace guardarVenta de la ventana principal.</summary>
        static Venta Guardar(bool devolucion, string renglones)
        {
            // monto is fixed at 31 whatever the rows add up to; the rows alone drive stock.
            var v = new Venta { Operacion = devolucion ? 20 : 10, monto = 31, idUsuario = Globales.Usuario, idSucursal = 1, idTipoPago = 1, nombreUsuario = "JUAN" };
            Assert.True(v.ObtenerTicket() > 0);
            v.cadenaInsert = renglones;
            v.Operacion = devolucion ? 21 : 1;
            Assert.Equal(0, v.GuardarVenta());
            return v;
        }

        [Fact]
        public void UnaVentaSeNumeraGuardaSusRenglonesBajaExistenciaSeCancelaYSePaga()
        {
            var martillo = Producto(10);
            var clavo = Producto(100);
            // The first ticket sells 2 hammers and half a nail, and the second sells one more
            // hammer, so stock goes 10 − 2 − 1 = 7 and 100 − 0.5 = 99.5.
            var primera = Guardar(false, martillo.idProducto + "|2|15.50|31.00;" + clavo.idProducto + "|0.5|4.00|2.00;");
            var segunda = Guardar(false, martillo.idProducto + "|1|15.50|15.50;");
            // Tickets are numbered consecutively.
            Assert.Equal(primera.idTicket + 1, segunda.idTicket);
            Assert.Equal(2L, Convert.ToInt64(Ayuda.Valor("select count(*) from productosventa where idTicket=@p0 and tipoVenta=1 and idSucursal=1", primera.idTicket)));
            Assert.Equal(7.0, Existencia(martillo));
            Assert.Equal(99.5, Existencia(clavo));
            Assert.Equal(1, Convert.ToInt32(Columna("estatus", primera)));

            // Cancelación (frmPuntoDeVenta.Impresion.cs: operación 12, motivo en cadenaInsert, quien autoriza).
            primera.Operacion = 12;
            primera.cadenaInsert = "el cliente se arrepintió";
            primera.idUsuario = Globales.Usuario;
            Assert.Equal(0, primera.CancelarVenta());
            Assert.Equal(2, Convert.ToInt32(Columna("estatus", primera)));
            Assert.Equal("el cliente se arrepintió", Columna("motivoCancelacion", primera));
            Assert.Equal(Globales.Usuario, Convert.ToInt32(Columna("idUsuarioCancela", primera)));
            // Cancelling the first ticket returns its 2 hammers and 0.5 nail: 7 + 2 = 9, and 99.5
            // + 0.5 = 100.
            Assert.Equal(9.0, Existencia(martillo));
            Assert.Equal(100.0, Existencia(clavo));
            // A second cancellation of the same ticket returns 1.
            Assert.Equal(1, primera.CancelarVenta());

            // Pago (frmPuntoDeVenta.Envios.cs: operación 24 con la fecha del ticket); un ticket cancelado no se paga.
            segunda.cadenaInsert = "";
            segunda.fechaInicio = DateTime.Now.ToString("yyyy-MM-dd");
            segunda.Operacion = 24;
            // Paying needs the ticket's date in fechaInicio. A second payment, and a payment of
            // the cancelled ticket, both return 1.
            Assert.Equal(0, segunda.CancelarVenta());
            Assert.Equal(3, Convert.ToInt32(Columna("estatus", segunda)));
            Assert.Equal(1, segunda.CancelarVenta());
            primera.fechaInicio = segunda.fechaInicio;
            primera.Operacion = 24;
            Assert.Equal(1, primera.CancelarVenta());

            // Lectura para reimprimir: encabezado, estatus y renglones.
            var leida = new Venta { idTicket = primera.idTicket, fechaInicio = segunda.fechaInicio };
            Assert.Equal(0, leida.BuscarTicket());
            Assert.Equal(2, leida.estatus);
            Assert.Equal("JUAN", leida.nombreUsuario);
            // BuscarTicket leaves the rows in Globales.oQuery.Resultado with the hammer first;
            // searching with another date finds nothing and returns 1.
            Assert.Equal(2, Globales.oQuery.Resultado.Rows.Count);
            Assert.Equal(martillo.codigoInterno, Globales.oQuery.Resultado.Rows[0]["codigoInterno"].ToString());
            Assert.Equal(1, new Venta { idTicket = primera.idTicket, fechaInicio = "2001-01-01" }.BuscarTicket());
        }

        [Fact]
        public void UnaDevolucionSubeLaExistenciaDelProductoReferenciadoYSuCancelacionLaRegresa()
        {
            var caja = Producto(5);
            var pieza = Producto(0, caja.idProducto);
            // Returning 3 pieces raises the referenced box from 5 to 8 while the piece itself
            // stays at 0; cancelling under operation 23 takes the 3 back off the box.
            var devolucion = Guardar(true, pieza.idProducto + "|3|15.50|46.50;");
            Assert.Equal(8.0, Existencia(caja));
            Assert.Equal(0.0, Existencia(pieza));
            Assert.Equal(1, Convert.ToInt32(Columna("estatus", devolucion, 2)));

            devolucion.Operacion = 23;
            devolucion.cadenaInsert = "devolución equivocada";
            Assert.Equal(0, devolucion.CancelarVenta());
            Assert.Equal(5.0, Existencia(caja));
            Assert.Equal(2, Convert.ToInt32(Columna("estatus", devolucion, 2)));
        }

        [Fact]
        public void LaMarcaAtipicaSeGuardaYSeMuestraEnLaEtiqueta()
        {
            var p = Producto(3);
            var v = Guardar(false, p.idProducto + "|1|15.50|15.50;");
            string fecha = DateTime.Now.ToString("yyyy-MM-dd");
            var etiqueta = new Label { Text = "Impreso" };
            // buscarVentaAtipica leaves the label unchanged while the ticket has no mark. After
            // marcarVentaAtipica, the mark is appended after the current text, as in Pagado -
            // ATIPICA, and the note is stored in ventasatipicas under type 1.
            Venta.buscarVentaAtipica(1, v.idTicket.ToString(), fecha, etiqueta, etiqueta.Text);
            Assert.Equal("Impreso", etiqueta.Text);

            Venta.marcarVentaAtipica(1, v.idTicket.ToString(), fecha, "compra inusual", Globales.Usuario, etiqueta, etiqueta.Text);
            Assert.True(etiqueta.Text.IndexOf("ATIPICA") > 0);
            Assert.Equal("compra inusual", Ayuda.Valor("select observacion from ventasatipicas where tipo=1 and folio=@p0 and fecha=@p1 and idSucursal=1", v.idTicket, fecha));

            var otra = new Label { Text = "Pagado" };
            Venta.buscarVentaAtipica(1, v.idTicket.ToString(), fecha, otra, otra.Text);
            Assert.Equal("Pagado - ATIPICA", otra.Text);
        }
    }
}
