/*
 * Integration tests that drive the stock windows (min/max recalculation, internal note, Excel
 * price update, ABC classification and order loading) through their controls on an STA thread,
 * then check the database and the alerts gathered in Ayuda.Mensajes. Helpers first write the test
 * data through the same classes the application uses: Productos, Venta and Pedido. Each test calls
 * Ayuda.Sesion before touching any data. Excel files go to the temp folder, are read back with
 * EPPlus and are deleted at the end of the test.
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
    /// Recálculo de mínimos y máximos, nota interna, actualización de precios por Excel, clasificación ABC y carga
    /// de pedidos, por sus ventanas. Cada prueba usa sus propios productos, tickets y pedidos.
    /// </summary>
    public class ExistenciasTests
    {
        /// <summary>
        /// Saves a product under a fresh code from Ayuda.Unico, used as both internal and barcode,
        /// with purchase price 6 and sale price 10, which the price test relies on. Globales.Accion
        /// is set to 2 before GuardarProducto, and a return of 0 is taken as success.
        /// </summary>
        static Productos Producto(string descripcion, double existencia, int idLinea = 0, double diasSeguridad = 0, double cicloRevision = 0)
        {
            string codigo = Ayuda.Unico("EXI");
            Globales.Accion = 2;
            var p = new Productos { codigoInterno = codigo, codigoBarra = codigo, descripcion = descripcion, descripcion2 = "Detalle " + codigo,
                ubicacion = "Z1", precioVenta = 10, precioCompra = 6, cantidad = existencia, idLinea = idLinea, fechaAlta = DateTime.Now.ToString("yyyy-MM-dd"),
                cantidadVenta = 1, diasSeguridad = diasSeguridad, cicloRevision = cicloRevision, disponibleEnSucursal = 1 };
            Assert.Equal(0, p.GuardarProducto());
            return p;
        }

        /// <summary>Ticket de venta (o devolución) de un renglón guardado con Venta; regresa su número.</summary>
        static int Ticket(int idProducto, double cantidad, double precio = 10, bool devolucion = false)
        {
            // The ticket number is requested with operation 10 (sale) or 20 (return), and the row
            // is then saved with operation 1 or 21.
            var venta = new Venta { Operacion = devolucion ? 20 : 10 };
            Assert.True(venta.ObtenerTicket() > 0);
            venta.Operacion = devolucion ? 21 : 1;
            venta.monto = cantidad * precio;
            venta.idUsuario = Globales.Usuario;
            venta.nombreUsuario = "Caja";
            // Each row is "id|quantity|price|amount;". InvariantCulture keeps the decimal point a
            // dot in any culture, so Ticket(id, 12) writes "id|12|10|120;".
            venta.cadenaInsert = string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3};", idProducto, cantidad, precio, cantidad * precio);
            Assert.Equal(0, venta.GuardarVenta());
            return venta.idTicket;
        }

        static void Cancelar(int ticket)
        {
            // Cancels with operation 12, so the ticket drops out of the sales totals that the
            // later queries read.
            Assert.Equal(0, new Venta { idTicket = ticket, Operacion = 12, idUsuario = Globales.Usuario, cadenaInsert = "prueba" }.CancelarVenta());
        }


        /// <summary>
        /// Sets the range, presses Buscar and returns the grid's DataSource. It is null when the
        /// window bound nothing, which the empty-range tests assert.
        /// </summary>
        static DataTable Consultar(Form ventana, DateTime inicio, DateTime fin)
        {
            Ayuda.Control<DateTimePicker>(ventana, "dtpInicio").Value = inicio;
            Ayuda.Control<DateTimePicker>(ventana, "dtpFin").Value = fin;
            Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
            return (DataTable)Ayuda.Control<DataGridView>(ventana, "dgvDatos").DataSource;
        }

        /// <summary>Contesta el cuadro de Mono para guardar o abrir: el nombre va en el combo del archivo.</summary>
        static void Contestar(Form dialogo, string archivo)
        {
            // Only a plain ComboBox whose text lacks "(*." is taken, which skips the file-type
            // filter box and any ComboBox subclass.
            dialogo.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = archivo;
            dialogo.Controls.OfType<Button>().First(c => c.Text == "Save" || c.Text == "Open").PerformClick();
        }

        static string Archivo(string nombre)
        {
            // A distinct .xlsx path in the temp folder, so repeated runs don't reuse a file.
            return Path.Combine(Path.GetTempPath(), Ayuda.Unico(nombre) + ".xlsx");
        }

        [Fact]
        public void RecalculoFijaMinimoYMaximoConLasVentasDelRangoYListaSoloLoQueCambio()
        {
            Ayuda.Sesion();
            var producto = Producto("Cemento recálculo", 100, 0, 5, 7);
            // 10 días: 12 + 8 vendidos, 2 devueltos; el ticket cancelado no cuenta. Promedio 1.8, mínimo 9, máximo 21.6.
            Ticket(producto.idProducto, 12);
            Ticket(producto.idProducto, 8);
            Ticket(producto.idProducto, 2, 10, true);
            Cancelar(Ticket(producto.idProducto, 5));
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmRecalculo>();
                var fila = Consultar(ventana, DateTime.Today.AddDays(-9), DateTime.Today).Rows.Cast<DataRow>().Single(r => r["Código"].ToString() == producto.codigoInterno);
                Assert.Equal(new[] { 18m, 1.8m, 9m, 21.6m }, new[] { "Vendido", "Promedio diario", "Mínimo", "Máximo" }.Select(c => Convert.ToDecimal(fila[c])));
                // After the first query the values are saved, so the same range again either binds
                // nothing or no longer lists this product.
                var otraVez = Consultar(ventana, DateTime.Today.AddDays(-9), DateTime.Today);
                Assert.True(otraVez == null || otraVez.Rows.Cast<DataRow>().All(r => r["Código"].ToString() != producto.codigoInterno));
            });
            // Read back from the database to confirm the recalculation was persisted, not just
            // shown.
            var guardado = new Productos { idProducto = producto.idProducto };
            Assert.Equal(0, guardado.BuscarProducto());
            Assert.Equal(new[] { 1.8, 9, 21.6 }, new[] { guardado.promedioVentaDiario, guardado.minimo, guardado.maximo });
        }

        [Fact]
        public void RangoVacioOSinVentasLoAvisanYNoHayQueExportar()
        {
            Ayuda.Sesion();
            var producto = Producto("Arena rango vacío", 50, 0, 5, 5);
            Ticket(producto.idProducto, 10);
            Ayuda.EnSta(() =>
            {
                // The end date comes one day before the start date.
                Assert.Null(Consultar(Ayuda.Abrir<frmRecalculo>(), DateTime.Today, DateTime.Today.AddDays(-1)));
                var clasificar = Ayuda.Abrir<frmClasificarProductos>();
                // No sales fall in 1990, so the query returns null and Exportar has nothing to
                // write; the three alerts must arrive in this order.
                Assert.Null(Consultar(clasificar, new DateTime(1990, 1, 1), new DateTime(1990, 1, 2)));
                Ayuda.Control<Button>(clasificar, "btnExportar").PerformClick();
            });
            Assert.Equal(new[] { "El rango de fechas está vacío: la fecha final es anterior a la inicial.", "No hay ventas en el rango indicado.",
                "No hay información que exportar; realice primero la búsqueda." }, Ayuda.Mensajes);
            // None of these cases stores a minimum, so it stays at 0 even though the product sold
            // 10.
            Assert.Equal(0m, Convert.ToDecimal(Ayuda.Valor("SELECT minimo FROM productos WHERE idProducto = @p0 AND idSucursal = 1", producto.idProducto)));
        }

        [Fact]
        public void NotaInternaDescargaLaExistenciaYConUnCodigoAjenoNoDescargaNada()
        {
            Ayuda.Sesion();
            var a = Producto("Clavo nota interna", 20);
            var b = Producto("Tornillo nota interna", 10);
            Func<Productos, decimal> existencia = p => Convert.ToDecimal(Ayuda.Valor("SELECT existencia FROM productos WHERE idProducto = @p0 AND idSucursal = 1", p.idProducto));
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmNotaInterna>();
                var grid = Ayuda.Control<DataGridView>(ventana, "productos");
                grid.Rows.Add(a.codigoInterno, "3");
                grid.Rows.Add(b.codigoInterno, "2.5");
                // The first discharge takes 3 from 20 and 2.5 from 10, and the grid is left with a
                // single row.
                Ayuda.Control<Button>(ventana, "btnDescargar").PerformClick();
                Assert.Equal(1, grid.Rows.Count);
                grid.Rows.Add(a.codigoInterno, "1");
                // A code that doesn't exist blocks the whole note, so the valid row for a is not
                // discharged either. The grid keeps its 3 rows and a stays at 17 instead of 16.
                grid.Rows.Add("NOEXISTE-" + a.codigoInterno, "1");
                Ayuda.Control<Button>(ventana, "btnDescargar").PerformClick();
                Assert.Equal(3, grid.Rows.Count);
            });
            Assert.Equal(new[] { "Se descargó la existencia de los productos de la nota.",
                "No se descargó nada: hay un renglón sin código o con un código que no existe en la sucursal." }, Ayuda.Mensajes);
            Assert.Equal(17m, existencia(a));
            Assert.Equal(7.5m, existencia(b));
        }

        [Fact]
        public void LibroDePreciosEditadoYLeidoCambiaSoloLosPreciosMarcados()
        {
            Ayuda.Sesion();
            string linea = Ayuda.Unico("Precios");
            Globales.Accion = 2;
            Assert.Equal(0, new Lineas { descripcion = linea }.GuardarLineas());
            // The new line's id is read from the second column of the first row of the result left
            // by GuardarLineas.
            int idLinea = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
            var venta = Producto("Brocha precios A", 4, idLinea);
            var compra = Producto("Brocha precios B", 4, idLinea);
            var igual = Producto("Brocha precios C", 4, idLinea);
            string archivo = Archivo("precios");
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmActualizarPrecios>();
                Ayuda.Control<ComboBox>(ventana, "cboLinea").SelectedItem = linea;
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                Assert.Equal(3, ((DataTable)Ayuda.Control<DataGridView>(ventana, "dgvDatos").DataSource).Rows.Count);
                // The export goes through the save dialog, answered by Contestar with archivo. The
                // import below reuses the same answer for the open dialog.
                Ayuda.Control<Button>(ventana, "btnExportar").PerformClick();
                using (var libro = new ExcelPackage(new FileInfo(archivo)))
                {
                    var hoja = libro.Workbook.Worksheets[1];
                    Assert.Equal(new[] { "Precio compra", "Precio venta" }, new[] { hoja.Cells["D1"].Text, hoja.Cells["E1"].Text });
                    Assert.True(hoja.Column(9).Hidden && hoja.Column(12).Hidden);
                    Assert.Equal("IF(D2=I2,0,1)", hoja.Cells["K2"].Formula);
                    hoja.Cells["E2"].Value = 14.5;                          // A: nuevo precio de venta
                    hoja.Cells["D3"].Value = 7.25;                          // B: nuevo precio de compra
                    // Only a description changes for product C, so the import must count just A
                    // and B.
                    hoja.Cells["C4"].Value = "Descripción que no se guarda"; // C: sin precio cambiado
                    libro.Save();
                }
                Ayuda.Control<Button>(ventana, "btnImportar").PerformClick();
            }, dialogo => Contestar(dialogo, archivo));
            // The result message reports 2 products updated.
            Assert.Equal("Productos actualizados: 2", Ayuda.Mensajes.Single());
            Func<Productos, Productos> leer = p => { var q = new Productos { idProducto = p.idProducto }; Assert.Equal(0, q.BuscarProducto()); return q; };
            var a = leer(venta);
            var b = leer(compra);
            var c = leer(igual);
            // Each product keeps its other price: A's purchase price stays 6 and B's sale price
            // stays 10. C keeps both prices, 10 and 6.
            Assert.Equal(new[] { 14.5, 6, 10, 7.25, 10, 6 }, new[] { a.precioVenta, a.precioCompra, b.precioVenta, b.precioCompra, c.precioVenta, c.precioCompra });
            // Other fields survive the import, and C's edited description is not saved.
            Assert.Equal(new[] { venta.descripcion2, "Z1", "Brocha precios C" }, new[] { a.descripcion2, a.ubicacion, c.descripcion });
            Assert.Equal(idLinea, b.idLinea);
            File.Delete(archivo);
        }

        [Fact]
        public void ClasificacionExportadaLlevaLasClasesABC()
        {
            Ayuda.Sesion();
            // Importes 70, 20, 6 y 4: lo acumulado antes de cada uno es 0, 70 %, 90 % y 96 %.
            var productos = new[] { 70, 20, 6, 4 }.Select(n => new { p = Producto("Clasificación " + n, 200), n }).ToList();
            var tickets = productos.Select(x => Ticket(x.p.idProducto, x.n, 1)).ToList();
            // A cancelled 90 for the last product shares the day. If it were counted, that product
            // would total 94 and head the list.
            int cancelado = Ticket(productos[3].p.idProducto, 90, 1);
            Cancelar(cancelado);
            tickets.Add(cancelado);
            // Los tickets pasan a un día sin otras ventas para que sólo cuenten los de la prueba.
            var dia = new DateTime(1995, 1, 1).AddDays(new Random().Next(0, 1800));
            foreach (int t in tickets)
                Ayuda.Valor("UPDATE ventas SET fecha = @p0 WHERE idTicket = @p1 AND tipoVenta = 1 AND idSucursal = 1", dia, t);
            string archivo = Archivo("clasificacion");
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmClasificarProductos>();
                var filas = Consultar(ventana, dia, dia).Rows.Cast<DataRow>().ToList();
                // The rows come back in the same order as the products, by amount from 70 down to
                // 4.
                Assert.Equal(productos.Select(x => x.p.codigoInterno), filas.Select(r => r["Código"].ToString()));
                Ayuda.Control<Button>(ventana, "btnExportar").PerformClick();
            }, dialogo => Contestar(dialogo, archivo));
            using (var libro = new ExcelPackage(new FileInfo(archivo)))
            {
                var hoja = libro.Workbook.Worksheets[1];
                Assert.Equal("Clase", hoja.Cells["G3"].Text);
                // Rows 4 to 7 of column G hold the classes, with the header in G3.
                Assert.Equal(new[] { "A", "A", "B", "C" }, Enumerable.Range(4, 4).Select(f => hoja.Cells[f, 7].Text));
                Assert.Equal(new[] { 70m, 20m, 6m, 4m }, Enumerable.Range(4, 4).Select(f => hoja.Cells[f, 3].GetValue<decimal>()));
                // E4 holds the first product's share, 70 / 100 = 0.7. Column F holds the running
                // total: 0.9 after the second product and 1 after the last.
                Assert.Equal(new[] { 0.7m, 0.9m, 1m }, new[] { hoja.Cells["E4"], hoja.Cells["F5"], hoja.Cells["F7"] }.Select(c => c.GetValue<decimal>()));
                Assert.Equal("0.00%", hoja.Cells["E4"].Style.Numberformat.Format);
                // The total in C9 is a SUM formula over C4:C7, leaving one row blank after the
                // data.
                Assert.Equal("SUM(C4:C7)", hoja.Cells["C9"].Formula);
            }
            File.Delete(archivo);
        }

        [Fact]
        public void PedidoCargadoMuestraClienteRenglonesTotalYEstatus()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("Cliente pedido");
            // The phone is the first 12 characters of a value from Ayuda.Unico.
            string telefono = Ayuda.Unico("81").Substring(0, 12);
            var cliente = new string[19];
            // An array of 19 values is passed to accionesClientes. Only positions 0, 2, 3 and 18
            // are filled, and the rest stay null.
            cliente[0] = "2"; cliente[2] = nombre; cliente[3] = telefono; cliente[18] = "1";
            Globales.oQuery.Limpiar();
            Assert.Equal(0, Globales.oQuery.EjecutarAccion("accionesClientes", cliente));
            // The new client's id is read from the idCliente column of the result.
            int idCliente = Convert.ToInt32(Globales.oQuery.Resultado.Rows[0]["idCliente"]);
            var martillo = Producto("Martillo pedido", 10);
            var pinzas = Producto("Pinzas pedido", 10);
            var pedido = new Pedido { idCliente = idCliente, telefono = telefono, idUsuario = Globales.Usuario, nombreUsuario = "Caja", monto = 406 };
            // ObtenerFolio must both return the folio and store it in idPedido, otherwise the
            // search by folio below finds nothing.
            Assert.Equal(pedido.ObtenerFolio(), pedido.idPedido);
            // Each row is "id,100,2;". The fifth cell for pinzas must show 150, which is 50 × 3,
            // formatted with "N".
            pedido.cadenaInsert = string.Format("{0},100,2;{1},50,3;", martillo.idProducto, pinzas.idProducto);
            Assert.Equal(0, pedido.GuardarPedido());
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmCargarPedido>();
                Func<string, string> texto = nombreControl => Ayuda.Control<Label>(ventana, nombreControl).Text;
                Ayuda.Control<TextBox>(ventana, "txtFolio").Text = pedido.idPedido.ToString();
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                var filas = Ayuda.Control<DataGridView>(ventana, "productos").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { martillo.codigoInterno, pinzas.codigoInterno }, filas.Select(r => r.Cells[0].Value.ToString()));
                Assert.Equal(150.ToString("N"), filas[1].Cells[4].Value);
                Assert.Contains(nombre, texto("lblCliente"));
                // The total label shows the monto given to the order, 406. The status reads "Sin
                // imprimir" while the order is still uncancelled.
                Assert.Equal(new[] { 406.ToString("N"), "Sin imprimir" }, new[] { texto("lblTotal"), texto("lblEstatus") });
                // The order is cancelled outside the window, and a new search must pick up the
                // changed status.
                Assert.Equal(0, new Pedido { idPedido = pedido.idPedido }.CancelarPedido());
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                Assert.Equal("Cancelado", texto("lblEstatus"));
                // Folio 0 finds nothing: the client label is emptied and a single alert names the
                // folio.
                Ayuda.Control<TextBox>(ventana, "txtFolio").Text = "0";
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                Assert.Equal("", texto("lblCliente"));
            });
            Assert.Equal("No se encontró el pedido 0.", Ayuda.Mensajes.Single());
        }
    }
}
