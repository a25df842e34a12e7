/*
 * Exercises product maintenance in four ways. frmProductos is driven through its toolbar items and
 * list handlers, and Productos.BuscarProductoVenta is checked for lookups by either code.
 * frmVerPrecio and an opener receiver are checked for what they show and return, and with
 * parameter 2 on, the actions queued for other branches are parsed and compared. A shared line,
 * brand and supplier are created once in static fields and picked in the combos of every window
 * capture. Tests that save through Productos set Globales.Accion before each call and put it back
 * to -1 afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class ProductosTests
    {
        /// <summary>
        /// Set only after all three catalog rows are saved, so a non-null linea means the combos
        /// have their entries. The values persist across the tests of this class.
        /// </summary>
        static string linea, marca, proveedor;

        /// <summary>Una línea, una marca y un proveedor para los combos, dados de alta con sus clases.</summary>
        static void Catalogos()
        {
            Ayuda.Sesion();
            // Sesion runs on every call, but the catalogs are created only by the first call that
            // reaches the end.
            if (linea != null) return;
            Globales.Accion = 2;
            string sufijo = Ayuda.Unico("");
            Assert.Equal(0, new Lineas { descripcion = "LIN" + sufijo }.GuardarLineas());
            Assert.Equal(0, new Marcas { descripcion = "MAR" + sufijo }.GuardarMarca());
            Assert.Equal(0, new Proveedor { descripcion = "PRV" + sufijo, nemonico = "N" + sufijo }.GuardarProveedor());
            // Accion goes back to -1 so later code doesn't inherit the save mode.
            Globales.Accion = -1;
            linea = "LIN" + sufijo; marca = "MAR" + sufijo; proveedor = "PRV" + sufijo;
        }

        /// <summary>
        /// Toolbar items aren't in the Controls tree, so the private field holding the item is read
        /// by reflection. The 100 ms wait follows every click before the next step.
        /// </summary>
        static void Boton(Form f, string nombre)
        {
            ((ToolStripItem)f.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick();
            Ayuda.Esperar(100);
        }

        static void Invocar(Form f, string manejador, EventArgs e)
        {
            // Handlers get a null sender, so this suits only handlers that don't read it.
            f.GetType().GetMethod(manejador, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e });
        }

        static void Elegir(Form f, string combo, string texto)
        {
            var c = Ayuda.Control<ComboBox>(f, combo);
            // IndexOf returns -1 for text not in the list, which leaves the combo with nothing
            // selected instead of throwing.
            c.SelectedIndex = c.Items.IndexOf(texto);
        }

        /// <summary>Nuevo en la barra, captura como el usuario y Grabar.</summary>
        static void Capturar(Form f, string codigo, string barra, string descripcion)
        {
            Boton(f, "toolStripButton1");
            Ayuda.Control<TextBox>(f, "txtCodigo").Text = codigo;
            Ayuda.Control<TextBox>(f, "txtBarra").Text = barra;
            Ayuda.Control<TextBox>(f, "txtDescripcion").Text = descripcion;
            Ayuda.Control<TextBox>(f, "txtPrecioVenta").Text = "25.50";
            Ayuda.Control<TextBox>(f, "txtPrecioCompra").Text = "12.00";
            Ayuda.Control<TextBox>(f, "txtCantidad").Text = "14";
            Ayuda.Control<TextBox>(f, "txtDiasProveedor").Text = "5";
            Ayuda.Control<TextBox>(f, "txtCicloRevision").Text = "7";
            Elegir(f, "cboLinea", linea);
            Elegir(f, "cboMarca", marca);
            Elegir(f, "cboProveedor", proveedor);
            // cboFlujoProducto is set by position, so it must hold at least three items.
            Ayuda.Control<ComboBox>(f, "cboFlujoProducto").SelectedIndex = 2;
            Boton(f, "toolStripButton3");
        }

        static ListViewItem Buscar(Form f, string descripcion)
        {
            Ayuda.Control<TextBox>(f, "txtBuscar").Text = descripcion;
            var lista = Ayuda.Control<ListView>(f, "productosList");
            // Setting txtBuscar filters productosList, and column 2 holds the description. Single
            // fails on no match or on two products with the same description, so the tests use
            // unique descriptions.
            return lista.Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == descripcion);
        }

        static Productos Venta(string codigo)
        {
            var p = new Productos { codigoInterno = codigo, codigoBarra = codigo };
            // Both codes get the same value so the lookup may match either one. Any return other
            // than 0 yields null, which the tests treat as not found.
            return p.BuscarProductoVenta() == 0 ? p : null;
        }

        [Fact]
        public void UnProductoCapturadoEnLaVentanaSeVendePorAmbosCodigosSeEditaYSeBorra()
        {
            Catalogos();
            string codigo = Ayuda.Unico("P"), barra = Ayuda.Unico("B"), descripcion = "TORNILLO " + codigo;
            Ayuda.EnSta(() =>
            {
                var f = new frmProductos();
                f.Show();
                Ayuda.Esperar();
                Capturar(f, codigo, barra, descripcion);

                // Elegirlo de la lista filtrada y verlo completo.
                var fila = Buscar(f, descripcion);
                Assert.Equal(System.Drawing.Color.DarkOrange, fila.ForeColor);
                fila.Selected = true;
                // A selected row plus the double-click handler loads the product into the edit
                // boxes. The quantity comes back with two decimals, "14" as "14.00", and
                // cboReferencia shows the product's own description.
                Invocar(f, "productosList_DoubleClick", EventArgs.Empty);
                Assert.Equal(codigo, Ayuda.Control<TextBox>(f, "txtCodigo").Text);
                Assert.Equal(barra, Ayuda.Control<TextBox>(f, "txtBarra").Text);
                Assert.Equal("14.00", Ayuda.Control<TextBox>(f, "txtCantidad").Text);
                Assert.Equal(linea, Ayuda.Control<ComboBox>(f, "cboLinea").Text);
                Assert.Equal(descripcion, Ayuda.Control<ComboBox>(f, "cboReferencia").Text);

                // toolStripButton2 comes before the changes, which toolStripButton3 then saves.
                Boton(f, "toolStripButton2");
                // Un punto solo, que el filtro de teclas deja escribir, queda en cero al salir de la caja.
                var compra = Ayuda.Control<TextBox>(f, "txtPrecioCompra");
                compra.Text = ".";
                Invocar(f, "txtPrecioCompra_Leave", EventArgs.Empty);
                Assert.Equal("0.00", compra.Text);
                Ayuda.Control<TextBox>(f, "txtPrecioVenta").Text = "30.00";
                Boton(f, "toolStripButton3");
                // No message at all means the save raised neither a warning nor an error, and the
                // sale lookup confirms the new price.
                Assert.Empty(Ayuda.Mensajes);
                Assert.Equal(30.0, Venta(codigo).precioVenta);

                // The product is reloaded and selected again just before toolStripButton4, so the
                // delete acts on this row.
                Buscar(f, descripcion).Selected = true;
                Invocar(f, "productosList_DoubleClick", EventArgs.Empty);
                Buscar(f, descripcion).Selected = true;
                Boton(f, "toolStripButton4");
                // Setting the same text again would raise no TextChanged, so the box is cleared
                // first to force the list to filter again after the delete.
                Ayuda.Control<TextBox>(f, "txtBuscar").Text = "";
                Ayuda.Control<TextBox>(f, "txtBuscar").Text = descripcion;
                Assert.Empty(Ayuda.Control<ListView>(f, "productosList").Items);
            });
            // Exactly one message mentions deleting this product by its description.
            Assert.Single(Ayuda.Mensajes, m => m.Contains("eliminar el producto " + descripcion));
            Assert.Null(Venta(codigo));
            // The deleted product stays in productos under its code with -EL appended and estatus
            // 0.
            Assert.Equal(0, Convert.ToInt32(Ayuda.Valor("select estatus from productos where codigoInterno=@p0", codigo + "-EL")));
        }

[Fact]
        public void BuscarProductoVentaEncuentraPorCualquierCodigoYLaExistenciaDeSuReferencia()
        {
            Catalogos();
            string codigo = Ayuda.Unico("R"), barra = Ayuda.Unico("C");
            Globales.Accion = 2;
            // The referenced product holds the stock of 40 and has an empty barcode. Its
            // idProducto, read after the save, is what the piece points to.
            var referencia = new Productos { codigoInterno = codigo + "A", codigoBarra = "", descripcion = "CAJA " + codigo, cantidad = 40, precioVenta = 100 };
            Assert.Equal(0, referencia.GuardarProducto());
            var pieza = new Productos { codigoInterno = codigo, codigoBarra = barra, descripcion = "PIEZA " + codigo, precioVenta = 3.5, productoReferencia = referencia.idProducto };
            Assert.Equal(0, pieza.GuardarProducto());
            Globales.Accion = -1;

            Assert.Equal(pieza.idProducto, Venta(barra).idProducto);
            Assert.Equal(barra, Venta(codigo).codigoBarra);
            // The piece was saved without cantidad, so the 40 reported is its reference's stock.
            Assert.Equal(40.0, Venta(codigo).existencia);
            Assert.Null(Venta(codigo + "NOEXISTE"));
            // Un código vacío no encuentra un producto sin código de barras.
            Assert.Null(Venta(""));

            // El verificador de precios muestra el producto o el aviso.
            string[] textos = null, aviso = null;
            Ayuda.EnSta(() =>
            {
                var f = new frmVerPrecio();
                f.Show();
                var txt = Ayuda.Control<TextBox>(f, "txtCodigo");
                Func<string, string[]> consultar = c =>
                {
                    txt.Text = c;
                    // Enter in the code box runs the lookup, and the three labels are read right
                    // after the handler returns.
                    Invocar(f, "txtCodigo_KeyDown", new KeyEventArgs(Keys.Enter));
                    return new[] { "lblDescripcion", "lblPrecio", "lblExistencia" }.Select(n => Ayuda.Control<Label>(f, n).Text).ToArray();
                };
                textos = consultar(barra);
                aviso = consultar("NOEXISTE" + barra);
            });
            Assert.Equal("PIEZA " + codigo, textos[0]);
            Assert.Contains("3.50", textos[1]);
            // Existence is shown with two decimals after a fixed prefix, 40 as "Existencia:
            // 40.00".
            Assert.Equal("Existencia: 40.00", textos[2]);
            Assert.Equal("Producto no encontrado", aviso[0]);
        }

        /// <summary>
        /// Records the code the catalog hands back to its opener; the phone callback is left empty.
        /// </summary>
        class Receptor : IReceptorBusqueda
        {
            public string codigo;
            public void establecerCodigoBuscado(string codigoBarra) { codigo = codigoBarra; }
            public void establecerNumeroBuscado(string numeroTelefonico) { }
        }

        [Fact]
        public void EnterEnLaListaRegresaElCodigoAQuienAbrioElCatalogo()
        {
            Catalogos();
            Globales.Accion = 2;
            // The internal code and the barcode come from separate Unico calls, so the returned
            // value shows which one the catalog sends back.
            var p = new Productos { codigoInterno = Ayuda.Unico("E"), codigoBarra = Ayuda.Unico("E"), descripcion = Ayuda.Unico("BROCA ") };
            Assert.Equal(0, p.GuardarProducto());
            Globales.Accion = -1;
            var receptor = new Receptor();
            bool abierta = true;
            Ayuda.EnSta(() =>
            {
                var f = new frmProductos { Opener = receptor };
                f.Show();
                Ayuda.Esperar();
                Buscar(f, p.descripcion).Selected = true;
                // Enter on the selected row sends codigoInterno to the opener and hides the
                // window, so Visible is false after the handler.
                Invocar(f, "productosList_KeyDown", new KeyEventArgs(Keys.Return));
                abierta = f.Visible;
            });
            Assert.Equal(p.codigoInterno, receptor.codigo);
            Assert.False(abierta);
        }

        [Fact]
        public void UnCampoObligatorioVacioSeAvisaYNoSeGuarda()
        {
            Catalogos();
            string codigo = Ayuda.Unico("V");
            Ayuda.EnSta(() =>
            {
                var f = new frmProductos();
                f.Show();
                Ayuda.Esperar();
                // An empty description is the only missing field in this capture.
                Capturar(f, codigo, Ayuda.Unico("B"), "");
            });
            // The warning starts with a fixed heading and lists the missing field on an arrow
            // line; one such message is expected and no row is saved.
            Assert.Single(Ayuda.Mensajes, m => m.StartsWith("Favor de especificar:") && m.Contains("-->Un nombre para el producto"));
            Assert.Equal(0L, Convert.ToInt64(Ayuda.Valor("select count(*) from productos where codigoInterno=@p0", codigo)));
        }

        [Fact]
        public void ConElParametro2LosCambiosSeEncolanEnElFormatoDeCambiosSucursales()
        {
            Catalogos();
            string codigo = Ayuda.Unico("Q"), referencia = Ayuda.Unico("Q");
            // Parameter 2 is switched on for the saves, and the finally block switches it back off
            // and resets Accion even when a save fails.
            Ayuda.Valor("update parametros set activo=1 where idParametro=2");
            try
            {
                Globales.Accion = 2;
                var otro = new Productos { codigoInterno = referencia, codigoBarra = referencia, descripcion = "CAJA" };
                Assert.Equal(0, otro.GuardarProducto());
                // The quotes in 'X' test how the queued text handles a quote inside a description.
                var p = new Productos { codigoInterno = codigo, codigoBarra = "B" + codigo, descripcion = "CLAVO 'X' " + codigo, precioVenta = 1.5, fechaAlta = "2024-05-06" };
                Assert.Equal(0, p.GuardarProducto());
                Globales.Accion = 3;
                p.descripcion = "CLAVO " + codigo;
                p.productoReferencia = otro.idProducto;
                p.productoReferenciadoCodigoInterno = referencia;
                // The second save changes the description and sets the reference by both id and
                // internal code; the queued update carries the code.
                Assert.Equal(0, p.GuardarProducto());
                Globales.Accion = 5;
                // The delete gives the third queued row.
                Assert.Equal(0, p.EliminarProductos());
            }
            finally
            {
                Ayuda.Valor("update parametros set activo=0 where idParametro=2");
                Globales.Accion = -1;
            }
            // Queued rows are read from the central database in insertion order, which puts the
            // add, the change and the delete at indexes 0, 1 and 2. Filtering on the code keeps
            // the referenced product's own rows out.
            var filas = Ayuda.Central("select tipoAccion, accion from accionesejecutar where accion like concat('%',@p0,'%') order by idAccion", codigo).Rows;
            Assert.Equal(3, filas.Count);

            // Alta (frmCambiosSucursales.cs:96-140): elementos [1] y [3] y el marcador de la referencia.
            string alta = filas[0]["accion"].ToString().Replace("´", "'");
            // Quotes are stored as ´ in the queue, so each text is turned back into ' before
            // parsing. The field checks then split on commas with the quotes removed.
            Assert.Equal("1", filas[0]["tipoAccion"].ToString());
            Assert.Equal(codigo, alta.Replace("'", "").Split(',')[1].Trim());
            // Single quotes inside the description arrive as backslashes: "CLAVO 'X' Q1" is queued
            // as "CLAVO \X\ Q1".
            Assert.Equal("CLAVO \\X\\ " + codigo, alta.Replace("'", "").Split(',')[3].Trim());
            Assert.StartsWith("('idProductoNuevo',", alta);
            // With no reference yet, the marker carries 0 between its @ delimiters.
            Assert.Contains(",'sucursalProductoNuevo','1','@@@productoReferenciadoCodigoInterno=0@@@@',", alta);

            // Cambio (176-191): descripción y código del referenciado.
            string cambio = filas[1]["accion"].ToString().Replace("´", "'");
            Assert.Equal("2", filas[1]["tipoAccion"].ToString());
            // The change row must not carry the -EL suffix, which the delete row carries.
            Assert.True(cambio.LastIndexOf("-EL") <= 0);
            Assert.Equal("CLAVO " + codigo, cambio.Substring(cambio.IndexOf("descripcion='"), cambio.IndexOf(",precioVenta") - cambio.IndexOf("descripcion='")).Replace("'", "").Split('=').Last());
            // The slice from productoReferencia up to where must read productoReferencia='<code>',
            // using the referenced product's internal code.
            Assert.Equal("productoReferencia='" + referencia + "'", cambio.Substring(cambio.IndexOf("productoReferencia"), cambio.IndexOf("where") - cambio.IndexOf("productoReferencia")).Trim());
            Assert.EndsWith("where codigoInterno='" + codigo + "';", cambio);

            // Baja (200-209): lleva -EL y el código tras "where codigoInterno=".
            string baja = filas[2]["accion"].ToString().Replace("´", "'");
            Assert.True(baja.LastIndexOf("-EL") > 0);
            // Cutting from "where codigoInterno=" and stripping the quotes and semicolon must
            // leave exactly the product code.
            Assert.Equal(codigo, baja.Substring(baja.IndexOf("where codigoInterno=")).Trim().Replace("where codigoInterno='", "").Replace("';", ""));

            // The central products table must hold the deleted product under code-EL, with the
            // changed description and estatus 0.
            var espejo = Ayuda.Central("select descripcion, estatus from productos where codigoInterno=concat(@p0,'-EL')", codigo).Rows;
            Assert.Equal("CLAVO " + codigo, espejo[0]["descripcion"].ToString());
            Assert.Equal("0", espejo[0]["estatus"].ToString());
        }
    }
}
