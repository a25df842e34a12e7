/*
 * Drives the catalog windows for lines, brands, suppliers, expense types, employees and users the
 * way a user would. Each test opens a window with Ayuda.Abrir inside Ayuda.EnSta, presses toolbar
 * items by name and types into text boxes. It then checks the window, the shared Globales.Accion
 * state and the rows left in the local base (Ayuda.Valor) or the central base (Ayuda.Central).
 * Names come from Ayuda.Unico, so a filtered list holds exactly the test's own row, and the
 * messages the windows showed are read afterwards from Ayuda.Mensajes. Tests that switch a
 * parameter on switch it off again in a finally block.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    /// <summary>Catálogos de líneas, marcas, proveedores, gastos, empleados y usuarios, a través de sus ventanas.</summary>
    public class CatalogosTests
    {
        /// <summary>
        /// Clicks the named item of toolStrip1 and then pauses 100 ms before the test goes on to
        /// check the window or the base.
        /// </summary>
        static void Pulsar(Form f, string boton)
        {
            Ayuda.Control<ToolStrip>(f, "toolStrip1").Items[boton].PerformClick();
            Ayuda.Esperar(100);
        }

        /// <summary>
        /// Setting Text raises the box's change events; on txtBuscar that is what filters the list,
        /// which Elegir relies on.
        /// </summary>
        static void Escribir(Form f, string nombre, string texto)
        {
            Ayuda.Control<TextBox>(f, nombre).Text = texto;
        }

        /// <summary>Filtra la lista por el texto y elige el único renglón que queda.</summary>
        static void Elegir(Form f, string texto)
        {
            Escribir(f, "txtBuscar", texto);
            var lista = Ayuda.Control<ListView>(f, "lstRegistros");
            // Assert.Single fails when the filter leaves zero rows or several, which is why every
            // caller passes a name built by Ayuda.Unico.
            Assert.Single(lista.Items);
            // Selecting the row loads it into the edit boxes; later Texto calls read the values
            // from there.
            lista.Items[0].Selected = true;
            Ayuda.Esperar(100);
        }

        static string Texto(Form f, string nombre)
        {
            return Ayuda.Control<TextBox>(f, nombre).Text;
        }


        /// <summary>
        /// Ayuda.Valor returns the database value boxed. Converting it to int lets Assert.Equal
        /// compare int with int, so a count that comes back as a long still equals 0 or 1.
        /// </summary>
        static int Numero(object valor)
        {
            return Convert.ToInt32(valor);
        }

        [Fact]
        public void UnaLineaSeDaDeAltaSeCambiaSeEncuentraYSeBorra()
        {
            Ayuda.Sesion();
            // nuevo is the renamed description: the unique name plus " B".
            string nombre = Ayuda.Unico("LINEA "), nuevo = nombre + " B";
            Ayuda.EnSta(() =>
            {
                var f = Ayuda.Abrir<frmLineas>();
                Pulsar(f, "btnNuevo");
                // While the window is in an alta, Globales.Accion reads 2.
                Assert.Equal(2, Globales.Accion);
                // Sin nombre no se graba: avisa y sigue en el alta.
                Pulsar(f, "btnGrabar");
                Assert.Equal(2, Globales.Accion);
                Escribir(f, "txtDescripcion", nombre);
                Pulsar(f, "btnGrabar");
                // After a successful save Accion is -1, so the window has left the alta.
                Assert.Equal(-1, Globales.Accion);
                Elegir(f, nombre);
                Assert.Equal(nombre, Texto(f, "txtDescripcion"));
                // Editar followed by Grabar rewrites the selected row, and the box still shows the
                // new text after the save.
                Pulsar(f, "btnEditar");
                Escribir(f, "txtDescripcion", nuevo);
                Pulsar(f, "btnGrabar");
                Assert.Equal(nuevo, Texto(f, "txtDescripcion"));
                Pulsar(f, "btnBorrar");
                // After Borrar, the list (still filtered to this line) is empty.
                Assert.Empty(Ayuda.Control<ListView>(f, "lstRegistros").Items);
            });
            // The first message is the one produced by the empty save.
            Assert.Equal("Favor de capturar los datos marcados.", Ayuda.Mensajes[0]);
            // No row keeps the first name, so the edit updated the row instead of adding a second
            // one.
            Assert.Equal(0, Numero(Ayuda.Valor("select count(*) from lineas where descripcion=@p0", nombre)));
            // Borrar leaves the row in place with estatus 0 rather than removing it.
            Assert.Equal(0, Numero(Ayuda.Valor("select estatus from lineas where descripcion=@p0", nuevo)));
        }

        [Fact]
        public void UnaMarcaNuevaSeGuardaConSuIdYSeBorra()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("MARCA ");
            Ayuda.EnSta(() =>
            {
                var f = Ayuda.Abrir<frmMarcas>();
                Pulsar(f, "btnNuevo");
                Escribir(f, "txtDescripcion", nombre);
                Pulsar(f, "btnGrabar");
                Elegir(f, nombre);
                // txtClave shows the idMarca that the base assigned; the two are compared as text.
                Assert.Equal(Ayuda.Valor("select idMarca from marcas where descripcion=@p0", nombre).ToString(), Texto(f, "txtClave"));
                Pulsar(f, "btnBorrar");
            });
            Assert.Equal(0, Numero(Ayuda.Valor("select estatus from marcas where descripcion=@p0", nombre)));
        }

        [Fact]
        public void ConElParametro11ElProveedorSeCopiaAlCentralYQuedaEnLaCola()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("PROV "), nemonico = Ayuda.Unico("N");
            // Parameter 11 is on only for this test. The finally block turns it off even when an
            // assertion inside the window block fails.
            Ayuda.Valor("update parametros set activo=1 where idParametro=11");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var f = Ayuda.Abrir<frmProveedores>();
                    Pulsar(f, "btnNuevo");
                    Escribir(f, "txtDescripcion", nombre);
                    Escribir(f, "txtNemonico", nemonico);
                    Escribir(f, "txtTelefono", "8181");
                    Ayuda.Control<NumericUpDown>(f, "nudCondicion").Value = 30;
                    Pulsar(f, "btnGrabar");
                    Elegir(f, nombre);
                    Assert.Equal("8181", Texto(f, "txtTelefono"));
                    Assert.Equal(30, Ayuda.Control<NumericUpDown>(f, "nudCondicion").Value);
                    Pulsar(f, "btnEditar");
                    Escribir(f, "txtContacto", "Ana");
                    Pulsar(f, "btnGrabar");
                });
            }
            finally
            {
                Ayuda.Valor("update parametros set activo=0 where idParametro=11");
            }
            // Neither the alta nor the change showed any message.
            Assert.Empty(Ayuda.Mensajes);
            object id = Ayuda.Valor("select idProveedor from proveedores where nemonico=@p0", nemonico);
            Assert.Equal("Ana", Ayuda.Valor("select contacto from proveedores where idProveedor=@p0", id));
            // The central copy is found by idProveedor together with idSucursal 1, and it holds
            // the contact set in the later change.
            Assert.Equal("Ana", Ayuda.Central("select contacto from proveedores where idProveedor=@p0 and idSucursal=1", id).Rows[0][0]);
            // The alta queued exactly one type 3 action containing the nemonico.
            Assert.Equal(1, Numero(Ayuda.Central("select count(*) from accionesejecutar where tipoAccion=3 and accion like @p0", "%" + nemonico + "%").Rows[0][0]));
            // The change queued exactly one type 4 action, and in its text the contact appears
            // before the nemonico, as the LIKE pattern requires.
            Assert.Equal(1, Numero(Ayuda.Central("select count(*) from accionesejecutar where tipoAccion=4 and accion like @p0", "%Ana%" + nemonico + "%").Rows[0][0]));
            // La lista de la búsqueda sigue completa después de leer uno de sus proveedores.
            Globales.Accion = 2;
            // This saves a second supplier directly through the class with Accion 2, so the search
            // by the first name finds two rows.
            Assert.Equal(0, new Proveedor { descripcion = nombre + " B", nemonico = nemonico + "B" }.GuardarProveedor());
            var proveedor = new Proveedor { descripcion = nombre };
            Assert.Equal(0, proveedor.buscarProveedores());
            // ObtenerProveedor reads a single supplier, yet tablaProveedores must still hold both
            // search results afterwards.
            proveedor.idProveedor = Numero(id);
            Assert.Equal(0, proveedor.ObtenerProveedor());
            Assert.Equal(2, proveedor.tablaProveedores.Rows.Count);
        }

        [Fact]
        public void UnGastoSeDaDeAltaSeCopiaAlCentralConSuIdSeCambiaYSeBorra()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("GASTO "), nuevo = nombre + " B";
            // Parameter 7 is on only while the window runs, and the finally block switches it
            // back.
            Ayuda.Valor("update parametros set activo=1 where idParametro=7");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var f = Ayuda.Abrir<frmGastos>();
                    Pulsar(f, "btnNuevo");
                    Escribir(f, "txtDescripcion", nombre);
                    Pulsar(f, "btnGrabar");
                    Elegir(f, nombre);
                    Pulsar(f, "btnEditar");
                    Escribir(f, "txtDescripcion", nuevo);
                    Pulsar(f, "btnGrabar");
                    Assert.Equal(nuevo, Texto(f, "txtDescripcion"));
                    Pulsar(f, "btnBorrar");
                });
            }
            finally
            {
                Ayuda.Valor("update parametros set activo=0 where idParametro=7");
            }
            // Only confirmation prompts may appear; any other message means one of the steps
            // failed.
            Assert.DoesNotContain(Ayuda.Mensajes, m => !m.StartsWith("¿Confirma"));
            // The id is looked up by the final description.
            object id = Ayuda.Valor("select idGasto from catalogogastos where descripcion=@p0", nuevo);
            Assert.Equal(0, Numero(Ayuda.Valor("select estatus from catalogogastos where idGasto=@p0", id)));
            // The central row with that id holds the first description, the one copied at the
            // alta; the assertion expects the rename not to reach it.
            Assert.Equal(nombre, Ayuda.Central("select descripcion from catalogogastos where idGasto=@p0 and idSucursal=1", id).Rows[0][0]);
        }

        [Fact]
        public void UnGastoSinDescripcionOYaBorradoEnOtraEstacionSeRechaza()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("GASTO ");
            Ayuda.EnSta(() =>
            {
                var f = Ayuda.Abrir<frmGastos>();
                Pulsar(f, "btnNuevo");
                // A description of only spaces counts as empty. The save is refused, the window
                // stays in alta (Accion 2) and Grabar remains enabled.
                Escribir(f, "txtDescripcion", "   ");
                Pulsar(f, "btnGrabar");
                Assert.Equal(2, Globales.Accion);
                Assert.True(Ayuda.Control<ToolStrip>(f, "toolStrip1").Items["btnGrabar"].Enabled);
                Escribir(f, "txtDescripcion", nombre);
                Pulsar(f, "btnGrabar");
                Elegir(f, nombre);
                // Deletes the selected expense through the class, outside the window, so the
                // window's own Borrar then works on a row that is already gone.
                new Gastos { idGasto = int.Parse(Texto(f, "txtClave")) }.EliminarGastos();
                Pulsar(f, "btnBorrar");
            });
            // Two failures are expected, the blank save and the Borrar of the deleted row, once
            // confirmation prompts are filtered out.
            Assert.Equal(new[] { "No se pudo guardar los cambios", "No se pudo guardar los cambios" },
                Ayuda.Mensajes.Where(m => !m.StartsWith("¿Confirma")));
            // No row has a description that is blank after trimming, so the space-only save wrote
            // nothing.
            Assert.Equal(0, Numero(Ayuda.Valor("select count(*) from catalogogastos where trim(descripcion)=''")));
        }

        [Fact]
        public void UnEmpleadoSeDaDeAltaSeCambiaYNoSeOfreceBorrar()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("Emp");
            Ayuda.EnSta(() =>
            {
                var f = Ayuda.Abrir<frmEmpleados>();
                // The employee window offers no delete: Borrar is hidden in the toolbar.
                Assert.False(Ayuda.Control<ToolStrip>(f, "toolStrip1").Items["btnBorrar"].Visible);
                Pulsar(f, "btnNuevo");
                Pulsar(f, "btnGrabar");
                // A save without a name lists each missing field on its own line after the
                // heading.
                Assert.Equal("Favor de especificar:\n-->El nombre del empleado\n", Ayuda.Mensajes.Last());
                Escribir(f, "txtNombre", nombre);
                Escribir(f, "txtPaterno", "Pérez");
                Pulsar(f, "btnGrabar");
                Elegir(f, nombre);
                Assert.Equal("Pérez", Texto(f, "txtPaterno"));
                // The registration date is filled with today's date in yyyy-MM-dd form.
                Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Texto(f, "txtFechaRegistro"));
                Pulsar(f, "btnEditar");
                Escribir(f, "txtTelefono", "555");
                Pulsar(f, "btnGrabar");
            });
            // The phone typed in the edit reached the base.
            Assert.Equal("555", Ayuda.Valor("select telefono from empleados where nombre=@p0", nombre));
        }

        [Fact]
        public void UnUsuarioSeDaDeAltaRecibeYPierdePermisosYSeBorra()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("usr");
            Ayuda.EnSta(() =>
            {
                var f = Ayuda.Abrir<frmUsuarios>();
                Pulsar(f, "btnNuevo");
                Escribir(f, "txtUsuario", nombre);
                Escribir(f, "txtPassword", "clave");
                // Index 0 picks the first employee, so the combo must hold at least one.
                Ayuda.Control<ComboBox>(f, "cboEmpleado").SelectedIndex = 0;
                Pulsar(f, "btnGrabar");
                Elegir(f, nombre);
                var asignados = Ayuda.Control<ListBox>(f, "lstAsignados");
                var disponibles = Ayuda.Control<ListBox>(f, "lstDisponibles");
                // A new user starts with no permissions assigned.
                Assert.Empty(asignados.Items);
                // Permission items are strings that begin with the id and a space. First throws if
                // permission 23 is not offered.
                disponibles.SelectedItem = disponibles.Items.Cast<string>().First(p => p.StartsWith("23 "));
                Ayuda.Control<Button>(f, "btnAgregar").PerformClick();
                // Only the text before the first space is compared, which is the permission id.
                Assert.Equal(new[] { "23" }, asignados.Items.Cast<string>().Select(p => p.Split(' ')[0]));
                int id = int.Parse(Texto(f, "txtClave"));
                // Agregar writes the permission to permisosUsuario at once, without Grabar.
                Assert.Equal(1, Numero(Ayuda.Valor("select count(*) from permisosUsuario where idUsuario=@p0 and idPermiso=23", id)));
                asignados.SelectedIndex = 0;
                Ayuda.Control<Button>(f, "btnQuitar").PerformClick();
                Assert.Empty(asignados.Items);
                // Quitar removes the permission from the base as well as from the list.
                Assert.Equal(0, Numero(Ayuda.Valor("select count(*) from permisosUsuario where idUsuario=@p0", id)));
                Pulsar(f, "btnBorrar");
            });
            // Unlike the catalog rows, the deleted user row is gone rather than marked inactive.
            Assert.Equal(0, Numero(Ayuda.Valor("select count(*) from usuarios where usuario=@p0", nombre)));
        }

        [Fact]
        public void UnNombreDeUsuarioRepetidoSeRechazaAlDarDeAltaYAlCambiar()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("usr");
            Ayuda.EnSta(() =>
            {
                var f = Ayuda.Abrir<frmUsuarios>();
                Pulsar(f, "btnNuevo");
                // The name admin already exists, so this alta is refused with the first expected
                // message. The window stays in the alta, and the next save under the unique name
                // succeeds.
                Escribir(f, "txtUsuario", "admin");
                Escribir(f, "txtPassword", "otra");
                Ayuda.Control<ComboBox>(f, "cboEmpleado").SelectedIndex = 0;
                Pulsar(f, "btnGrabar");
                Escribir(f, "txtUsuario", nombre);
                Pulsar(f, "btnGrabar");
                Elegir(f, nombre);
                Pulsar(f, "btnEditar");
                // Renaming to admin fails with the second message. Cancelar then puts the saved
                // name back in the box.
                Escribir(f, "txtUsuario", "admin");
                Pulsar(f, "btnGrabar");
                Pulsar(f, "btnCancelar");
                Assert.Equal(nombre, Texto(f, "txtUsuario"));
            });
            // Exactly these two messages appear, in this order.
            Assert.Equal(new[] { "El nombre de usuario especificado ya existe", "No se pudo actualizar la información" }, Ayuda.Mensajes);
            // The refused alta did not overwrite the existing admin row's password.
            Assert.Equal("admin", Ayuda.Valor("select password from usuarios where usuario='admin'"));
            // Only one row has the new name, so the refused rename left it as it was.
            Assert.Equal(1, Numero(Ayuda.Valor("select count(*) from usuarios where usuario=@p0", nombre)));
        }
    }
}
