/*
 * Exercises shipments between branches from start to finish. Orders are created in branch 1, sent
 * through the shipment window, read from the central server with the accionesEnvios procedure and
 * received in branch 2's own base through Ayuda.ComoSucursal2, with stock, status and print counts
 * checked on both sides. A second group queues product, supplier, colonia and client changes in
 * the central accionesejecutar table as if they came from branch 2. It checks that
 * frmCambiosSucursales applies them locally and records in accionesSucursal only the ones that
 * worked. The last test lists central notifications.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    /// <summary>
    /// Envíos entre sucursales (la sucursal 1 de App.config envía, la 2 recibe en su propia base), cambios de otras sucursales y
    /// notificaciones del servidor central.
    /// </summary>
    public class EnviosTests
    {
        /// <summary>Producto de la sucursal con la existencia dada (la guarda él mismo); regresa su id.</summary>
        static int Producto(int sucursal, string codigo, int existencia)
        {
            // One batch inserts the product with price 10 and the code as its description, points
            // productoReferencia at the row's own id, and returns that id through
            // last_insert_id().
            return Convert.ToInt32(Ayuda.Valor("insert into productos (idSucursal,codigoInterno,descripcion,precioVenta,existencia) values (@p0,@p1,@p1,10,@p2);" +
                "update productos set productoReferencia=idProducto where idProducto=last_insert_id() and idSucursal=@p0; select last_insert_id();", sucursal, codigo, existencia));
        }

        static decimal Existencia(int sucursal, string codigo)
        {
            return Convert.ToDecimal(Ayuda.Valor("select existencia from productos where idSucursal=@p0 and codigoInterno=@p1", sucursal, codigo));
        }

        /// <summary>Nota (pedido) de la sucursal 1 con un renglón de precio 10 y su total con IVA, como la guarda la ventana de la nota; regresa el folio.</summary>
        static int Nota(int idProducto, int cantidad)
        {
            // The amount is 11.6 per unit, which is price 10 plus 16% tax; for 4 units that is the
            // 46.4 total the shipment later carries.
            int pedido = Convert.ToInt32(Ayuda.Valor("insert into pedidos (idSucursal,tipoNota,monto) values (1,1,@p0); select last_insert_id();", cantidad * 11.6));
            // The order line uses price 10 and the given quantity for the product in branch 1.
            Ayuda.Valor("insert into productospedido (idPedido,idProducto,precio,cantidad,idSucursal) values (@p0,@p1,10,@p2,1)", pedido, idProducto, cantidad);
            return pedido;
        }

        static DataRow EnvioCentral(int pedido)
        {
            // Rows[0] throws if the central base has no shipment for this order from branch 1.
            return Ayuda.Central("select * from envios where idPedido=@p0 and idSucursalOrigen=1", pedido).Rows[0];
        }

        /// <summary>El usuario 900 de la sucursal 2 existe en el central antes de abrir la ventana de envío, que lo lista al elegir la sucursal.</summary>
        public EnviosTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test. insert
            // ignore keeps it from failing once the user already exists.
            Ayuda.Central("insert ignore into usuarios (idUsuario,idSucursal,usuario,estatus) values (900,2,'encargado2',1)");
        }

        /// <summary>En la ventana de envío elige la sucursal 2 y a su usuario 900 y pulsa Aceptar.</summary>
        static void EnviarALaSucursal2(frmEnviar ventana)
        {
            // The pauses give the window time to load; choosing branch 2 first lets the user combo
            // offer user 900.
            Ayuda.Esperar(200);
            Ayuda.Control<ComboBox>(ventana, "cmbSucursal").SelectedValue = 2;
            Ayuda.Esperar(200);
            Ayuda.Control<ComboBox>(ventana, "cmbUsuario").SelectedValue = 900;
            ventana.btnAceptar.PerformClick();
            Ayuda.Esperar(200);
        }

        static string[] Renglones(DataGridView grid)
        {
            // Each grid row is rendered as code|quantity.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["codigoInterno"].Value + "|" + r.Cells["cantidad"].Value).ToArray();
        }

        [Fact]
        public void UnPedidoSeEnviaDesdeSuVentanaYLaSucursal2LoRecibeConSusProductosYLoAcepta()
        {
            Ayuda.Sesion();
            // The remisión printer is set to REMISION, and the printed file is later looked for in
            // a folder with that name.
            Globales.establecerImpresora("impresoraRemision", "REMISION");
            Globales.TipoNota = 1;
            Globales.esRecepcion = 0;
            // A unique phone identifies the client that the order window looks up.
            string codigo = Ayuda.Unico("ENV"), telefono = Ayuda.Unico("57");
            Ayuda.Valor("insert into clientes (descripcion,telefono,direccion,idSucursal) values ('Cliente de envío',@p0,'Calle 1',1)", telefono);
            Producto(1, codigo, 10);
            // The same code exists in branch 2's base with 50 units, so receiving can take from
            // it.
            Ayuda.ComoSucursal2(() => Producto(2, codigo, 50));
            int pedido = 0;
            string[] porEnviar = null;

            // La sucursal 1 guarda el pedido en su ventana y lo envía con el botón Enviar a sucursal.
            Ayuda.EnSta(() =>
            {
                var nota = new frmPedido();
                nota.Show();
                nota.establecerNumeroBuscado(telefono);
                nota.establecerCodigoBuscado(codigo);
                var lineas = Ayuda.Control<DataGridView>(nota, "productos");
                // The quantity cell of the added line is in edit; writing 3 and ending the edit
                // commits it.
                lineas.EditingControl.Text = "3";
                lineas.EndEdit();
                Ayuda.Control<TextBox>(nota, "txtEntrega").Text = "Mañana";
                Ayuda.Control<TextBox>(nota, "txtAtendio").Text = "ADM";
                var enviar = Ayuda.Control<Button>(nota, "btnEnviar");
                // Enviar stays disabled until the order has been saved.
                Assert.False(enviar.Enabled);
                Ayuda.Control<Button>(nota, "btnGrabar").PerformClick();
                // After Grabar, txtTicket holds the folio of the saved order.
                pedido = int.Parse(Ayuda.Control<TextBox>(nota, "txtTicket").Text);
                enviar.PerformClick();
                // Enviar opened exactly one shipment window.
                var ventana = Application.OpenForms.OfType<frmEnviar>().Single();
                porEnviar = Renglones(Ayuda.Control<DataGridView>(ventana, "dgvProductos"));
                EnviarALaSucursal2(ventana);
            });
            // The shipment window listed the single line of 3 units.
            Assert.Equal(new[] { codigo + "|3" }, porEnviar);
            Assert.Contains("El pedido se envió a la sucursal Huinala.", Ayuda.Mensajes);
            // The central description is built from Globales.tipoNota for note type 1 and the
            // folio.
            Assert.Equal("El Pedido " + Globales.tipoNota(1, pedido.ToString()), EnvioCentral(pedido)["descripcion"].ToString());

            // La sucursal 2 pide al central su lista (lo ve como recibido) y los productos del envío (op 3).
            DataRow recibido = Ayuda.Central("call accionesEnvios('1','0',@p0,'2',@p0,'2','','','','','','','','1',curdate(),curdate(),'','','','','','','0','','','','')", Globales.Usuario)
                .Select("idPedido=" + pedido)[0];
            // The op 1 listing for branch 2 marks the order with recibido 1 and status 1.
            Assert.Equal("1", recibido["recibido"].ToString());
            Assert.Equal("1", recibido["estatusEnvio"].ToString());
            // Lo que leen las listas y el reporte de recibidos: el total de la nota (con IVA), todo por cobrar.
            Assert.Equal(new[] { 30m, 30m }, new[] { recibido["importe"], recibido["montoRestante"] }.Select(Convert.ToDecimal));
            // Op 3 returns the shipped lines. The price 8.62 matches 10 / 1.16, the unit price
            // without tax, and the quantity comes with three decimals.
            DataTable productos = Ayuda.Central("call accionesEnvios('3',@p0,'','1','','2','','','','','','','','1','','','','','','','','','0','','','','')", pedido);
            Assert.Equal(new[] { codigo + "|3.000|8.62|" + codigo }, productos.Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r["codigoInterno"], r["cantidad"], r["precio"], r["descripcion"])));

            string[] recibidos = null;
            Ayuda.ComoSucursal2(() => Ayuda.EnSta(() =>
            {
                // Origen 0 opens the window for receiving, initialised with the user and branch
                // ids from the listed row.
                var ventana = new frmEnviar();
                ventana.origen = 0;
                ventana.Inicializar(recibido["idPedido"].ToString(), "", "", "", 3, int.Parse(recibido["idUsuarioOrigen"].ToString()),
                    int.Parse(recibido["idSucursalOrigen"].ToString()), int.Parse(recibido["idUsuarioDestino"].ToString()),
                    int.Parse(recibido["idSucursalDestino"].ToString()), recibido["tipo"].ToString(), 1);
                Ayuda.Esperar(300);
                recibidos = Renglones(Ayuda.Control<DataGridView>(ventana, "dgvProductos"));
                Globales.oQuery.Limpiar();  // el contador y el estatus leen sólo la respuesta del central
                // Visualizar prints the remisión, which accounts for the print count of 1 checked
                // afterwards.
                ventana.btnVisualizar.PerformClick();
                Ayuda.Control<TextBox>(ventana, "txtObservacionEntrega").Text = "Llegó completo";
                // Aceptar confirms the receipt with the observation typed above.
                ventana.btnAceptar.PerformClick();
                Ayuda.Esperar(300);
            }));

            Assert.Equal(new[] { codigo + "|3.000" }, recibidos);
            Assert.Contains("El pedido se recibió correctamente.", Ayuda.Mensajes);
            decimal existencia2 = 0;
            object impresiones = null;
            Ayuda.ComoSucursal2(() =>
            {
                existencia2 = Existencia(2, codigo);
                impresiones = Ayuda.Valor("select numeroImpresion from informacionpedido where idPedido=@p0 and idSucursalOrigen=1 and idSucursalDestino=2", pedido);
            });
            // Branch 2's stock goes from 50 to 50 − 3 = 47, while branch 1 keeps its 10.
            Assert.Equal(47m, existencia2);
            Assert.Equal(10m, Existencia(1, codigo));
            DataRow central = EnvioCentral(pedido);
            // Status 4 after the receipt, with the observation and one print recorded both
            // centrally and in branch 2's informacionpedido.
            Assert.Equal("4", central["estatusEnvio"].ToString());
            Assert.Equal("Llegó completo", central["observacionEntrega"].ToString());
            Assert.Equal("1", central["vecesImpreso"].ToString());
            Assert.Equal("1", impresiones.ToString());
            // The REMISION printer writes into a folder under the base directory, and at least one
            // file there mentions the code.
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "impresoras", "REMISION");
            Assert.Contains(Directory.GetFiles(carpeta), archivo => File.ReadAllText(archivo).Contains(codigo));
        }

        /// <summary>Abre la ventana de envío de la nota como lo hace la ventana de la nota y la manda a la sucursal 2.</summary>
        static void EnviarConVentana(int pedido)
        {
            // Origen 2 is the mode the note window uses. The destination user and branch start at
            // 0 and are then chosen in EnviarALaSucursal2.
            var ventana = new frmEnviar();
            ventana.origen = 2;
            ventana.Inicializar(pedido.ToString(), "Pedido " + pedido, "Cliente de prueba", "Calle 1", 3, Globales.Usuario, 1, 0, 0, "1", 0);
            EnviarALaSucursal2(ventana);
        }

        [Fact]
        public void UnaNotaSeEnviaDesdeSuVentanaSeRegistraSuSalidaYNoSeEnviaDosVeces()
        {
            Ayuda.Sesion();
            Globales.TipoNota = 1;
            string codigo = Ayuda.Unico("ENV");
            // A note for 4 units of a product whose stock is 10.
            int pedido = Nota(Producto(1, codigo, 10), 4);
            // La nota se marcó como frente: su mercancía salió de la sucursal 1.
            Assert.Equal(0, new Pedido { idPedido = pedido, idSucursal = 1 }.GuardarDatosEnvio());
            // Saving the shipment data takes the 4 units from stock: 10 − 4 = 6.
            Assert.Equal(6m, Existencia(1, codigo));

            Ayuda.EnSta(() =>
            {
                // Sending the same order a second time only produces the already-sent message.
                EnviarConVentana(pedido);
                EnviarConVentana(pedido);
                // Origen 1 with Aceptar and Visualizar hidden is the window state used to record
                // the departure with driver and checker.
                var enviado = new frmEnviar();
                enviado.origen = 1;
                enviado.btnAceptar.Visible = false;
                enviado.btnVisualizar.Visible = false;
                enviado.Inicializar(pedido.ToString(), "", "", "", 3, Globales.Usuario, 1, 900, 2, "1", 1);
                Ayuda.Control<TextBox>(enviado, "txtChofer").Text = "Juan";
                Ayuda.Control<TextBox>(enviado, "txtChecador").Text = "Pedro";
                Globales.oQuery.Limpiar();
                Ayuda.Control<Button>(enviado, "btnSalida").PerformClick();
                Ayuda.Esperar(200);
            });

            Assert.Contains(Ayuda.Mensajes, m => m.StartsWith("El pedido se envió a la sucursal"));
            Assert.Contains("El pedido " + pedido + " ya fue enviado.", Ayuda.Mensajes);
            Assert.Contains("Se registró la salida del pedido.", Ayuda.Mensajes);
            DataRow central = EnvioCentral(pedido);
            Assert.Equal("2", central["idSucursalDestino"].ToString());
            Assert.Equal("encargado2", central["recibe"].ToString());
            // The total is 4 × 11.6 = 46.4, taken from the note.
            Assert.Equal(46.4m, Convert.ToDecimal(central["total"]));
            // Recording the departure sets status 3.
            Assert.Equal("3", central["estatusEnvio"].ToString());
            Assert.Equal("Juan", central["chofer"].ToString());
            // There is still one shipment row despite the two sends.
            Assert.Equal(1L, Convert.ToInt64(Ayuda.Valor("select count(*) from envios where idPedido=@p0 and idSucursalOrigen=1", pedido)));
            // La mercancía la surte la sucursal 2: la de la nota regresa a la existencia de la 1, una sola vez.
            Assert.Equal(10m, Existencia(1, codigo));
            Assert.Equal("0", Ayuda.Valor("select descargado from pedidos where idPedido=@p0 and idSucursal=1", pedido).ToString());

            // La sucursal 2 no tiene el producto: no toma nada de su existencia y el envío no queda recibido.
            Ayuda.ComoSucursal2(() => Ayuda.EnSta(() =>
            {
                var recibido = new frmEnviar();
                recibido.origen = 0;
                // Branch 2 never got this code, so receiving cannot take the goods from its stock.
                recibido.Inicializar(pedido.ToString(), "", "", "", 3, Globales.Usuario, 1, 900, 2, "1", 3);
                recibido.btnAceptar.PerformClick();
            }));
            // The stock failure is the only message in Ayuda.Mensajes.
            Assert.Equal(new[] { "No se pudo tomar de la existencia la mercancía del pedido " + pedido + "." }, Ayuda.Mensajes);
            // The failed receipt leaves the status at 3 instead of moving it to 4.
            Assert.Equal("3", EnvioCentral(pedido)["estatusEnvio"].ToString());
        }

        /// <summary>Encola en el central una acción de la sucursal 2, con ´ en lugar de comillas; regresa su id.</summary>
        static int Encolar(int tipoAccion, string accion)
        {
            // Quotes in the action text become ´, as the queue stores them. Branch 2 and machine
            // sucursal2 mark the action as coming from another branch, and last_insert_id()
            // returns its id.
            return Convert.ToInt32(Ayuda.Central("insert into accionesejecutar (tipoAccion,accion,idSucursal,maquina) values (@p0,@p1,2,'sucursal2');" +
                "select last_insert_id()", tipoAccion, accion.Replace("'", "´")).Rows[0][0]);
        }

        static bool Registrada(int idAccion)
        {
            // An action counts as applied in branch 1 once accionesSucursal has a row pairing
            // branch 1 with that id.
            return Ayuda.Central("select 1 from accionesSucursal where idSucursal=1 and idAccion=@p0", idAccion).Rows.Count > 0;
        }

        [Fact]
        public void UnCambioDeProductosDeOtraSucursalSeAplicaSeRegistraYSeMuestra()
        {
            Ayuda.Sesion();
            string codigo = Ayuda.Unico("CAM");
            // Type 1 is a product alta given as a value tuple with placeholders for the new id and
            // branch. Type 2 is an update matched by code.
            int alta = Encolar(1, "('idProductoNuevo','" + codigo + "','" + codigo + "','Martillo " + codigo + "',120,16,0,0,0,80,'2026-01-01','',0,'A',0,1,'sucursalProductoNuevo',1,'@@@productoReferenciadoCodigoInterno=0@@@@',1,'000-000-0000')");
            int cambio = Encolar(2, "update productos set descripcion='Martillo curvo " + codigo + "',precioVenta=130,productoReferencia='" + codigo + "' where codigoInterno='" + codigo + "';");
            // Acciones que fallan en esta sucursal (un valor de menos, una columna que no existe): no se dan por aplicadas.
            int[] fallidas =
            {
                Encolar(1, "('idProductoNuevo','" + codigo + "B','" + codigo + "B','Serrucho " + codigo + "',120,16,0,0,0,80,'2026-01-01','',0,'A',0,1,'sucursalProductoNuevo',1,'@@@productoReferenciadoCodigoInterno=0@@@@',1)"),
                Encolar(2, "update productos set descripcion='Martillo " + codigo + "',precioVenta=140,sinColumna=1,productoReferencia='" + codigo + "' where codigoInterno='" + codigo + "';")
            };
            string[] realizados = null;

            try
            {
                Ayuda.EnSta(() =>
                {
                    var ventana = new frmCambiosSucursales();
                    ventana.Show();
                    Ayuda.Control<Button>(ventana, "btnActualizaProductos").PerformClick();
                    // La búsqueda corre en otro hilo; al terminar vuelve a habilitar Salir.
                    var salir = Ayuda.Control<Button>(ventana, "btnSalir");
                    // Polls up to 200 times at 100 ms each, about 20 s, for Salir to be enabled
                    // again, then waits 300 ms more.
                    for (int i = 0; i < 200 && !salir.Enabled; i++) Ayuda.Esperar(100);
                    Ayuda.Esperar(300);
                }, f =>
                {
                    // The second delegate receives a form, turns each lstDatos row into its
                    // columns joined by | (id, description, kind, result, message) and closes the
                    // form.
                    realizados = Ayuda.Control<ListView>(f, "lstDatos").Items.Cast<ListViewItem>()
                        .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                    f.Close();
                }, si: "¿Desea ejecutarlos");
                // Failed actions get no accionesSucursal row. The finally block removes them from
                // the queue, since unregistered actions would be offered again.
                Assert.All(fallidas, a => Assert.False(Registrada(a)));
            }
            finally { Ayuda.Central("delete from accionesejecutar where idAccion in (@p0,@p1)", fallidas[0], fallidas[1]); }

            // The alta and the change succeed and appear with their own ids and messages.
            Assert.Contains(alta + "|Martillo " + codigo + "|Alta|Completo|El Producto se insertó correctamente", realizados);
            Assert.Contains(cambio + "|Martillo curvo " + codigo + "|Modificar|Exito|El cambio de realizó correctamente", realizados);
            // Each failing action is listed with Error and its message instead of stopping the
            // run.
            Assert.Contains(fallidas[0] + "|Serrucho " + codigo + "|Alta|Error|Ocurrio un error al ejecutar registrar el producto de la Sucursal ", realizados);
            Assert.Contains(fallidas[1] + "|Martillo " + codigo + "|Modificar|Error|Ocurrio un error al ejecutar la actualización del producto: Martillo " + codigo, realizados);
            // The applied update changed branch 1's description and price.
            Assert.Equal("Martillo curvo " + codigo, Ayuda.Valor("select descripcion from productos where codigoInterno=@p0 and idSucursal=1", codigo));
            Assert.Equal(130m, Convert.ToDecimal(Ayuda.Valor("select precioVenta from productos where codigoInterno=@p0", codigo)));
            // The update set productoReferencia to the code, yet the row ends up referring to its
            // own id.
            Assert.Equal(Ayuda.Valor("select idProducto from productos where codigoInterno=@p0", codigo),
                Ayuda.Valor("select productoReferencia from productos where codigoInterno=@p0", codigo));
            Assert.True(Registrada(alta) && Registrada(cambio));
        }

        [Fact]
        public void LosCambiosDeProveedoresColoniasYClientesDeOtraSucursalSeAplicanSeRegistranYNoSeRepiten()
        {
            Ayuda.Sesion();
            string clave = Ayuda.Unico("S");
            // Types 3 to 8 form alta and change pairs for suppliers, colonias and clients, and
            // each change finds its row by the key given in the alta. Substring(0, 8) needs the
            // unique key to be at least eight characters long.
            int[] acciones =
            {
                Encolar(3, "('idProveedorNuevo','Proveedor " + clave + "','811','Calle 2',1,'','" + clave + "','','Ana','','sucursalProveedorNuevo',0)"),
                Encolar(4, "update proveedores set contacto='Luis' where nemonico='" + clave + "';"),
                Encolar(5, "('idColoniaNueva','Colonia " + clave + "',1,1,50,500,'" + clave.Substring(0, 8) + "',60,'sucursalColoniaNueva',0,'" + clave + "')"),
                Encolar(6, "update colonias set flete=55 where nemonico='" + clave + "';"),
                Encolar(7, "('idClienteNuevo','Cliente " + clave + "','" + clave + "','','Calle 3','2026-01-01',0,'',1,'','','2026-01-01',1,1,0,'','',0,'sucursalClienteNuevo')"),
                Encolar(8, "update clientes set celular='8112' where telefono='" + clave + "';")
            };

            Ayuda.EnSta(() =>
            {
                var ventana = new frmCambiosSucursales();
                ventana.Show();
                // Each button applies its catalog's pending actions, and the list ends with a
                // second supplier pass.
                foreach (string boton in new[] { "btnActualizaProveedores", "btnActualizaColonias", "btnActualizaClientes", "btnActualizaProveedores" })
                    Ayuda.Control<Button>(ventana, boton).PerformClick();
                Ayuda.Esperar(300);
            }, si: "¿Desea ejecutarlos");

            // Lo ya registrado no vuelve a salir: la segunda búsqueda de proveedores no encuentra nada.
            Assert.Equal("No se encotraron cambios en el catalogo de Proveedores en las demás Sucursales.", Ayuda.Mensajes.Last());

            // Each change was applied in branch 1 to the row created by its alta.
            Assert.Equal("Luis", Ayuda.Valor("select contacto from proveedores where nemonico=@p0 and idSucursal=1", clave));
            Assert.Equal(55m, Convert.ToDecimal(Ayuda.Valor("select flete from colonias where nemonico=@p0 and idSucursal=1", clave)));
            Assert.Equal("8112", Ayuda.Valor("select celular from clientes where telefono=@p0 and idSucursal=1", clave));
            // All six actions are now recorded as applied.
            Assert.All(acciones, a => Assert.True(Registrada(a)));

            // Un cambio que falla en esta sucursal no se da por aplicado.
            int fallida = Encolar(4, "update proveedores set sinColumna=1 where nemonico='" + clave + "';");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var ventana = new frmCambiosSucursales();
                    ventana.Show();
                    Ayuda.Control<Button>(ventana, "btnActualizaProveedores").PerformClick();
                }, si: "¿Desea ejecutarlos");
                // The finally block removes the failed action from the queue, since it stays
                // unregistered.
                Assert.False(Registrada(fallida));
            }
            finally { Ayuda.Central("delete from accionesejecutar where idAccion=@p0", fallida); }
        }

        [Fact]
        public void LasNotificacionesDelCentralSeListanEnSuVentana()
        {
            Ayuda.Sesion();
            string texto = Ayuda.Unico("Aviso ");
            // A notification for branch 2 is inserted directly in the central base.
            Ayuda.Central("insert into notificaciones (tipo,descripcion,usuario,sucursal) values ('Envío',@p0,'admin',2)", texto);

            // ObtenerNotificaciones returns 0 and fills Globales.listaNotificaciones, where the
            // branch is held as text.
            Assert.Equal(0, new Notificacion().ObtenerNotificaciones());
            Assert.Contains(Globales.listaNotificaciones, n => n.descripcion == texto && n.tipo == "Envío" && n.sucursal == "2");
            string[] fila = null;
            Ayuda.EnSta(() =>
            {
                var ventana = new frmNotificaciones();
                ventana.inicializar(Globales.listaNotificaciones);
                // Takes the row whose second column holds the text, with all its columns as
                // strings.
                fila = Ayuda.Control<ListView>(ventana, "lstDatos").Items.Cast<ListViewItem>()
                    .Where(i => i.SubItems[1].Text == texto).Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).First();
            });
            // Columns 0 to 2 hold the type, the text and the user, and column 4 holds the branch.
            Assert.Equal(new[] { "Envío", texto, "admin" }, fila.Take(3));
            Assert.Equal("2", fila[4]);
        }
    }
}
