/*
 * Drives the point-of-sale window through whole scenarios and checks the results in three places:
 * the form's controls, the database, and the ticket files written to the TICKET printer folder.
 * Helpers prepare data first. Producto saves an item, and TicketGuardado stores a sale through the
 * Venta class in the same two steps the window uses. EnVentana starts the session, sets the ticket
 * printer and runs the scenario on the window inside Ayuda.EnSta, together with a delegate that
 * the tests use to fill in the dialogs the window opens. Before acting, each printing test
 * snapshots the ticket folder so TicketNuevo can pick out the one file the action printed.
 */
using System;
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
    /// <summary>La ventana principal bajo Xvfb: venta, devolución, reimpresión, cancelación, pago, transformación y sus revisiones.</summary>
    public class PuntoDeVentaTests
    {
        /// <summary>
        /// Folder under the test binaries where printing to the TICKET printer leaves its files;
        /// the tests compare its listing before and after an action.
        /// </summary>
        static readonly string CarpetaTicket = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "impresoras", "TICKET");

        /// <summary>
        /// Saves a new product with the given price and stock (20 by default) and returns it; its
        /// idProducto is what the later stock queries read.
        /// </summary>
        static Productos Producto(double precio, double existencia = 20)
        {
            string codigo = Ayuda.Unico("PV");
            // GuardarProducto runs with Globales.Accion at 2, and the value is put back to -1
            // afterwards so the shared setting does not carry into the window or other tests.
            Globales.Accion = 2;
            // The barcode is the internal code with a B prefix, so a scan can match either field
            // on its own, as the first sale test does.
            var p = new Productos { codigoInterno = codigo, codigoBarra = "B" + codigo, descripcion = "PINZAS " + codigo, precioVenta = precio, cantidad = existencia };
            Assert.Equal(0, p.GuardarProducto());
            Globales.Accion = -1;
            return p;
        }

        /// <summary>Un ticket de venta guardado con la clase Venta, como lo hace guardarVenta; regresa su número.</summary>
        static int TicketGuardado(Productos p, double cantidad)
        {
            // First step: operation 10 with the total obtains the ticket number through
            // ObtenerTicket, which must be positive.
            var v = new Venta { Operacion = 10, monto = p.precioVenta * cantidad, idUsuario = Globales.Usuario, idTipoPago = 1, nombreUsuario = "LUIS" };
            Assert.True(v.ObtenerTicket() > 0);
            // Each row is id|quantity|price|amount and ends in a semicolon; for a price of 900 and
            // a quantity of 2 it reads id|2|900|1800;.
            v.cadenaInsert = p.idProducto + "|" + cantidad + "|" + p.precioVenta + "|" + p.precioVenta * cantidad + ";";
            // Second step: operation 1 saves the header and rows under the number obtained above;
            // LUIS is the name the window later shows as who served.
            v.Operacion = 1;
            Assert.Equal(0, v.GuardarVenta());
            return v.idTicket;
        }

        /// <summary>Inicia la sesión, fija la impresora de tickets y abre la ventana principal en un hilo STA.</summary>
        static void EnVentana(Action<frmPuntoDeVenta> accion, Action<Form> dialogo = null)
        {
            // Every scenario starts from a fresh session and uses the TICKET printer, so anything
            // printed lands in CarpetaTicket.
            Ayuda.Sesion();
            Globales.establecerImpresora("impresoraTicket", "TICKET");
            Ayuda.EnSta(() =>
            {
                var ventana = new frmPuntoDeVenta();
                ventana.Show();
                // The pause after Show lets the form finish loading before the scenario touches
                // its controls.
                Ayuda.Esperar(300);
                accion(ventana);
            }, dialogo);
        }

        /// <summary>Pulsa una tecla sobre el control, como el teclado (dispara su evento KeyDown).</summary>
        static void Tecla(Control control, Keys tecla)
        {
            // OnKeyDown is protected, so it is reached through reflection; it raises the control's
            // KeyDown handlers the way a real key press does.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(tecla) });
            Ayuda.Esperar(100);
        }

        /// <summary>Entra a la caja del código, como el usuario (termina la edición de la cantidad), y escanea.</summary>
        static void Escanear(frmPuntoDeVenta v, string codigo)
        {
            var txtCodigo = Ayuda.Control<TextBox>(v, "txtCodigo");
            txtCodigo.Focus();
            // The code is written before Enter so the KeyDown handler finds it in the box.
            txtCodigo.Text = codigo;
            Tecla(txtCodigo, Keys.Enter);
        }

        static void Clic(frmPuntoDeVenta v, string boton)
        {
            // PerformClick raises the button's Click as a user click would; the pause lets the
            // form update its labels before they are read.
            Ayuda.Control<Button>(v, boton).PerformClick();
            Ayuda.Esperar(200);
        }

        static void BuscarTicket(frmPuntoDeVenta v, int ticket)
        {
            Ayuda.Control<TextBox>(v, "txtTicket").Text = ticket.ToString();
            var fecha = Ayuda.Control<DateTimePicker>(v, "txtFecha");
            // The search uses the ticket number and today's date, because every ticket these tests
            // create is saved today; Enter on the date picker starts the search.
            fecha.Value = DateTime.Today;
            Tecla(fecha, Keys.Enter);
        }

        static string Texto(frmPuntoDeVenta v, string control)
        {
            return Ayuda.Control<Control>(v, control).Text;
        }

        /// <summary>Responde el diálogo de autorización con el administrador y el motivo.</summary>
        static void Autorizar(Form f, string motivo)
        {
            // admin/admin is the account the login tests accept, so the authorization succeeds.
            Ayuda.Control<TextBox>(f, "txtUsuario").Text = "admin";
            Ayuda.Control<TextBox>(f, "txtPassword").Text = "admin";
            Ayuda.Control<TextBox>(f, "txtMotivo").Text = motivo;
            Ayuda.Control<Button>(f, "btnAceptar").PerformClick();
        }

        static string[] Tickets()
        {
            // A missing folder counts as empty, so the first print of a clean run still shows up
            // as one new file.
            return Directory.Exists(CarpetaTicket) ? Directory.GetFiles(CarpetaTicket) : new string[0];
        }

        static string TicketNuevo(string[] antes)
        {
            // Files present now but absent from the snapshot; exactly one must exist, so both a
            // missing print and a double print fail.
            var nuevos = Tickets().Except(antes).ToArray();
            Assert.Single(nuevos);
            return File.ReadAllText(nuevos[0]);
        }

        static object Venta(string columna, int ticket, int tipo = 1)
        {
            // The column name goes into the query text, while the ticket and sale type are bound
            // as parameters; tipo defaults to 1, and the return test reads with 2.
            return Ayuda.Valor("select " + columna + " from ventas where idTicket=@p0 and tipoVenta=@p1 and idSucursal=1", ticket, tipo);
        }

        static double Existencia(Productos p)
        {
            // Stock is read from the database for branch 1, not from the object, so it reflects
            // what saving, returning or cancelling did.
            return Convert.ToDouble(Ayuda.Valor("select existencia from productos where idProducto=@p0 and idSucursal=1", p.idProducto));
        }

        [Fact]
        public void UnaVentaDeDosProductosSeGuardaConSusRenglonesYSeImprimeSuTicket()
        {
            Ayuda.Sesion();
            // Worked total: one hammer at 120.5 plus 3 nails at 8 gives 144.5, shown as 144.50.
            var martillo = Producto(120.5);
            var clavos = Producto(8);
            var antes = Tickets();
            int ticket = 0;
            EnVentana(v =>
            {
                Escanear(v, martillo.codigoBarra);
                Escanear(v, clavos.codigoInterno);
                var grid = Ayuda.Control<DataGridView>(v, "productos");
                Assert.Equal(2, grid.Rows.Count);
                // The first row keeps the scanned barcode in its Tag, while the second product is
                // scanned by its internal code.
                Assert.Equal(martillo.codigoBarra, grid.Rows[0].Cells[0].Tag);

                // Cantidad del segundo renglón: el escaneo deja abierta su celda y el usuario la escribe.
                Assert.Equal(grid.Rows[1].Cells[1], grid.CurrentCell);
                grid.BeginEdit(true);
                grid.EditingControl.Text = "3";
                grid.EndEdit();
                Ayuda.Esperar(100);
                // The row amount is recalculated when the edit ends: 8 × 3 = 24.00.
                Assert.Equal("24.00", grid.Rows[1].Cells[5].Value);
                Assert.Equal("144.50", Texto(v, "txtTotal"));

                Ayuda.Control<TextBox>(v, "txtAtiende").Text = "MARIA";
                // button1 saves the sale and prints it. Afterwards the ticket label holds the new
                // number, the status reads Impreso and code entry is disabled.
                Clic(v, "button1");
                ticket = int.Parse(Texto(v, "lblTicket"));
                Assert.Equal("Impreso", Texto(v, "lblEstatusTicket"));
                Assert.False(Ayuda.Control<TextBox>(v, "txtCodigo").Enabled);
            });
            Assert.True(ticket > 0);
            Assert.Equal(144.5, Convert.ToDouble(Venta("monto", ticket)));
            Assert.Equal("MARIA", Venta("nombreUsuario", ticket));
            Assert.Equal(2L, Convert.ToInt64(Ayuda.Valor("select count(*) from productosventa where idTicket=@p0 and tipoVenta=1 and idSucursal=1", ticket)));
            Assert.Equal(3.0, Convert.ToDouble(Ayuda.Valor("select cantidad from productosventa where idTicket=@p0 and tipoVenta=1 and idSucursal=1 and idProducto=@p1", ticket, clavos.idProducto)));
            // A stock of 20 minus the 3 nails sold leaves 17.
            Assert.Equal(17.0, Existencia(clavos));
            string impreso = TicketNuevo(antes);
            // The printed number is zero-padded to six digits, so ticket 42 prints as 000042.
            Assert.Contains("TICKET #: " + ticket.ToString("000000"), impreso);
            Assert.Contains(martillo.descripcion, impreso);
            Assert.Contains("MARIA", impreso);
        }

        [Fact]
        public void UnaDevolucionPideAutorizacionYRegresaLaExistencia()
        {
            Ayuda.Sesion();
            var sierra = Producto(50, 5);
            var antes = Tickets();
            int devolucion = 0;
            EnVentana(v =>
            {
                Escanear(v, sierra.codigoInterno);
                // Checking devolver turns the save button into &Devolver, and saving then asks for
                // authorization, which the delegate answers with admin and a reason.
                Ayuda.Control<CheckBox>(v, "devolver").Checked = true;
                Assert.Equal("&Devolver", Texto(v, "button1"));
                Ayuda.Control<TextBox>(v, "txtAtiende").Text = "PEDRO";
                Clic(v, "button1");
                devolucion = int.Parse(Texto(v, "lblTicket"));
            }, f => Autorizar(f, "no le quedó"));
            Assert.True(devolucion > 0);
            // The return is stored with tipoVenta 2 and status 1, and the returned unit raises
            // stock from 5 to 6.
            Assert.Equal(1, Convert.ToInt32(Venta("estatus", devolucion, 2)));
            Assert.Equal(50.0, Convert.ToDouble(Venta("monto", devolucion, 2)));
            Assert.Equal(6.0, Existencia(sierra));
            Assert.Contains("DEVOLUCION #: " + devolucion.ToString("000000"), TicketNuevo(antes));
        }

        [Fact]
        public void UnTicketGuardadoSeReimprimeConAutorizacionSeCancelaYYaNoSeImprime()
        {
            Ayuda.Sesion();
            var taladro = Producto(900, 4);
            // Two drills at 900 are sold before the window opens, which leaves stock at 2 and a
            // total of 1,800.00 with a thousands separator.
            int ticket = TicketGuardado(taladro, 2);
            var antes = Tickets();
            int autorizaciones = 0;
            EnVentana(v =>
            {
                BuscarTicket(v, ticket);
                var grid = Ayuda.Control<DataGridView>(v, "productos");
                Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal(taladro.codigoInterno, grid.Rows[0].Cells[0].Value);
                Assert.Equal("2", grid.Rows[0].Cells[1].Value);
                Assert.Equal("1,800.00", Texto(v, "txtTotal"));
                Assert.Equal("LUIS", Texto(v, "txtAtiende"));
                Assert.Equal(ticket.ToString(), Texto(v, "lblTicket"));
                Assert.Equal("Impreso", Texto(v, "lblEstatusTicket"));

                // With a saved ticket loaded, button1 reprints it; this is the first of the two
                // authorizations counted below.
                Clic(v, "button1");
                Assert.Contains("TICKET #: " + ticket.ToString("000000"), TicketNuevo(antes));

                // button7 cancels the ticket and needs the second authorization; the reason typed
                // in the dialog ends up in motivoCancelacion, and the two drills go back to stock.
                Clic(v, "button7");
                Assert.Equal("Cancelado", Texto(v, "lblEstatusTicket"));
                Assert.False(Ayuda.Control<Button>(v, "button7").Enabled);

                // Un ticket cancelado, cargado otra vez, no se imprime.
                BuscarTicket(v, ticket);
                // The snapshot is retaken so the final check proves that the refused print wrote
                // no file.
                antes = Tickets();
                Clic(v, "button1");
                Assert.Equal("No se puede imprimir un ticket cancelado.", Texto(v, "lblMensaje"));
            }, f =>
            {
                autorizaciones++;
                Autorizar(f, "se equivocó de producto");
            });
            // The reprint and the cancellation each ask once; the refused print asks for none.
            Assert.Equal(2, autorizaciones);
            Assert.Empty(Tickets().Except(antes));
            Assert.Equal(2, Convert.ToInt32(Venta("estatus", ticket)));
            Assert.Equal("se equivocó de producto", Venta("motivoCancelacion", ticket));
            // Cancelling restores 2 + 2 = 4.
            Assert.Equal(4.0, Existencia(taladro));
            Assert.Contains("El Ticket " + ticket + " se canceló correctamente", Ayuda.Mensajes);
        }

        [Fact]
        public void UnTicketSePagaConElImporteCompletoYDespuesSoloSeConsulta()
        {
            Ayuda.Sesion();
            var cinta = Producto(35);
            // Two rolls at 35 give a total of 70.00 in the payment dialog.
            int ticket = TicketGuardado(cinta, 2);
            int ventanas = 0;
            bool consultaSinPagar = false;
            EnVentana(v =>
            {
                BuscarTicket(v, ticket);
                Assert.True(Ayuda.Control<Button>(v, "btnPagar").Enabled);
                Clic(v, "btnPagar");
                Assert.Equal("Pagado", Texto(v, "lblEstatusTicket"));
                Assert.Equal("Ver Pagos", Texto(v, "btnPagar"));
                // The second click on the same button, now labelled Ver Pagos, opens the payment
                // only for viewing.
                Clic(v, "btnPagar");
            }, f =>
            {
                ventanas++;
                var recibido = Ayuda.Control<TextBox>(f, "txtRecibido");
                // First opening: 50 is less than 70, so Aceptar is refused and the form stays
                // open. Entering 100 then shows 30.00 change, and the payment is accepted.
                if (ventanas == 1)
                {
                    Assert.Equal("70.00", Ayuda.Control<Label>(f, "lblTotal").Text);
                    recibido.Text = "50";
                    Ayuda.Control<Button>(f, "btnAceptar").PerformClick();
                    Assert.True(f.Visible);
                    recibido.Text = "100";
                    Assert.Equal("30.00", Ayuda.Control<Label>(f, "lblCambio").Text);
                    Ayuda.Control<Button>(f, "btnAceptar").PerformClick();
                }
                else
                {
                    // Second opening: with Aceptar hidden and the received amount read-only,
                    // nothing can be paid again, and Cancelar closes the form.
                    consultaSinPagar = !Ayuda.Control<Button>(f, "btnAceptar").Visible && recibido.ReadOnly;
                    Ayuda.Control<Button>(f, "btnCancelar").PerformClick();
                }
            });
            Assert.Equal(2, ventanas);
            Assert.True(consultaSinPagar);
            Assert.Contains("El importe recibido no cubre el total del ticket.", Ayuda.Mensajes);
            // Status 3 marks the ticket as paid.
            Assert.Equal(3, Convert.ToInt32(Venta("estatus", ticket)));
        }

        /// <summary>Necesita las ventanas reales de notas (frmTransformarTicket con btnPedido y frmPedido con su rejilla productos).</summary>
        [Fact]
        public void UnTicketSeTransformaEnPedidoConSusRenglones()
        {
            Ayuda.Sesion();
            var llave = Producto(64);
            EnVentana(v =>
            {
                Escanear(v, llave.codigoInterno);
                // btnTransformar opens the choice dialog, which the delegate answers with
                // btnPedido. The order form then opens owned by the window, carrying the scanned
                // row with quantity 1, and Globales.TipoNota is set to 1.
                Clic(v, "btnTransformar");
                Ayuda.Esperar(300);
                var pedido = v.OwnedForms.OfType<frmPedido>().Single();
                var renglon = Ayuda.Control<DataGridView>(pedido, "productos").Rows[0];
                Assert.Equal(llave.codigoInterno, renglon.Cells[0].Value);
                Assert.Equal("1", renglon.Cells[1].Value);
                Assert.Equal(1, Globales.TipoNota);
            }, f => Ayuda.Control<Button>(f, "btnPedido").PerformClick());
        }

        [Fact]
        public void LaPantallaPideProductosQuienAtendioYUnCodigoExistente()
        {
            Ayuda.Sesion();
            var lija = Producto(12);
            string desconocido = Ayuda.Unico("NO");
            EnVentana(v =>
            {
                // With nothing scanned yet, saving and transforming each refuse with their own
                // message.
                Clic(v, "button1");
                Assert.Equal("No hay productos para realizar la venta.", Texto(v, "lblMensaje"));
                Clic(v, "btnTransformar");
                Assert.Equal("No se han especificado Productos.", Texto(v, "lblMensaje"));

                // A code that matches no product leaves the grid empty.
                Escanear(v, desconocido);
                Assert.Equal("El producto no se Encontró.", Texto(v, "lblMensaje"));
                Assert.Empty(Ayuda.Control<DataGridView>(v, "productos").Rows.Cast<DataGridViewRow>());

                Escanear(v, lija.codigoInterno);
                Clic(v, "button1");
                Assert.Equal("Favor de especificar quien atendió.", Texto(v, "lblMensaje"));
                // Without the name of who served, the sale is not saved and the ticket label stays
                // at 0.
                Assert.Equal("0", Texto(v, "lblTicket"));

                // Una impresora de tickets que no está instalada, o ninguna (sucursal 2), se avisa.
                string aviso = "No se encontró impresora para los Tickets. Favor de Verificar.";
                // Both a printer name that is not installed and a missing listaImpresoras entry
                // end in the same warning, for button5 and for button6.
                Globales.listaImpresoras["impresoraTicket"] = "NOEXISTE";
                Clic(v, "button5");
                Assert.Equal(aviso, Texto(v, "lblMensaje"));
                Ayuda.ComoSucursal2(() =>
                {
                    Clic(v, "button6");
                    Globales.listaImpresoras.Remove("impresoraTicket");
                    Clic(v, "button6");
                });
                Assert.Equal(aviso, Texto(v, "lblMensaje"));

                // A number with no ticket today shows No encontrado in the status label.
                BuscarTicket(v, 999999);
                Assert.Equal("No encontrado", Texto(v, "lblEstatusTicket"));
            });
        }

        [Fact]
        public void CadaElementoDelMenuAbreSuVentana()
        {
            // The items listed here are not expected to open a window.
            string[] sinVentana = { "nuevaVentaToolStripMenuItem", "cancelarToolStripMenuItem", "salirToolStripMenuItem" };
            var sinAbrir = new System.Collections.Generic.List<string>();
            EnVentana(v =>
            {
                var menu = (MenuStrip)v.Controls["menuStrip1"];
                // Only second-level items are collected, meaning each top menu's drop-down
                // entries, and hidden ones are skipped.
                var items = menu.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>())
                    .Where(i => i.Available && !sinVentana.Contains(i.Name)).ToList();
                foreach (var item in items)
                {
                    Assert.True(item.Enabled, item.Name);
                    // An item passes if the owned-form count grows or if the dialog delegate
                    // logged a modal: entry after this click.
                    int antes = v.OwnedForms.Length, modales = Ayuda.Mensajes.Count;
                    item.PerformClick();
                    Ayuda.Esperar(200);
                    if (v.OwnedForms.Length == antes && !Ayuda.Mensajes.Skip(modales).Any(m => m.StartsWith("modal:")))
                        sinAbrir.Add(item.Name);
                    // Owned forms are closed after each item so that the next count starts from
                    // the same base.
                    foreach (Form f in v.OwnedForms) f.Close();
                }
                // Requiring more than 40 items keeps a menu that failed to load from passing with
                // nothing checked.
                Assert.True(items.Count > 40);
            }, f => { Ayuda.Mensajes.Add("modal:" + f.Name); f.Close(); });
            Assert.Empty(sinAbrir);
        }

        [Fact]
        public void ElAccesoEntraConLaContrasenaCorrectaYRechazaOtra()
        {
            // Usuario is cleared to -1 so that a failed login shows up as an unchanged value.
            Globales.Usuario = -1;
            DialogResult resultado = DialogResult.None;
            bool seguiaAbierta = false;
            Ayuda.EnSta(() => resultado = new frmAcceso().ShowDialog(), f =>
            {
                Ayuda.Control<TextBox>(f, "txtUsuario").Text = "admin";
                Ayuda.Control<TextBox>(f, "txtPassword").Text = "equivocada";
                Ayuda.Control<Button>(f, "btnAceptar").PerformClick();
                // Right after the wrong password, the dialog must still be visible and no user
                // set; the correct password then closes it with OK.
                seguiaAbierta = f.Visible && Globales.Usuario == -1;
                Ayuda.Control<TextBox>(f, "txtPassword").Text = "admin";
                Ayuda.Control<Button>(f, "btnAceptar").PerformClick();
            });
            Assert.True(seguiaAbierta);
            Assert.Contains("El usuario o la contraseña no son correctos.", Ayuda.Mensajes);
            Assert.Equal(DialogResult.OK, resultado);
            Assert.True(Globales.Usuario > 0);
        }
    }
}
