/*
 * Drives the frmPresupuesto, frmPedido, frmCredito and frmNotaSinEnvio windows through their event
 * handlers, then checks the database rows, printer-folder files and message texts they leave
 * behind. Static helpers create unique clients and products through Clientes and Productos. Other
 * helpers simulate typing by setting control text and invoking handlers found by reflection, so no
 * real keystrokes are sent. Each test starts with Ayuda.Sesion and runs window work inside
 * Ayuda.EnSta, carrying folios and values out of the lambda in captured locals for the later
 * assertions. Globals such as Globales.TipoNota and Globales.Accion are set before windows open,
 * and parameter rows switched on are switched back off in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class NotasTests
    {
        /// <summary>
        /// Looks for a non-public instance method declared on the object's own type and climbs
        /// BaseType one level at a time, because DeclaredOnly hides inherited members. This is how
        /// it reaches handlers declared on a base class such as frmNota. A name that no type
        /// declares ends in an exception once the walk passes object.
        /// </summary>
        static object Llamar(object objeto, string metodo, params object[] argumentos)
        {
            Type tipo = objeto.GetType();
            while (tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) == null) tipo = tipo.BaseType;
            return tipo.GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Invoke(objeto, argumentos);
        }

        /// <summary>Enter en una caja: la ventana lo atiende en su manejador KeyDown.</summary>
        static void Enter(Form ventana, string caja, string texto)
        {
            Ayuda.Control<TextBox>(ventana, caja).Text = texto;
            // The form itself is passed as sender and the key is Return, so the call behaves like
            // a real keystroke only for handlers that don't rely on sender being the text box.
            Llamar(ventana, caja + "_KeyDown", ventana, new KeyEventArgs(Keys.Return));
        }

        /// <summary>Escribe en una celda como el usuario: edición, texto y fin de edición.</summary>
        static void Capturar(DataGridView grid, int fila, int columna, string valor)
        {
            // The cell is made current first because BeginEdit and EditingControl act on the
            // current cell.
            grid.CurrentCell = grid.Rows[fila].Cells[columna];
            // BeginEdit(true) creates the editing control with its text selected; without it
            // EditingControl is null.
            grid.BeginEdit(true);
            grid.EditingControl.Text = valor;
            // EndEdit pushes the editor text into the cell value and raises the grid's end-of-edit
            // events, as a user finishing the cell would.
            grid.EndEdit();
        }

        static void Texto(Form ventana, string caja, string texto)
        {
            Ayuda.Control<TextBox>(ventana, caja).Text = texto;
        }

        /// <summary>
        /// Puts "55" in front of a unique string with its first three characters dropped, so each
        /// call yields a different phone. Unico must return at least three characters or Substring
        /// throws.
        /// </summary>
        static string Telefono()
        {
            return "55" + Ayuda.Unico("").Substring(3);
        }

        /// <summary>
        /// Saves a client directly through Clientes, outside any window, and returns the phone
        /// because the window tests look clients up by phone. UnClienteDeshabilitadoNoSeUsaEnLaNota
        /// passes estatus 2 to get a client the notes refuse.
        /// </summary>
        static string NuevoCliente(int estatus = 1)
        {
            Globales.Accion = 2;
            var cliente = new Clientes { descripcion = "CLIENTE " + Ayuda.Unico(""), telefono = Telefono(), estatus = estatus, direccion = "Calle 1", recibe = "Ana" };
            // A return of 0 from GuardarCliente is the success value; any other value fails the
            // test before a window opens.
            Assert.Equal(0, cliente.GuardarCliente());
            return cliente.telefono;
        }

        /// <summary>
        /// Stock starts at the given existence so tests can compare Existencia before and after.
        /// precioVenta 116 is the base of every total below; for example, 2 units give 232.00.
        /// </summary>
        static string NuevoProducto(double existencia)
        {
            Globales.Accion = 2;
            var producto = new Productos { codigoInterno = Ayuda.Unico("N"), descripcion = "PRODUCTO NOTA", precioVenta = 116, cantidad = existencia, cantidadVenta = 1, fechaAlta = DateTime.Now.ToString("yyyy-MM-dd") };
            // Giving the barcode the same value as the internal code lets a lookup by either code
            // find the product.
            producto.codigoBarra = producto.codigoInterno;
            Assert.Equal(0, producto.GuardarProducto());
            return producto.codigoInterno;
        }

        static double Existencia(string codigo)
        {
            return Convert.ToDouble(Ayuda.Valor("select existencia from productos where codigoInterno=@p0", codigo));
        }

        /// <summary>Las filas que la prueba dejó en la cola central no deben llegar a las demás sucursales.</summary>
        static void QuitarDeLaCola(string telefono)
        {
            // The pattern wraps the phone in ´ marks as the queued text does, so "%´5512345´%"
            // matches rows that quote that exact phone and not a longer number containing it.
            Ayuda.Valor("delete from central.accionesejecutar where tipoAccion in (7, 8) and accion like @p0", "%´" + telefono + "´%");
        }

        static string[] Impresos(string impresora)
        {
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "impresoras", impresora);
            // Sorting by path makes Last() stable. Tests count files before and after an action to
            // prove exactly one new file appeared, then read the last one.
            return Directory.GetFiles(carpeta).OrderBy(f => f).ToArray();
        }

        /// <summary>Cliente, un producto con su cantidad, entrega y quien atendió; después Grabar.</summary>
        static void CapturarNota(Form ventana, string telefono, string codigo, string cantidad, string grabar)
        {
            // The window is shown and given 100 ms before any Enter, so its load-time setup has
            // run.
            ventana.Show();
            Ayuda.Esperar(100);
            // The phone goes first because the code box stays disabled until a usable client is
            // loaded, as UnClienteDeshabilitadoNoSeUsaEnLaNota checks.
            Enter(ventana, "txtNumero", telefono);
            Enter(ventana, "txtCodigo", codigo);
            // The code Enter puts the product in row 0, and column 1 holds its quantity.
            Capturar(Ayuda.Control<DataGridView>(ventana, "productos"), 0, 1, cantidad);
            Texto(ventana, "txtEntrega", "Mañana");
            Texto(ventana, "txtAtendio", "ADM");
            Ayuda.Control<Button>(ventana, grabar).PerformClick();
        }

        [Fact]
        public void ElPresupuestoSeGuardaImprimeExportaEncuentraCorrigeYCancela()
        {
            Ayuda.Sesion();
            string telefono = NuevoCliente(), codigo = NuevoProducto(10);
            Globales.establecerImpresora("impresoraPresupuesto", "PRESUPUESTO");
            // Counted before the work, so the later check can demand exactly one new print.
            int impresos = Impresos("PRESUPUESTO").Length;
            string folio = null;
            // Los datos de la empresa de la sucursal 1, como los carga la ventana principal al abrirse.
            Globales.cargarMensajesConfiguracion();
            Ayuda.EnSta(() =>
            {
                var ventana = new frmPresupuesto();
                // Passing the save button's name lets CapturarNota serve frmPresupuesto, which
                // uses button3, as well as the frmNota windows, which use btnGrabar.
                CapturarNota(ventana, telefono, codigo, "3.333", "button3");
                // The folio is read from txtTicket after saving and carried out of the lambda for
                // the database checks.
                folio = Ayuda.Control<TextBox>(ventana, "txtTicket").Text;
                // Enter en Entrega vuelve a grabar: ya no hay renglones nuevos.
                Enter(ventana, "txtEntrega", "Mañana");
                // After button6 and btnPdf the assertions expect one new file in the PRESUPUESTO
                // folder and a PDF named after the folio under the Personal folder.
                Ayuda.Control<Button>(ventana, "button6").PerformClick();
                Ayuda.Control<Button>(ventana, "btnPdf").PerformClick();
                ventana.Close();
            });
            Assert.Contains("Presupuesto guardado correctamente.", Ayuda.Mensajes);
            Assert.Contains("No se detectaron cambios para guardar", Ayuda.Mensajes);
            // There is one row even though Enter on Entrega saved a second time, which matches the
            // "no changes" message.
            Assert.Equal(1L, Ayuda.Valor("select count(*) from productospresupuesto where idPresupuesto=@p0", folio));
            // 3.333 units at 116 come to 386.628, which is kept as 386.63.
            Assert.Equal(386.63m, Ayuda.Valor("select monto from presupuestos where idPresupuesto=@p0", folio));
            Assert.Equal(3.333m, Ayuda.Valor("select cantidad from productospresupuesto where idPresupuesto=@p0", folio));
            Assert.Equal(1, Ayuda.Valor("select impreso from presupuestos where idPresupuesto=@p0", folio));
            string impreso = File.ReadAllText(Impresos("PRESUPUESTO").Last());
            Assert.Equal(impresos + 1, Impresos("PRESUPUESTO").Length);
            Assert.Contains("PRODUCTO NOTA", impreso);
            // The printed folio is zero-padded to six digits; for example, folio 42 appears as
            // 000042.
            Assert.Contains(int.Parse(folio).ToString("000000"), impreso);
            Assert.Contains((string)Ayuda.Valor("select direccionEmpresa from sucursal where idSucursal=1"), impreso);
            // The PDF path is rebuilt to read the file back, and the file is then deleted so runs
            // don't pile up files.
            string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "CotizacionesZendeBex", "Cotizacion" + folio + ".pdf");
            // 333.30 más IVA da 386.628: la letra lleva los centavos que imprime la hoja.
            Assert.Contains("OCHENTA Y SEIS PESOS 63/100 M.N'", impreso);
            Assert.Contains("OCHENTA Y SEIS PESOS 63/100 M.N'", File.ReadAllText(pdf));
            File.Delete(pdf);

            Ayuda.EnSta(() =>
            {
                var ventana = new frmPresupuesto();
                ventana.Show();
                Ayuda.Esperar(100);
                // Searching by folio reloads the saved quote into a fresh window, which shows that
                // the row, total and client name come from the database.
                Enter(ventana, "txtBuscarTicket", folio);
                var productos = Ayuda.Control<DataGridView>(ventana, "productos");
                Assert.Equal(1, productos.Rows.Count);
                Assert.Equal("386.63", Ayuda.Control<TextBox>(ventana, "txtTotal").Text);
                Assert.StartsWith("CLIENTE", Ayuda.Control<TextBox>(ventana, "txtCliente").Text);
                // El presupuesto cargado queda bloqueado hasta que se confirma el teléfono del cliente.
                Enter(ventana, "txtNumero", telefono);
                // Quantity 5 and price 90 go into row 0 before the cancel. The checks after the
                // lambda show both values reached productospresupuesto and estatus became 2.
                Capturar(productos, 0, 1, "5");
                Capturar(productos, 0, 3, "90");
                Llamar(ventana, "button1_Click", ventana, EventArgs.Empty);
            });
            Assert.Equal(5m, Ayuda.Valor("select cantidad from productospresupuesto where idPresupuesto=@p0", folio));
            Assert.Equal(90m, Ayuda.Valor("select precio from productospresupuesto where idPresupuesto=@p0", folio));
            Assert.Equal(2, Ayuda.Valor("select estatus from presupuestos where idPresupuesto=@p0", folio));
            Assert.Contains("El presupuesto se Canceló correctamente.", Ayuda.Mensajes);
        }

        [Fact]
        public void UnTelefonoDesconocidoSeRegistraConSusDireccionesYRegresaALaNota()
        {
            Ayuda.Sesion();
            string telefono = Telefono(), central = "select count(*) from central.accionesejecutar where tipoAccion=@p0 and accion like @p1";
            // Parameter 3 is switched on only for the window work; the finally block turns it off
            // again even when a step fails.
            Ayuda.Valor("update parametros set activo=1 where idParametro=3");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var ventana = new frmPresupuesto();
                    ventana.Show();
                    Ayuda.Esperar(100);
                    Enter(ventana, "txtNumero", telefono);
                    // An unknown phone makes frmPresupuesto open frmClientes as an owned form,
                    // after the register question later found in Ayuda.Mensajes. Single fails if
                    // none or more than one is open.
                    var clientes = ventana.OwnedForms.OfType<frmClientes>().Single();
                    Ayuda.Esperar(100);
                    Assert.Equal(telefono, Ayuda.Control<TextBox>(clientes, "txtTelefono").Text);
                    Texto(clientes, "txtNombre", "Ferretería del Norte");
                    // The client is saved before btnAgregarDireccion is pressed. The address list
                    // then shows one entry, which the database check later finds under the new
                    // client's id.
                    Llamar(clientes, "grabarToolStripMenuItem_Click", clientes, EventArgs.Empty);
                    Texto(clientes, "txtDirEntrega", "Bodega 4");
                    Texto(clientes, "txtDirRecibe", "Luis");
                    Ayuda.Control<Button>(clientes, "btnAgregarDireccion").PerformClick();
                    Assert.Equal(1, Ayuda.Control<ListView>(clientes, "direccionesList").Items.Count);
                    Ayuda.Control<Button>(clientes, "cmdRegresar").PerformClick();
                    Assert.Equal(telefono, Ayuda.Control<TextBox>(ventana, "txtNumero").Text);
                    // frmPresupuesto busca el teléfono con un Enter de SendKeys, que bajo Xvfb no llega: se da a mano.
                    Enter(ventana, "txtNumero", telefono);
                    // The name typed in mixed case comes back upper-cased with accents kept:
                    // "Ferretería del Norte" becomes "FERRETERÍA DEL NORTE".
                    Assert.Equal("FERRETERÍA DEL NORTE", Ayuda.Control<TextBox>(ventana, "txtCliente").Text);
                });
            }
            finally { Ayuda.Valor("update parametros set activo=0 where idParametro=3"); }
            Assert.Contains("El número teléfonico especificado no se encontró.\n¿Desea Registrarlo?", Ayuda.Mensajes);
            object idCliente = Ayuda.Valor("select idCliente from clientes where telefono=@p0", telefono);
            Assert.Equal("Bodega 4", Ayuda.Valor("select direccion from direccionesCliente where idCliente=@p0 and recibe='Luis'", idCliente));
            // The % inside the pattern skips whatever sits between the quoted phone and the
            // sucursalClienteNuevo marker, and exactly one type 7 row must match.
            Assert.Equal(1L, Ayuda.Valor(central, 7, "(´idClienteNuevo´,´FERRETERÍA DEL NORTE´,´" + telefono + "´%´sucursalClienteNuevo´)"));
            QuitarDeLaCola(telefono);
        }

        [Fact]
        public void ElCatalogoBuscaYCorrigeUnClienteYDejaElCambioParaLasSucursales()
        {
            Ayuda.Sesion();
            string telefono = NuevoCliente(), nuevoTelefono = Telefono();
            string nombre = (string)Ayuda.Valor("select descripcion from clientes where telefono=@p0", telefono);
            Ayuda.Valor("update parametros set activo=1 where idParametro=3");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var ventana = new frmClientes();
                    ventana.Show();
                    Ayuda.Esperar(100);
                    // The first 12 characters are "CLIENTE " plus four characters of the unique
                    // suffix, lower-cased. The search must therefore ignore case, and it may also
                    // match other clients, hence Contains rather than an exact count.
                    Texto(ventana, "txtBuscar", nombre.Substring(0, 12).ToLower());
                    var lista = Ayuda.Control<ListView>(ventana, "clientesList");
                    Assert.Contains(lista.Items.Cast<ListViewItem>(), i => i.SubItems[0].Text == telefono);
                    // Searching by the phone narrows the list to exactly one item.
                    Texto(ventana, "txtBuscar", telefono);
                    Assert.Equal(1, lista.Items.Count);
                    // Selecting the item fills the detail boxes, and the 100 ms wait comes before
                    // txtNombre is read.
                    lista.Items[0].Selected = true;
                    Ayuda.Esperar(100);
                    Assert.Equal(nombre, Ayuda.Control<TextBox>(ventana, "txtNombre").Text);
                    Llamar(ventana, "editarToolStripMenuItem_Click", ventana, EventArgs.Empty);
                    Texto(ventana, "txtTelefono", nuevoTelefono);
                    Texto(ventana, "txtCelular", "8119998877");
                    Llamar(ventana, "grabarToolStripMenuItem_Click", ventana, EventArgs.Empty);
                });
            }
            finally { Ayuda.Valor("update parametros set activo=0 where idParametro=3"); }
            Assert.Equal("8119998877", Ayuda.Valor("select celular from clientes where telefono=@p0", nuevoTelefono));
            // The queued type 8 text is an update that carries the new phone and cell number and
            // is keyed by the old phone in its where clause.
            Assert.Equal(1L, Ayuda.Valor("select count(*) from central.accionesejecutar where tipoAccion=8 and accion like @p0",
                "update clientes set %telefono=´" + nuevoTelefono + "´,celular=´8119998877´% where telefono=´" + telefono + "´;"));
            // The old phone appears quoted in that where clause, so the cleanup pattern finds this
            // row.
            QuitarDeLaCola(telefono);
        }

        [Fact]
        public void UnClienteDeshabilitadoNoSeUsaEnLaNota()
        {
            Ayuda.Sesion();
            // NuevoCliente(2) stores estatus 2, which frmPedido rejects with the disabled-client
            // message asserted below.
            string telefono = NuevoCliente(2);
            Globales.TipoNota = 1;
            Ayuda.EnSta(() =>
            {
                var ventana = new frmPedido();
                ventana.Show();
                Enter(ventana, "txtNumero", telefono);
                // The code box stays disabled and the client box stays empty, which shows the
                // client was refused and not just warned about.
                Assert.False(Ayuda.Control<TextBox>(ventana, "txtCodigo").Enabled);
                Assert.Equal("", Ayuda.Control<TextBox>(ventana, "txtCliente").Text);
            });
            // The whole message list must equal this one text, so no other dialog may appear along
            // the way.
            Assert.Equal(new[] { "El cliente seleccionado se encuentra Deshabilitado" }, Ayuda.Mensajes);
        }

        [Fact]
        public void PedidoCreditoYNotaSinEnvioSeGuardanSeEncuentranYSeCancelan()
        {
            Ayuda.Sesion();
            string telefono = NuevoCliente(), codigo = NuevoProducto(10);
            // Each window factory is paired with the TipoNota value set before it opens. The same
            // value is later expected in pedidos.tipoNota and in the cancel message.
            var notas = new List<Tuple<Func<frmNota>, int>> {
                Tuple.Create<Func<frmNota>, int>(() => new frmPedido(), 1),
                Tuple.Create<Func<frmNota>, int>(() => new frmCredito(), 2),
                Tuple.Create<Func<frmNota>, int>(() => new frmNotaSinEnvio(), 4) };
            foreach (var nota in notas)
            {
                Globales.TipoNota = nota.Item2;
                // esRecepcion is reset to 0 on every pass, so each window starts from the same
                // global state.
                Globales.esRecepcion = 0;
                string folio = null;
                Ayuda.EnSta(() =>
                {
                    var ventana = nota.Item1();
                    CapturarNota(ventana, telefono, codigo, "2", "btnGrabar");
                    folio = Ayuda.Control<TextBox>(ventana, "txtTicket").Text;
                    // btnNueva clears the window, so the folio search has to reload the note from
                    // the database.
                    Ayuda.Control<Button>(ventana, "btnNueva").PerformClick();
                    Enter(ventana, "txtBuscarTicket", folio);
                    Assert.Equal("2", Ayuda.Control<DataGridView>(ventana, "productos").Rows[0].Cells[1].Value);
                    // 2 units at 116 give 232.00, the same amount checked in pedidos.monto.
                    Assert.Equal("232.00", Ayuda.Control<TextBox>(ventana, "txtTotal").Text);
                    Ayuda.Control<Button>(ventana, "btnCancelar").PerformClick();
                });
                Assert.Contains(Globales.tipoNota(nota.Item2) + " se canceló correctamente.", Ayuda.Mensajes);
                Assert.Equal(nota.Item2, Ayuda.Valor("select tipoNota from pedidos where idPedido=@p0", folio));
                Assert.Equal(2, Ayuda.Valor("select estatus from pedidos where idPedido=@p0", folio));
                Assert.Equal(232m, Ayuda.Valor("select monto from pedidos where idPedido=@p0", folio));
                Assert.Equal(2m, Ayuda.Valor("select cantidad from productospedido where idPedido=@p0", folio));
            }
            // Three notes of 2 units each were saved and cancelled, and stock is still the
            // starting 10, so together they leave no net change.
            Assert.Equal(10, Existencia(codigo));
        }

        [Fact]
        public void LaNotaSeFacturaSeImprimeYYaImpresaSoloSeCancelaConAutorizacion()
        {
            Ayuda.Sesion();
            string telefono = NuevoCliente(), codigo = NuevoProducto(10), folio = null;
            Globales.establecerImpresora("impresoraRemision", "REMISION");
            Globales.TipoNota = 1;
            int impresos = Impresos("REMISION").Length;
            bool autoriza = false;
            // Handed to Ayuda.EnSta with the action and called with a form. It fills admin
            // credentials, then presses btnCancelar while autoriza is false and btnAceptar once it
            // is true, so the first cancel is refused and the second accepted.
            Action<Form> autorizacion = f =>
            {
                Ayuda.Control<TextBox>(f, "txtUsuario").Text = "admin";
                Ayuda.Control<TextBox>(f, "txtPassword").Text = "admin";
                Ayuda.Control<Button>(f, autoriza ? "btnAceptar" : "btnCancelar").PerformClick();
            };
            Ayuda.EnSta(() =>
            {
                var ventana = new frmPedido();
                CapturarNota(ventana, telefono, codigo, "1", "btnGrabar");
                folio = Ayuda.Control<TextBox>(ventana, "txtTicket").Text;
                Ayuda.Control<Button>(ventana, "btnFactura").PerformClick();
                // The invoice window is found among all open forms, not among owned forms, and
                // Single requires exactly one.
                var factura = Application.OpenForms.OfType<frmGeneraFormatoCFDI>().Single();
                // The label joins the zero-padded folio and the line count. For example, folio 42
                // with one product reads "Pedido 000042   Conceptos: 1", with three spaces.
                Assert.Equal("Pedido " + int.Parse(folio).ToString("000000") + "   Conceptos: 1", Ayuda.Control<Label>(factura, "lblPedido").Text);
                factura.Close();
                Ayuda.Control<Button>(ventana, "btnImprimir").PerformClick();
                // With autoriza still false this cancel is refused, which produces the
                // already-printed message.
                Ayuda.Control<Button>(ventana, "btnCancelar").PerformClick();
                // From here on the handler accepts the authorisation dialog, so the second
                // btnCancelar succeeds.
                autoriza = true;
                Ayuda.Esperar(300);
                Ayuda.Control<Button>(ventana, "btnCancelar").PerformClick();
            }, autorizacion);
            Assert.Contains("El Pedido ya se imprimió: se necesita autorización para cancelarlo.", Ayuda.Mensajes);
            Assert.Contains("El Pedido se canceló correctamente.", Ayuda.Mensajes);
            // One new file appeared across the save, invoice, print and both cancels.
            Assert.Equal(impresos + 1, Impresos("REMISION").Length);
            string remision = File.ReadAllText(Impresos("REMISION").Last());
            Assert.StartsWith("reporteRemision", remision);
            Assert.Contains(Globales.tipoNota(1, folio), remision);
            Assert.Equal(1, Ayuda.Valor("select impreso from pedidos where idPedido=@p0", folio));
            Assert.Equal(2, Ayuda.Valor("select estatus from pedidos where idPedido=@p0", folio));
        }

        [Fact]
        public void LosRenglonesSeCorrigenYElFrenteMueveLaExistencia()
        {
            Ayuda.Sesion();
            string telefono = NuevoCliente(), codigo = NuevoProducto(10), folio = null;
            Globales.TipoNota = 2;
            double conFrente = 0;
            Ayuda.EnSta(() =>
            {
                var ventana = new frmCredito();
                CapturarNota(ventana, telefono, codigo, "2", "btnGrabar");
                folio = Ayuda.Control<TextBox>(ventana, "txtTicket").Text;
                var productos = Ayuda.Control<DataGridView>(ventana, "productos");
                // Quantity 4 and price 90 replace the saved 2 units. 4 at 90 is 360, and the
                // asserted 417.6 is 360 × 1.16, the same ratio as the 116 sale price to the 100.00
                // unit price in the ticket test.
                Capturar(productos, 0, 1, "4");
                Capturar(productos, 0, 3, "90");
                var frente = Ayuda.Control<CheckBox>(ventana, "chkFrente");
                // Setting Checked doesn't raise Click, so the handler is called by hand, with the
                // box as sender, after the state is set.
                frente.Checked = true;
                Llamar(ventana, "chkFrente_Click", frente, EventArgs.Empty);
                // Read inside the lambda before the cancel: 10 in stock minus the 4 on the note
                // gives the 6 asserted later.
                conFrente = Existencia(codigo);
                Ayuda.Control<Button>(ventana, "btnCancelar").PerformClick();
            });
            Assert.Equal(4m, Ayuda.Valor("select cantidad from productospedido where idPedido=@p0", folio));
            Assert.Equal(90m, Ayuda.Valor("select precio from productospedido where idPedido=@p0", folio));
            Assert.Equal(417.6m, Ayuda.Valor("select monto from pedidos where idPedido=@p0", folio));
            Assert.Equal(6, conFrente);
            // After the cancel, stock is back at 10, so the cancel undoes the frente movement.
            Assert.Equal(10, Existencia(codigo));
            Assert.Equal(2, Ayuda.Valor("select estatus from pedidos where idPedido=@p0", folio));
        }

        [Fact]
        public void LosRenglonesDeUnTicketPasanALaNotaQueSeElige()
        {
            Ayuda.Sesion();
            var elecciones = new List<Globales.TransformarProductosTicket>();
            Ayuda.EnSta(() =>
            {
                // The handler checks elecciones.Count while each dialog is open, before Add runs.
                // The first dialog sees 0 and clicks btnNotaSinEnvio; the second sees 1 and is
                // closed, which gives NINGUNA.
                elecciones.Add(new frmTransformarTicket().inicializar());
                elecciones.Add(new frmTransformarTicket().inicializar());
            }, f => { if (elecciones.Count == 0) Ayuda.Control<Button>(f, "btnNotaSinEnvio").PerformClick(); else f.Close(); });
            Assert.Equal(new[] { Globales.TransformarProductosTicket.VENTANA_NOTAS_SIN_ENVIO, Globales.TransformarProductosTicket.NINGUNA }, elecciones.ToArray());

            Ayuda.EnSta(() =>
            {
                var ticket = new DataGridView();
                for (int i = 0; i < 7; i++) ticket.Columns.Add("c" + i, "c" + i);
                // A seven-cell ticket row with prices 116.00 per unit and 232.00 for 2 units.
                ticket.Rows.Add("MART-1", "2", "MARTILLO", "116.00", "0", "232.00", "77");
                // The cell Tag must travel with the row, as the check on the copied cell confirms.
                ticket.Rows[0].Cells[0].Tag = "7501234";
                var ventana = new frmNotaSinEnvio();
                ventana.inicializarTransformacion(ticket, null);
                Assert.True(ventana.Visible);
                var fila = Ayuda.Control<DataGridView>(ventana, "productos").Rows[0];
                // The copied row gains an eighth cell of "-1", and its prices are divided by 1.16:
                // 116.00 becomes 100.00 and 232.00 becomes 200.00.
                Assert.Equal(new object[] { "MART-1", "2", "MARTILLO", "100.00", "0", "200.00", "77", "-1" }, fila.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal("7501234", fila.Cells[0].Tag);
                // The total is 232.00, the ticket's own line amount, not the 200.00 now shown in
                // the row.
                Assert.Equal("232.00", Ayuda.Control<TextBox>(ventana, "txtTotal").Text);
            });
        }
    }
}
