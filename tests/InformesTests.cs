/*
 * Builds products, tickets, cancellations, returns and order notes through the program's own
 * classes, then opens each report window, presses Buscar and checks the rows, totals and messages
 * it shows. Small helpers share one price of 10 per unit, so every expected amount is a quantity
 * times 10. Data-making helpers assert a 0 result from each save, so a failed save stops the test
 * before any window opens. Window work runs inside Ayuda.EnSta; where an export opens a save
 * dialog, a second delegate fills the file name and presses Save.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    /// <summary>
    /// Ventanas de reportes sobre tickets, devoluciones y pedidos que crean las clases del programa. Cada prueba
    /// filtra por su propio producto, usuario o folio para que las filas de otras pruebas no cuenten.
    /// </summary>
    public class InformesTests
    {
        /// <summary>
        /// Today's date as yyyy-MM-dd, used both as the product's registration date and to match
        /// the Fecha column of the payment-type report.
        /// </summary>
        static string Hoy { get { return DateTime.Now.ToString("yyyy-MM-dd"); } }

        static int Producto(string codigo, string descripcion, double existencia, int idLinea = 0)
        {
            // Globales.Accion is set to 2 before GuardarProducto, and callers that save Lineas or
            // Productos directly set it the same way.
            Globales.Accion = 2;
            // A sale price of 10 is what makes ticket amounts quantity × 10 in every test; the
            // returned idProducto is read from the object after the save.
            var p = new Productos { codigoInterno = codigo, codigoBarra = codigo, descripcion = descripcion, precioVenta = 10,
                cantidad = existencia, idLinea = idLinea, fechaAlta = Hoy, cantidadVenta = 1, disponibleEnSucursal = 1 };
            Assert.Equal(0, p.GuardarProducto());
            return p.idProducto;
        }

        static int Ticket(bool devolucion, int idProducto, double cantidad, string atiende, int tipoPago = 1)
        {
            // A ticket takes two steps: Operacion 10 (20 for a return) fetches the next ticket
            // number, which must be positive, then Operacion 1 (21 for a return) saves the sale
            // under it.
            var venta = new Venta { Operacion = devolucion ? 20 : 10 };
            Assert.True(venta.ObtenerTicket() > 0);
            venta.Operacion = devolucion ? 21 : 1;
            venta.monto = cantidad * 10;
            venta.idUsuario = Globales.Usuario;
            venta.idTipoPago = tipoPago;
            venta.nombreUsuario = atiende;
            // One line of the form id|quantity|price|amount; with invariant culture so decimals
            // use a dot; product 5 with quantity 2 gives "5|2|10|20;".
            venta.cadenaInsert = string.Format(CultureInfo.InvariantCulture, "{0}|{1}|10|{2};", idProducto, cantidad, cantidad * 10);
            Assert.Equal(0, venta.GuardarVenta());
            return venta.idTicket;
        }

        /// <summary>Operación 12/23 cancela (motivo en cadenaInsert), 24 registra el pago del ticket de hoy.</summary>
        static void Cambiar(int ticket, int operacion, string motivo = "")
        {
            // The same CancelarVenta call serves cancellation and payment; the motive travels in
            // cadenaInsert, and fechaInicio is today's date.
            var venta = new Venta { idTicket = ticket, Operacion = operacion, idUsuario = Globales.Usuario, cadenaInsert = motivo, fechaInicio = Hoy };
            Assert.Equal(0, venta.CancelarVenta());
        }


        /// <summary>Pulsa Buscar y regresa lo que muestra la cuadrícula (null si no muestra nada).</summary>
        static DataTable Buscar(Form ventana)
        {
            Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
            // The cast assumes the grid is bound to a DataTable; a null DataSource passes through
            // as null.
            return (DataTable)Ayuda.Control<DataGridView>(ventana, "dgvDatos").DataSource;
        }

        static string Total(Form ventana)
        {
            // The label holds both the record count and the amount, so tests check it with
            // Contains.
            return Ayuda.Control<Label>(ventana, "lblTotal").Text;
        }

        [Fact]
        public void VentasDelDiaListaLosTicketsDelUsuarioSinLosCancelados()
        {
            // Four tickets are made for a unique cashier name: paid (2 units), printed (3),
            // cancelled (1), plus a 4-unit ticket under another name that the user filter must
            // exclude.
            Ayuda.Sesion();
            string atiende = Ayuda.Unico("Caja");
            int idProducto = Producto(Ayuda.Unico("INF"), "Martillo informe", 50);
            int pagado = Ticket(false, idProducto, 2, atiende);
            int impreso = Ticket(false, idProducto, 3, atiende);
            Cambiar(pagado, 24);
            Cambiar(Ticket(false, idProducto, 1, atiende), 12, "error de captura");
            Ticket(false, idProducto, 4, Ayuda.Unico("Otro"));
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmListaVenta>();
                Ayuda.Control<TextBox>(ventana, "txtUsuario").Text = atiende;
                var tabla = Buscar(ventana);
                // Only the paid and printed tickets remain, in creation order; the cancelled one
                // is left out even though it belongs to the same cashier.
                Assert.Equal(new[] { pagado, impreso }, tabla.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["Ticket"])));
                Assert.Equal(new[] { "Pagado", "Impreso" }, tabla.Rows.Cast<DataRow>().Select(r => r["Estatus"].ToString()));
                Assert.Contains("Registros: 2", Total(ventana));
                // The total is (2 + 3) × 10 = 50, formatted with N2 in the current culture, as the
                // window shows it.
                Assert.Contains(50m.ToString("N2"), Total(ventana));
            });
        }

        [Fact]
        public void CancelacionesYDevolucionesMuestranMotivoYQuienAutorizo()
        {
            // The report is not filtered here, so each check picks its own rows by ticket number
            // and ignores other tests' rows.
            Ayuda.Sesion();
            string motivo = Ayuda.Unico("Motivo");
            int idProducto = Producto(Ayuda.Unico("INF"), "Pinzas informe", 20);
            int cancelado = Ticket(false, idProducto, 2, "Caja");
            Cambiar(cancelado, 12, motivo);
            int devolucion = Ticket(true, idProducto, 1, "Caja");
            int devolucionCancelada = Ticket(true, idProducto, 1, "Caja");
            Cambiar(devolucionCancelada, 23, "no procede");
            Ayuda.EnSta(() =>
            {
                var filas = Buscar(Ayuda.Abrir<frmReporteCancelacionesDevoluciones>()).Rows.Cast<DataRow>().ToList();
                // The 2-unit cancelled ticket must show the unique motive, the authorizing user
                // "admin" and an amount of 2 × 10 = 20.
                var fila = filas.Single(r => r["Tipo"].ToString() == "Cancelación" && Convert.ToInt32(r["Ticket"]) == cancelado);
                Assert.Equal(motivo, fila["Motivo"]);
                Assert.Equal("admin", fila["Autorizó"]);
                Assert.Equal(20m, fila["Importe"]);
                Assert.Single(filas, r => r["Tipo"].ToString() == "Devolución" && Convert.ToInt32(r["Ticket"]) == devolucion);
                // A return cancelled with operation 23 must disappear from the list, while the
                // active return stays exactly once.
                Assert.DoesNotContain(filas, r => r["Tipo"].ToString() == "Devolución" && Convert.ToInt32(r["Ticket"]) == devolucionCancelada);
            });
        }

        [Fact]
        public void VentasPorProductoRestanDevolucionesYFiltranPorFamilia()
        {
            Ayuda.Sesion();
            string codigo = Ayuda.Unico("INF");
            string familia = Ayuda.Unico("Familia");
            Globales.Accion = 2;
            // The new family's id is read from column 1 of the first row that the save leaves in
            // Globales.oQuery.Resultado.
            Assert.Equal(0, new Lineas { descripcion = familia }.GuardarLineas());
            int idLinea = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
            int idProducto = Producto(codigo, "Taladro informe", 30, idLinea);
            // Sales of 3 and 2 count, the 4-unit sale is cancelled and the 1-unit return is
            // subtracted: 3 + 2 − 1 = 4 units, 40 in amount.
            Ticket(false, idProducto, 3, "Caja");
            Ticket(false, idProducto, 2, "Caja");
            Cambiar(Ticket(false, idProducto, 4, "Caja"), 12, "cancelado");
            Ticket(true, idProducto, 1, "Caja");
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmReporteProductos>();
                var cboLinea = Ayuda.Control<ComboBox>(ventana, "cboLinea");
                cboLinea.SelectedItem = familia;
                // Filtering by the unique family must leave only this product's row.
                var fila = Buscar(ventana).Rows.Cast<DataRow>().Single();
                Assert.Equal(codigo, fila["Código"]);
                Assert.Equal(4m, Convert.ToDecimal(fila["Cantidad"]));
                Assert.Equal(40m, Convert.ToDecimal(fila["Importe"]));
                // Index 0 clears the family filter; the code filter alone must still find a single
                // row.
                cboLinea.SelectedIndex = 0;
                Ayuda.Control<TextBox>(ventana, "txtCodigo").Text = codigo;
                Assert.Equal(1, Buscar(ventana).Rows.Count);
            });
        }

        [Fact]
        public void ListadoDeProductosOrdenaPorFamiliaYSeExportaAExcel()
        {
            Ayuda.Sesion();
            string familia = Ayuda.Unico("Familia");
            // Accion is set to 2 so that GuardarLineas adds a new family.
            Globales.Accion = 2;
            Assert.Equal(0, new Lineas { descripcion = familia }.GuardarLineas());
            int idLinea = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
            string a = Ayuda.Unico("INFA"), b = Ayuda.Unico("INFB");
            Producto(a, "Zapapico", 5, idLinea);
            // Two products in the same family: a (Zapapico, stock 5) and b (Azadón, stock 9).
            int idB = Producto(b, "Azadón", 9, idLinea);
            // Una pieza que guarda su existencia en b: se lista y se ordena con la de b.
            string pieza = Ayuda.Unico("INFC");
            // Set again before this direct save, the same way Producto does it.
            Globales.Accion = 2;
            Assert.Equal(0, new Productos { codigoInterno = pieza, codigoBarra = pieza, descripcion = "Azadón pieza", idLinea = idLinea, fechaAlta = Hoy,
                productoReferencia = idB }.GuardarProducto());
            string archivo = Path.Combine(Path.GetTempPath(), Ayuda.Unico("listado") + ".xlsx");
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmListaProductos>();
                Ayuda.Control<ComboBox>(ventana, "cboLinea").SelectedItem = familia;
                var orden = Ayuda.Control<ComboBox>(ventana, "cboOrden");
                orden.SelectedIndex = 1;
                // Orders 1 and 2 both put b, its piece and then a; order 2 also shows the piece
                // with b's stock of 9.
                Assert.Equal(new[] { b, pieza, a }, Buscar(ventana).Rows.Cast<DataRow>().Select(r => r["Código"].ToString()));
                orden.SelectedIndex = 2;
                var filas = Buscar(ventana).Rows.Cast<DataRow>().ToList();
                Assert.Equal(new[] { b, pieza, a }, filas.Select(r => r["Código"].ToString()));
                Assert.Equal(9m, Convert.ToDecimal(filas[1]["Existencia"]));
                orden.SelectedIndex = 0;
                // Order 0 lists a, b, piece, and the export below writes the rows of this last
                // search.
                Assert.Equal(new[] { a, b, pieza }, Buscar(ventana).Rows.Cast<DataRow>().Select(r => r["Código"].ToString()));
                Ayuda.Control<Button>(ventana, "btnExportar").PerformClick();
            }, dialogo =>
            {
                // El cuadro para guardar de Mono: el nombre va en el combo que trae el .xlsx propuesto.
                dialogo.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx")).Text = archivo;
                dialogo.Controls.OfType<Button>().First(c => c.Text == "Save").PerformClick();
            });
            // Row 1 of the first sheet holds headers, row 2 is a, and column C of row 3 is b's
            // description, matching the order-0 search.
            using (var libro = new ExcelPackage(new FileInfo(archivo)))
            {
                var hoja = libro.Workbook.Worksheets[1];
                Assert.Equal("Código", hoja.Cells["A1"].Text);
                Assert.Equal(a, hoja.Cells["A2"].Text);
                Assert.Equal("Azadón", hoja.Cells["C3"].Text);
            }
            // Deleted only when every assertion passes; a failure leaves the temporary file in
            // place.
            File.Delete(archivo);
        }

        [Fact]
        public void VentasPorFormaDePagoCuentanTicketsYPagados()
        {
            Ayuda.Sesion();
            int idProducto = Producto(Ayuda.Unico("INF"), "Llave informe", 10);
            // Declared outside so the delegate built inside the window body can capture the window
            // and be called again after new tickets exist.
            Func<bool, decimal[]> leer = null;
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmReportesVarios>();
                Ayuda.Control<ComboBox>(ventana, "cboFormaPago").SelectedItem = "Transferencia";
                leer = soloPagados =>
                {
                    Ayuda.Control<CheckBox>(ventana, "chkSoloPagados").Checked = soloPagados;
                    // With no grid data or no row for today, it returns three zeros instead of
                    // failing.
                    var fila = Buscar(ventana)?.Rows.Cast<DataRow>().SingleOrDefault(r => r["Fecha"].ToString() == Hoy);
                    return fila == null ? new decimal[3] : new[] { Convert.ToDecimal(fila["Tickets"]), Convert.ToDecimal(fila["Pagados"]), Convert.ToDecimal(fila["Importe"]) };
                };
                // Other tests may add tickets today, so expectations are built as differences from
                // these baselines.
                var antes = leer(false);
                var antesPagados = leer(true);
                // Of the four tickets, only those with payment type 3 are expected to count: 1
                // unit paid, 2 units unpaid, 5 units cancelled; the type-1 ticket stays out.
                Cambiar(Ticket(false, idProducto, 1, "Caja", 3), 24);
                Ticket(false, idProducto, 2, "Caja", 3);
                Cambiar(Ticket(false, idProducto, 5, "Caja", 3), 12, "cancelado");
                Ticket(false, idProducto, 7, "Caja", 1);
                // All tickets: +2 tickets (cancelled left out), +1 paid, +(1 + 2) × 10 = 30 in
                // amount.
                Assert.Equal(new[] { antes[0] + 2, antes[1] + 1, antes[2] + 30 }, leer(false));
                // Paid only: the single paid ticket gives +1, +1 and +10.
                Assert.Equal(new[] { antesPagados[0] + 1, antesPagados[1] + 1, antesPagados[2] + 10 }, leer(true));
            });
        }

        /// <summary>Nota de tipo 1 pedido (GuardarPedido), 2 crédito o 4 nota sin envío (GuardarCredito).</summary>
        static int Nota(int tipoNota, int idCliente, double monto)
        {
            // The phone number is built from the client id; the note's lines are left empty.
            var pedido = new Pedido { idCliente = idCliente, telefono = "81" + idCliente, monto = monto, idUsuario = Globales.Usuario,
                nombreUsuario = "Caja", cadenaInsert = "" };
            // ObtenerFolio must return the same folio it stores in idPedido.
            Assert.Equal(pedido.ObtenerFolio(), pedido.idPedido);
            // Globales.TipoNota is set before saving; type 1 goes through GuardarPedido, and any
            // other type goes through GuardarCredito.
            Globales.TipoNota = tipoNota;
            Assert.Equal(0, tipoNota == 1 ? pedido.GuardarPedido() : pedido.GuardarCredito());
            return pedido.idPedido;
        }

        [Fact]
        public void PedidosDelClienteConElFolioMuestranTodasSusNotas()
        {
            Ayuda.Sesion();
            // Eight digits from position 2 of the unique text become the client id; the test also
            // uses cliente + 1.
            int cliente = int.Parse(Ayuda.Unico("").Substring(2, 8));
            int pedido = Nota(1, cliente, 100), credito = Nota(2, cliente, 250), nota = Nota(4, cliente, 40);
            int cancelado = Nota(1, cliente, 70);
            Assert.Equal(0, new Pedido { idPedido = cancelado }.CancelarPedido());
            // A note for the neighbouring client and one with client 0 must not appear when
            // searching by this client's folio.
            Nota(1, cliente + 1, 999);
            int sinCliente = Nota(4, 0, 15);
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmPedidoCliente>();
                var folio = Ayuda.Control<TextBox>(ventana, "txtFolio");
                folio.Text = credito.ToString();
                var filas = Buscar(ventana).Rows.Cast<DataRow>().ToList();
                // A search by the credit's folio lists all four notes of the same client in folio
                // order, the cancelled one included.
                Assert.Equal(new[] { pedido, credito, nota, cancelado }, filas.Select(r => Convert.ToInt32(r["Folio"])));
                Assert.Equal(new[] { "Pedido", "Crédito", "Nota sin envío", "Pedido" }, filas.Select(r => r["Tipo"].ToString()));
                Assert.Equal("Cancelado", filas[3]["Estatus"]);
                // The total leaves out the cancelled note: 100 + 250 + 40 = 390.
                Assert.Contains(390m.ToString("N2"), Total(ventana));
                folio.Text = sinCliente.ToString();
                // A note with client 0 is shown alone when searched by its own folio.
                Assert.Equal(sinCliente, Convert.ToInt32(Buscar(ventana).Rows.Cast<DataRow>().Single()["Folio"]));
                folio.Text = "";
                // With the folio empty the search is not limited to one client, so the client-0
                // note appears among the rows.
                Assert.Contains(Buscar(ventana).Rows.Cast<DataRow>(), r => Convert.ToInt32(r["Folio"]) == sinCliente);
            });
        }

        [Fact]
        public void SinInformacionLaVentanaLoAvisaYNoExporta()
        {
            Ayuda.Sesion();
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmListaVenta>();
                // A 2001 date range is used so no rows match.
                Ayuda.Control<DateTimePicker>(ventana, "dtpInicio").Value = new DateTime(2001, 1, 1);
                Ayuda.Control<DateTimePicker>(ventana, "dtpFin").Value = new DateTime(2001, 1, 31);
                Assert.Null(Buscar(ventana));
                Assert.Equal("", Total(ventana));
                Ayuda.Control<Button>(ventana, "btnExportar").PerformClick();
            });
            // Both messages must appear in this order and with nothing else: the empty search,
            // then the export attempt with nothing to write.
            Assert.Equal(new[] { "No se encontró información con los filtros indicados.", "No hay información que exportar; realice primero la búsqueda." }, Ayuda.Mensajes);
        }
    }
}
