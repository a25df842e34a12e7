/*
 * Builds products, suppliers, movements and counts through the program's classes or direct SQL,
 * then drives the inventory, invoice, transfer and count-calendar windows and checks the database
 * and exported workbooks. Stock is read back with SQL for branch 1, and private handlers and
 * fields are reached by reflection when a test needs an event with no button behind it. Exports go
 * to a unique file in the temp folder; GuardarComo answers the save dialog, and the file is read
 * with ExcelPackage once the window body returns. Tests that change Globales.TipoOrden set it
 * before the windows that read it are opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class InventarioTests
    {
        /// <summary>
        /// Uses DateTime.Today, so the text matches the calendar column tags and CURDATE() on the
        /// same day.
        /// </summary>
        private static string Hoy { get { return DateTime.Today.ToString("yyyy-MM-dd"); } }

        /// <summary>Da de alta un producto de la sucursal por la clase Productos.</summary>
        private static Productos Producto(double existencia, string ubicacion = "", int idProveedor = 0)
        {
            Globales.Accion = 2;
            // Every text field is filled (empty where unused); the purchase price of 12.5 is the
            // cost the invoice test types in again.
            var producto = new Productos
            {
                codigoInterno = Ayuda.Unico("IN"), codigoBarra = "", descripcion = "Producto de inventario", descripcion2 = "",
                precioCompra = 12.5, precioVenta = 20, cantidad = existencia, ubicacion = ubicacion, idProveedor = idProveedor,
                cantidadVenta = 1, disponibleEnSucursal = 1, fechaAlta = Hoy, campoAux = "", clasificacion = "", codigoCompuesto = ""
            };
            Assert.Equal(0, producto.GuardarProducto());
            return producto;
        }

        private static int Proveedor(string nombre)
        {
            Globales.Accion = 2;
            // The mnemonic is the last 12 characters of the name, so the name must be at least 12
            // long, or Substring throws.
            Assert.Equal(0, new Proveedor { descripcion = nombre, nemonico = nombre.Substring(nombre.Length - 12) }.GuardarProveedor());
            // The supplier id comes from column 0 of the save's result, unlike the family id,
            // which is read from column 1.
            return int.Parse(Globales.oQuery.Resultado.Rows[0][0].ToString());
        }

        private static double Existencia(Productos producto)
        {
            // The stock is read straight from the table for branch 1, without going through any
            // window.
            return Convert.ToDouble(Ayuda.Valor("SELECT existencia FROM productos WHERE idProducto = @p0 AND idSucursal = 1", producto.idProducto));
        }


        private static void Invocar(object ventana, string metodo, params object[] argumentos)
        {
            // A private instance method of the window runs with the given arguments; a misspelled
            // name makes GetMethod return null, and the call then throws.
            ventana.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ventana, argumentos);
        }

        /// <summary>Atiende el SaveFileDialog de Mono: escribe la ruta en el nombre de archivo y pulsa Save.</summary>
        private static Action<Form> GuardarComo(string ruta)
        {
            return dialogo =>
            {
                // The proposed name is recognised by its .xlsx ending, so exports that suggest
                // another extension would not be matched.
                var controles = dialogo.Controls.Cast<Control>().ToList();
                controles.OfType<ComboBox>().First(c => c.Text.EndsWith(".xlsx")).Text = ruta;
                controles.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            };
        }

        private static string Archivo()
        {
            // A unique name in the temp folder keeps tests from overwriting each other's workbook.
            return Path.Combine(Path.GetTempPath(), Ayuda.Unico("inventario") + ".xlsx");
        }

        [Fact]
        public void UnMovimientoCambiaLaExistenciaYSeVeEnLaLista()
        {
            Ayuda.Sesion();
            // Starting stock 10; index 1 of cboTipo records an outgoing movement of 3, so 10 − 3 =
            // 7.
            var producto = Producto(10);
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmListaMovimientos>();
                Ayuda.Control<Button>(ventana, "btnNuevo").PerformClick();
                Ayuda.Control<TextBox>(ventana, "txtCodigo").Text = producto.codigoInterno;
                Ayuda.Control<ComboBox>(ventana, "cboTipo").SelectedIndex = 1;
                Ayuda.Control<TextBox>(ventana, "txtCantidad").Text = "3";
                Ayuda.Control<TextBox>(ventana, "txtDescripcion").Text = "Merma";
                Ayuda.Control<Button>(ventana, "btnGrabar").PerformClick();
                Assert.Contains("Movimiento registrado.", Ayuda.Mensajes);
                Assert.Equal(7, Existencia(producto));

                var lista = Ayuda.Control<DataGridView>(ventana, "dgvDatos");
                // Last picks the newest row for this code in case the list holds more than one.
                var fila = lista.Rows.Cast<DataGridViewRow>().Last(r => r.Cells["codigo"].Value.ToString() == producto.codigoInterno);
                Assert.Equal("SALIDA", fila.Cells["tipo"].Value.ToString());
                // Ver uno: el detalle muestra la existencia antes y después.
                Invocar(ventana, "dgvDatos_CellDoubleClick", lista, new DataGridViewCellEventArgs(0, fila.Index));
                // The detail label gives stock before and after with three decimals.
                Assert.Contains("10.000 -> 7.000", Ayuda.Control<Label>(ventana, "lblProducto").Text);

                // Una cantidad en cero la rechaza el procedimiento y la existencia no cambia.
                Ayuda.Control<Button>(ventana, "btnNuevo").PerformClick();
                Ayuda.Control<TextBox>(ventana, "txtCodigo").Text = producto.codigoInterno;
                // The quantity box is left untouched after btnNuevo, and the save must be refused.
                Ayuda.Control<Button>(ventana, "btnGrabar").PerformClick();
                // The expected text contains a line break between its two sentences.
                Assert.Contains("No se pudo registrar el movimiento.\nVerifique la cantidad.", Ayuda.Mensajes);
                Assert.Equal(7, Existencia(producto));
            });
        }

        [Fact]
        public void UnPeriodoSinMovimientosLoAvisaYNoDejaExportar()
        {
            Ayuda.Sesion();
            Ayuda.EnSta(() =>
            {
                // Both windows must behave the same: no data for January 1990, Exportar disabled,
                // and one warning each.
                foreach (Form ventana in new Form[] { Ayuda.Abrir<frmListaMovimientos>(), Ayuda.Abrir<frmReporteDeMovimientos>() })
                {
                    Ayuda.Control<DateTimePicker>(ventana, "dtpInicio").Value = new DateTime(1990, 1, 1);
                    Ayuda.Control<DateTimePicker>(ventana, "dtpFin").Value = new DateTime(1990, 1, 31);
                    Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                    Assert.Null(Ayuda.Control<DataGridView>(ventana, "dgvDatos").DataSource);
                    Assert.False(Ayuda.Control<Button>(ventana, "btnExportar").Enabled);
                }
            });
            // Exactly two warnings are required, one for each window.
            Assert.Equal(2, Ayuda.Mensajes.Count(m => m == "No se encontró información en el periodo seleccionado."));
        }

        [Fact]
        public void ElKardexDeUnProductoSeExportaAExcel()
        {
            Ayuda.Sesion();
            var producto = Producto(5);
            // Adds a movement of 4 to the product's stock of 5 directly with the stored procedure,
            // so the sheet later shows 4 and a resulting 9.
            Ayuda.Valor("CALL accionesMovimientos(0, 0, @p0, 4, 'Compra', 1, 1, CURDATE(), 0, 1, CURDATE(), 1)", producto.idProducto);
            string ruta = Archivo();
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmReporteDeMovimientos>();
                var datos = Ayuda.Control<DataGridView>(ventana, "dgvDatos");
                // Todos los productos: 13 columnas, con código y producto; uno solo: 11.
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                Assert.Equal(13, datos.Columns.Count);
                Ayuda.Control<TextBox>(ventana, "txtCodigo").Text = producto.codigoInterno;
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                Assert.Equal(11, datos.Columns.Count);
                Assert.Equal(1, datos.Rows.Count);
                Ayuda.Control<Button>(ventana, "btnExportar").PerformClick();
                // A pause of 500 follows the export click, before the body ends and the file is
                // opened.
                Ayuda.Esperar(500);
            }, GuardarComo(ruta));
            using (var libro = new ExcelPackage(new FileInfo(ruta)))
            {
                // The sheet is named Productos: title in A1, code in row 4, then the header and
                // the movement row with the quantity in column 8 and the resulting stock in column
                // 10.
                var hoja = libro.Workbook.Worksheets["Productos"];
                Assert.Contains("Reporte de Movimientos", hoja.Cells[1, 1].Text);
                Assert.Equal(producto.codigoInterno, hoja.Cells[4, 2].Text);
                Assert.Equal("Entrada", hoja.Cells[5, 8].Text);
                Assert.Equal(4, Convert.ToDouble(hoja.Cells[6, 8].Value));
                Assert.Equal(9, Convert.ToDouble(hoja.Cells[6, 10].Value));
            }
            File.Delete(ruta);
        }

        /// <summary>Captura una factura nueva del proveedor en frmPagos y la graba.</summary>
        private static void CapturarFactura(Form ventana, string proveedor, string numero)
        {
            Ayuda.Control<Button>(ventana, "btnNuevo").PerformClick();
            var combo = Ayuda.Control<ComboBox>(ventana, "cboProveedor");
            // The supplier is chosen by the index of its name; a missing name gives −1 and no
            // selection.
            combo.SelectedIndex = combo.Items.IndexOf(proveedor);
            Ayuda.Control<TextBox>(ventana, "txtFactura").Text = numero;
            Ayuda.Control<TextBox>(ventana, "txtImporte").Text = "1500";
            Ayuda.Control<Button>(ventana, "btnGrabar").PerformClick();
        }

        [Fact]
        public void UnaFacturaConSusProductosSeGuardaYSeEncuentra()
        {
            Ayuda.Sesion();
            string proveedor = Ayuda.Unico("Proveedor ");
            int idProveedor = Proveedor(proveedor);
            // Stock 0 and linked to the new supplier, so the invoice lines come only from this
            // test.
            var producto = Producto(0, "", idProveedor);
            string numero = Ayuda.Unico("F");
            Ayuda.EnSta(() =>
            {
                var pagos = Ayuda.Abrir<frmPagos>();
                CapturarFactura(pagos, proveedor, numero);
                Assert.Contains("Factura guardada.", Ayuda.Mensajes);
                // The new invoice must appear in the grid with status PENDIENTE.
                Assert.Contains(Ayuda.Control<DataGridView>(pagos, "dgvFacturas").Rows.Cast<DataGridViewRow>(),
                    r => r.Cells["Factura"].Value.ToString() == numero && r.Cells["Estatus"].Value.ToString() == "PENDIENTE");

                var ventana = Ayuda.Abrir<frmProductosFactura>();
                Ayuda.Control<TextBox>(ventana, "txtFactura").Text = numero;
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                Assert.StartsWith(proveedor, Ayuda.Control<Label>(ventana, "lblDatos").Text);
                Ayuda.Control<TextBox>(ventana, "txtCodigo").Text = producto.codigoInterno;
                Ayuda.Control<TextBox>(ventana, "txtCantidad").Text = "4";
                Ayuda.Control<TextBox>(ventana, "txtCosto").Text = "12.5";
                // Four units at a cost of 12.5 give a line amount of 50.
                Ayuda.Control<Button>(ventana, "btnAgregar").PerformClick();
                Ayuda.Control<Button>(ventana, "btnGuardar").PerformClick();
                Assert.Contains("Productos de la factura guardados.", Ayuda.Mensajes);
                ventana.Close();

                // The window is opened again so the check reads what was saved, not the rows still
                // in memory.
                ventana = Ayuda.Abrir<frmProductosFactura>();
                Ayuda.Control<TextBox>(ventana, "txtFactura").Text = numero;
                Ayuda.Control<Button>(ventana, "btnBuscar").PerformClick();
                var linea = Ayuda.Control<DataGridView>(ventana, "dgvProductos").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(producto.codigoInterno, linea.Cells["codigo"].Value.ToString());
                Assert.Equal(50, Convert.ToDouble(linea.Cells["importe"].Value));
            });
        }

        [Fact]
        public void UnaFacturaRepetidaDelProveedorSeRechaza()
        {
            Ayuda.Sesion();
            string proveedor = Ayuda.Unico("Proveedor ");
            int idProveedor = Proveedor(proveedor);
            string numero = Ayuda.Unico("F");
            Ayuda.EnSta(() =>
            {
                var pagos = Ayuda.Abrir<frmPagos>();
                CapturarFactura(pagos, proveedor, numero);
                CapturarFactura(pagos, proveedor, numero);
            });
            // The second capture with the same supplier and number must be refused, and exactly
            // one row must exist in the table.
            Assert.Equal(new[] { "Factura guardada.", "La Factura especificada ya existe." }, Ayuda.Mensajes);
            Assert.Equal(1L, Convert.ToInt64(Ayuda.Valor("SELECT COUNT(*) FROM facturas WHERE idProveedor = @p0 AND factura = @p1", idProveedor, numero)));
        }

        /// <summary>Producto del proveedor en su mínimo: existencia 2, mínimo 5, máximo 20 (sugerido 18).</summary>
        private static Productos ProductoBajoMinimo(int idProveedor)
        {
            // Stock 2 against a maximum of 20 is the 18 that the order windows suggest.
            var producto = Producto(2, "", idProveedor);
            // mínimo y máximo solo los calcula el recálculo; aquí se fijan directamente.
            Ayuda.Valor("UPDATE productos SET minimo = 5, maximo = 20 WHERE idProducto = @p0 AND idSucursal = 1", producto.idProducto);
            return producto;
        }

        [Fact]
        public void UnTraspasoSeGuardaSeListaYSeCancela()
        {
            Ayuda.Sesion();
            var producto = ProductoBajoMinimo(0);
            // With PENDIENTES set, frmOrdenCompra opens as a transfer order.
            Globales.TipoOrden = (int)Globales.TipoOrdenTraspaso.PENDIENTES;
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmOrdenCompra>();
                Assert.Equal("Orden de Traspaso", ventana.Text);
                Ayuda.Control<Button>(ventana, "btnGuardar").PerformClick();
                string folio = Ayuda.Control<TextBox>(ventana, "txtFolio").Text;
                Assert.Contains("Traspaso guardado con el folio " + folio + ".", Ayuda.Mensajes);
                // The saved transfer must carry the suggested 18 units for this product.
                Assert.Equal(18, Convert.ToDouble(Ayuda.Valor("SELECT cantidad FROM productosTraspaso WHERE idTraspaso = @p0 AND idProducto = @p1", folio, producto.idProducto)));
                Assert.StartsWith("PENDIENTE", Ayuda.Control<Label>(ventana, "lblEstatus").Text);

                var reporte = Ayuda.Abrir<frmReporteOrdenCompra>();
                Func<decimal> total = () =>
                {
                    Ayuda.Control<Button>(reporte, "btnBuscar").PerformClick();
                    string texto = Ayuda.Control<Label>(reporte, "lblTotal").Text;
                    // The amount is the text after "Total: ", seven characters long, parsed in the
                    // current culture.
                    return decimal.Parse(texto.Substring(texto.IndexOf("Total: ") + 7));
                };
                decimal antes = total();
                // Only this test's folio is looked up, since other transfers may be in the report.
                var fila = Ayuda.Control<DataGridView>(reporte, "dgvDatos").Rows.Cast<DataGridViewRow>().Single(r => r.Cells["Folio"].Value.ToString() == folio);
                decimal monto = Convert.ToDecimal(fila.Cells["Monto"].Value);

                Ayuda.Control<Button>(ventana, "btnCancelarTraspaso").PerformClick();
                Assert.StartsWith("CANCELADO", Ayuda.Control<Label>(ventana, "lblEstatus").Text);
                // El total del reporte deja fuera los cancelados.
                Assert.Equal(antes - monto, total());
                // Uno ya cancelado no se cancela otra vez.
                Ayuda.Control<Button>(ventana, "btnCancelarTraspaso").PerformClick();
                // After the refused second attempt the status stays at 2, and the messages checked
                // below confirm one success and one refusal.
                Assert.Equal(2, Convert.ToInt32(Ayuda.Valor("SELECT estatus FROM traspasos WHERE idTraspaso = @p0", folio)));
            });
            Assert.Contains("Traspaso cancelado.", Ayuda.Mensajes);
            Assert.Contains("No se pudo cancelar el traspaso.", Ayuda.Mensajes);
        }

        [Fact]
        public void LaOrdenDeCompraListaLoDelProveedorYLeeElTipoDeOrdenAlActivarse()
        {
            Ayuda.Sesion();
            string proveedor = Ayuda.Unico("Proveedor ");
            var producto = ProductoBajoMinimo(Proveedor(proveedor));
            // Type 0 opens the window as a supplier purchase order with its supplier combo.
            Globales.TipoOrden = 0;
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmOrdenCompra>();
                var combo = Ayuda.Control<ComboBox>(ventana, "cboProveedor");
                combo.SelectedIndex = combo.Items.IndexOf(proveedor);
                // This supplier has only this product below its minimum, so the grid must hold one
                // row with 20 − 2 = 18 suggested.
                var fila = Ayuda.Control<DataGridView>(ventana, "dgvProductos").Rows.Cast<DataGridViewRow>().Single();
                Assert.Equal(producto.codigoInterno, fila.Cells["codigo"].Value.ToString());
                Assert.Equal(18, Convert.ToDouble(fila.Cells["sugerido"].Value));

                Globales.TipoOrden = (int)Globales.TipoOrdenTraspaso.PENDIENTES;
                // The Activated handler is called directly so the window rereads
                // Globales.TipoOrden without reopening.
                Invocar(ventana, "frmOrdenCompra_Activated", ventana, EventArgs.Empty);
                Assert.Equal("Orden de Traspaso", ventana.Text);
                Assert.False(combo.Visible);
            });
        }

        [Fact]
        public void UnConteoQueAlCargarCaeDespuesDeLaSemanaSeMarcaAlAvanzarEnAmbosCalendarios()
        {
            Ayuda.Sesion();
            string zona = Ayuda.Unico("Z");
            Producto(1, zona);
            // Cada 14 días desde 19 días antes del lunes de esta semana: el siguiente conteo es el miércoles de la próxima.
            DateTime lunes = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            // From lunes − 19, every 14 days: lunes − 5 falls in last week, and the next count is
            // lunes + 9, next week's Wednesday.
            Assert.Equal(0, new CalendarioConteo { opcion = 1, clave = zona, fecha = lunes.AddDays(-19).ToString("yyyy-MM-dd"), parametro = 14 }.GuardarCalendario());
            string miercoles = lunes.AddDays(9).ToString("yyyy-MM-dd");
            // The same check runs in both calendar windows, each inside its own EnSta call.
            foreach (Func<Form> abrir in new Func<Form>[] { () => Ayuda.Abrir<frmCalendarioConteo>(), () => Ayuda.Abrir<frmCalendarioCompras>() })
                Ayuda.EnSta(() =>
                {
                    var ventana = abrir();
                    var calendario = Ayuda.Control<DataGridView>(ventana, "calendario");
                    // The zone's row is found by its header tag; it stays the same row after
                    // moving a week ahead.
                    var fila = calendario.Rows.Cast<DataGridViewRow>().Single(r => (string)r.HeaderCell.Tag == zona);
                    Ayuda.Control<Button>(ventana, "btnSiguiente").PerformClick();
                    int columna = calendario.Columns.Cast<DataGridViewColumn>().Single(c => (string)c.Tag == miercoles).Index;
                    // After moving one week ahead, the Wednesday cell of the zone must be marked
                    // with "a".
                    Assert.Equal("a", fila.Cells[columna].Value);
                });
        }

        [Fact]
        public void UnConteoSeProgramaYSuHojaSeExporta()
        {
            Ayuda.Sesion();
            string zona = Ayuda.Unico("Z");
            // A unique zone with a single product of stock 7 makes the exported sheet hold just
            // this row.
            var producto = Producto(7, zona);
            string ruta = Archivo();
            Ayuda.EnSta(() =>
            {
                var ventana = Ayuda.Abrir<frmCalendarioConteo>();
                var calendario = Ayuda.Control<DataGridView>(ventana, "calendario");
                int fila = calendario.Rows.Cast<DataGridViewRow>().Single(r => (string)r.HeaderCell.Tag == zona).Index;
                int hoy = calendario.Columns.Cast<DataGridViewColumn>().Single(c => (string)c.Tag == Hoy).Index;
                // Double-clicking today's cell for the zone schedules a count, stored with
                // parametro 10 for today's date in branch 1.
                Invocar(ventana, "calendario_CellDoubleClick", calendario, new DataGridViewCellEventArgs(hoy, fila));
                Assert.Equal(10, Convert.ToInt32(Ayuda.Valor("SELECT parametro FROM calendarioConteo WHERE clave = @p0 AND idSucursal = 1 AND fecha = CURDATE()", zona)));

                // Una semana adelante y otra atrás: el conteo de hoy vuelve a marcarse.
                Ayuda.Control<Button>(ventana, "btnSiguiente").PerformClick();
                Ayuda.Control<Button>(ventana, "btnAnterior").PerformClick();
                Assert.Equal("a", calendario.Rows[fila].Cells[hoy].Value);

                // A right-button click on the same cell is passed to the private handler before
                // the private menu is read and its first item clicked; that item's export is
                // answered by GuardarComo.
                Invocar(ventana, "calendario_CellMouseClick", calendario,
                    new DataGridViewCellMouseEventArgs(hoy, fila, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                var menu = (ContextMenuStrip)ventana.GetType().GetField("subMenuConteo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ventana);
                menu.Items[0].PerformClick();
                Ayuda.Esperar(500);

                // El calendario de compras lista la zona para hoy.
                var compras = Ayuda.Abrir<frmCalendario>();
                var programados = Ayuda.Control<DataGridView>(compras, "dgvProgramados");
                Assert.Contains(programados.Rows.Cast<DataGridViewRow>(), r => r.Cells["clave"].Value.ToString() == zona);
                // Antes de su fecha no se lista, aunque caiga en su ciclo de 10 días.
                Ayuda.Control<MonthCalendar>(compras, "mcFecha").SetDate(DateTime.Today.AddDays(-10));
                Assert.DoesNotContain(programados.Rows.Cast<DataGridViewRow>(), r => r.Cells["clave"].Value.ToString() == zona);
            }, GuardarComo(ruta));
            using (var libro = new ExcelPackage(new FileInfo(ruta)))
            {
                var hoja = libro.Workbook.Worksheets["Productos"];
                // Row 4 names the zone, row 5 holds headers, and row 6 has the product's code in
                // column 1 and its stock of 7 in column 5.
                Assert.Equal("Conteo para la zona " + zona, hoja.Cells[4, 1].Text);
                Assert.Equal("Codigo", hoja.Cells[5, 1].Text);
                Assert.Equal(producto.codigoInterno, hoja.Cells[6, 1].Text);
                Assert.Equal(7, Convert.ToDouble(hoja.Cells[6, 5].Value));
            }
            File.Delete(ruta);
        }
    }
}
