/*
 * Tests the configuration windows and the classes behind them: branches, municipalities,
 * neighborhoods, payouts, general parameters, company data and printers. The helpers find controls
 * by name and click either a toolbar item or a plain button, so one helper serves windows with or
 * without a toolbar. Combo entries are picked by their visible text. Some steps save through the
 * classes directly after setting Globales.Accion, and shared settings (parameter 4, company data)
 * are restored in finally blocks. Results are checked in the windows, in the Globales caches and
 * by querying the local and central bases.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    /// <summary>Sucursales, municipios, colonias, egresos, parámetros, datos de la empresa e impresoras.</summary>
    public class ConfiguracionTests
    {
        /// <summary>
        /// Takes the first ToolStrip placed directly on the form. When there is none, or it has no
        /// item with that key, the name is looked up as a Button instead. Waits 50 ms after the
        /// click.
        /// </summary>
        static void Clic(Form f, string boton)
        {
            var barra = f.Controls.OfType<ToolStrip>().FirstOrDefault();
            if (barra != null && barra.Items.ContainsKey(boton)) barra.Items[boton].PerformClick();
            else Ayuda.Control<Button>(f, boton).PerformClick();
            Ayuda.Esperar(50);
        }

        static void Texto(Form f, string caja, string texto)
        {
            Ayuda.Control<TextBox>(f, caja).Text = texto;
        }

        static void Elegir(Form f, string combo, string texto)
        {
            var c = Ayuda.Control<ComboBox>(f, combo);
            // IndexOf gives -1 for a text the combo lacks, which clears the selection. The assert
            // then fails with a message naming both the text and the combo.
            c.SelectedIndex = c.Items.IndexOf(texto);
            Assert.True(c.SelectedIndex >= 0, texto + " no está en " + combo);
        }

        /// <summary>
        /// Returns the second column of each row, which is where these lists show the description
        /// the tests compare against.
        /// </summary>
        static string[] Lista(Form f, string lista = "lstRegistros")
        {
            return Ayuda.Control<ListView>(f, lista).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
        }

        static void Seleccionar(Form f, string texto)
        {
            // First throws when no row has that text in its second column.
            Ayuda.Control<ListView>(f, "lstRegistros").Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == texto).Selected = true;
            Ayuda.Esperar(50);
        }


        /// <summary>
        /// Creates a municipality through the class in state 19, the idEstado the municipality test
        /// gets for Nuevo León. That way the colonia tests find it after choosing that state.
        /// Returns the new id, read back by name.
        /// </summary>
        static int NuevoMunicipio(string nombre)
        {
            // Accion 2 is the alta state, as the window tests show after Nuevo.
            Globales.Accion = 2;
            var municipio = new Municipio { idTabla = "19", descripcion = nombre };
            Assert.Equal(0, municipio.GuardarMunicipio());
            return Convert.ToInt32(Ayuda.Valor("select idMunicipio from municipios where descripcion=@p0", nombre));
        }

        /// <summary>
        /// Turns parameter 4 on (1) or off (0) through Seguridad, and fails unless the call returns
        /// 0.
        /// </summary>
        static void Parametro4(int estatus)
        {
            Assert.Equal(0, new Seguridad { parametro = 4, estatus = estatus }.CambiarEstatusParametro());
        }

        [Fact]
        public void LaSucursalSeDaDeAltaSeCambiaYSeBorraDesdeSuVentana()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("SUC ");
            // Parameter 12 is on only for this test; the finally block below turns it off again.
            Ayuda.Valor("update parametros set activo=1 where idParametro=12");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var v = Ayuda.Abrir<frmSucursales>();
                    Clic(v, "btnNuevo");
                    // Grabar on an empty alta produces the first expected message and leaves the
                    // alta open for the values typed next.
                    Clic(v, "btnGrabar");
                    Texto(v, "txtDescripcion", nombre);
                    Texto(v, "txtTelefono", "8181000001");
                    Texto(v, "txtFax", "8181000009");
                    Clic(v, "btnGrabar");
                    Assert.Contains(nombre, Lista(v));
                    Seleccionar(v, nombre);
                    Assert.Equal("8181000001", Ayuda.Control<TextBox>(v, "txtTelefono").Text);
                    Clic(v, "btnEditar");
                    Texto(v, "txtTelefono", "8181000002");
                    Clic(v, "btnGrabar");
                    // The new phone is already in the base right after Grabar.
                    Assert.Equal("8181000002", Ayuda.Valor("select telefono from sucursal where descripcion=@p0", nombre));
                    Seleccionar(v, nombre);
                    Clic(v, "btnBorrar");
                    Assert.DoesNotContain(nombre, Lista(v));
                });
            }
            finally { Ayuda.Valor("update parametros set activo=0 where idParametro=12"); }
            // Con el parámetro 12 la sucursal nueva se copia al central con su fax.
            Assert.Equal("8181000009", Ayuda.Central("select fax from sucursal where descripcion=@p0", nombre).Rows[0][0]);
            // Exactly two messages appear: the one from the empty save and the delete confirmation
            // quoting the branch name.
            Assert.Equal(new[] { "Favor de capturar los datos marcados.", "¿Confirma que desea eliminar " + nombre + "?" }, Ayuda.Mensajes);
            // The deleted branch stays in the table with estatus 0.
            Assert.Equal(0, Convert.ToInt32(Ayuda.Valor("select estatus from sucursal where descripcion=@p0", nombre)));
        }

        [Fact]
        public void ElMunicipioSeGrabaEnElEstadoElegidoSeBuscaYSeCambiaSinRepetirNombre()
        {
            Ayuda.Sesion();
            string nombre = Ayuda.Unico("MUN ");
            Ayuda.EnSta(() =>
            {
                var v = Ayuda.Abrir<frmMunicipios>();
                // The state is chosen before Nuevo, and the final assertion shows it is stored as
                // idEstado 19.
                Elegir(v, "cboEstado", "Nuevo León");
                Clic(v, "btnNuevo");
                Texto(v, "txtDescripcion", nombre);
                Clic(v, "btnGrabar");
                // A second alta with the same name is refused with the only message of this test,
                // and Cancelar leaves that alta.
                Clic(v, "btnNuevo");
                Texto(v, "txtDescripcion", nombre);
                Clic(v, "btnGrabar");
                Clic(v, "btnCancelar");
                Texto(v, "txtBuscar", nombre);
                // The search returns exactly one municipality, so the duplicate was not saved.
                Assert.Equal(new[] { nombre }, Lista(v));
                Seleccionar(v, nombre);
                Clic(v, "btnEditar");
                Texto(v, "txtDescripcion", nombre + " NORTE");
                Clic(v, "btnGrabar");
                // Under another state, the renamed municipality is not listed.
                Elegir(v, "cboEstado", "Jalisco");
                Assert.DoesNotContain(nombre + " NORTE", Lista(v));
            });
            Assert.Equal(new[] { "No se pudo guardar la información" }, Ayuda.Mensajes);
            Assert.Equal(19, Convert.ToInt32(Ayuda.Valor("select idEstado from municipios where descripcion=@p0", nombre + " NORTE")));
        }

        [Fact]
        public void LaColoniaSeGrabaEnElMunicipioDeLosCombosYSeCambia()
        {
            Ayuda.Sesion();
            string municipio = Ayuda.Unico("MUN ");
            string colonia = Ayuda.Unico("COL ");
            int idMunicipio = 0;
            Ayuda.EnSta(() =>
            {
                // The municipality is created before the window opens, so it already exists when
                // the combos are filled.
                idMunicipio = NuevoMunicipio(municipio);
                var v = Ayuda.Abrir<frmColonias>();
                Elegir(v, "cboEstado", "Nuevo León");
                Elegir(v, "cboMunicipio", municipio);
                Clic(v, "btnNuevo");
                Texto(v, "txtDescripcion", colonia);
                Texto(v, "txtCp", "67100");
                Texto(v, "txtFlete", "35.50");
                Clic(v, "btnGrabar");
                Assert.Equal(new[] { colonia }, Lista(v));
                // A second colonia with the same name in the same municipality is refused with the
                // first message.
                Clic(v, "btnNuevo");
                Texto(v, "txtDescripcion", colonia);
                Clic(v, "btnGrabar");
                // A non-numeric freight is refused with the second message. Cancelar then drops
                // the pending alta.
                Texto(v, "txtFlete", "caro");
                Clic(v, "btnGrabar");
                Clic(v, "btnCancelar");
                Seleccionar(v, colonia);
                // The freight is shown with two decimals in the current culture, so
                // (35.5).ToString("0.00") gives 35.50 or 35,50 to match.
                Assert.Equal((35.5).ToString("0.00"), Ayuda.Control<TextBox>(v, "txtFlete").Text);
                Clic(v, "btnEditar");
                Texto(v, "txtFleteDomingo", "60");
                Clic(v, "btnGrabar");
            });
            // Exactly the duplicate message and the numeric-input message appear, in that order.
            Assert.Equal(new[] { "No se pudo guardar la información", "Favor de seleccionar el municipio y capturar los importes con números." }, Ayuda.Mensajes);
            Assert.Equal(idMunicipio, Convert.ToInt32(Ayuda.Valor("select idMunicipio from colonias where descripcion=@p0", colonia)));
            // The Sunday freight typed during the edit is stored as 60.
            Assert.Equal(60m, Ayuda.Valor("select fleteDomingo from colonias where descripcion=@p0", colonia));
        }

        [Fact]
        public void ConElParametro4LaColoniaSeCopiaAlCentralYEncolaLosRenglones5y6()
        {
            Ayuda.Sesion();
            // The name carries an apostrophe so the queued texts can be checked for plain quotes.
            // Freight 35.5, parametro 500 and Sunday freight 50 reappear in the final check.
            var colonia = new Colonia { descripcion = Ayuda.Unico("COL O'"), cp = "67100", flete = 35.5, parametro = 500, fleteDomingo = 50 };
            int idMunicipio = 0;
            Ayuda.EnSta(() =>
            {
                // The municipality is created before parameter 4 is turned on.
                colonia.idMunicipio = idMunicipio = NuevoMunicipio(Ayuda.Unico("MUN "));
                Parametro4(1);
                try
                {
                    // Accion 2 saves an alta, and Accion 3 then saves a change that renames the
                    // colonia and sets freight 40. Both run with parameter 4 on, and the finally
                    // block turns it off even if a save fails.
                    Globales.Accion = 2;
                    Assert.Equal(0, colonia.GuardarColonia());
                    Globales.Accion = 3;
                    colonia.descripcion += " 2";
                    colonia.flete = 40;
                    Assert.Equal(0, colonia.GuardarColonia());
                }
                finally { Parametro4(0); }
            });
            // The central copy, found by the nemonico the save assigned, holds the freight of 40
            // from the change.
            Assert.Equal(40m, Ayuda.Central("select flete from colonias where nemonico=@p0", colonia.nemonico).Rows[0][0]);
            // Type 5 is the queued alta and type 6 the change; both wrap the nemonico in ´ instead
            // of quotes.
            string alta = (string)Ayuda.Central("select accion from accionesejecutar where tipoAccion=5 and accion like @p0", "%´" + colonia.nemonico + "´%").Rows[0][0];
            string cambio = (string)Ayuda.Central("select accion from accionesejecutar where tipoAccion=6 and accion like @p0", "%´" + colonia.nemonico + "´%").Rows[0][0];
            // No plain apostrophe remains, not even the one from the name, so the texts carry ´
            // throughout.
            Assert.DoesNotContain("'", alta + cambio);

            // Los textos como los aplica frmCambiosSucursales para la sucursal 2, aquí en el central (en una transacción que se deshace).
            string insercion = "insert into colonias(idColonia,descripcion,idMunicipio,estatus,flete,parametro,cp,fleteDomingo,idSucursal,estatusColonia,nemonico)values"
                + alta.Replace("´", "'").Replace("sucursalColoniaNueva", "2").Replace("idColoniaNueva", "987654") + ";";
            // The ´ marks go back to quotes, the placeholders become branch 2 and id 987654, and
            // the insert plus the change run as one command inside a transaction on the central
            // connection.
            using (var conexion = Configuracion.conexionInternet)
            {
                conexion.Open();
                using (var transaccion = conexion.BeginTransaction())
                {
                    new MySqlCommand(insercion + cambio.Replace("´", "'"), conexion, transaccion).ExecuteNonQuery();
                    var comando = new MySqlCommand("select concat(descripcion,'|',idMunicipio,'|',flete,'|',parametro,'|',cp,'|',fleteDomingo,'|',idSucursal) from colonias where idColonia=987654 and idSucursal=2", conexion, transaccion);
                    // The row combines the alta values with the change: the new description,
                    // freight 40.00, parametro 500.00, cp 67100, Sunday freight 50.00 and branch
                    // 2.
                    Assert.Equal(colonia.descripcion + "|" + idMunicipio + "|40.00|500.00|67100|50.00|2", comando.ExecuteScalar());
                    // Rolling back leaves the central base without the sample row.
                    transaccion.Rollback();
                }
            }
        }

        [Fact]
        public void ElEgresoSeRegistraConSuTipoDeGastoYSeLista()
        {
            Ayuda.Sesion();
            var gasto = new Gastos { descripcion = Ayuda.Unico("GASTO ") };
            string referencia = Ayuda.Unico("REF");
            Ayuda.EnSta(() =>
            {
                // The expense type is created through the class first, so cboGasto can offer it.
                Globales.Accion = 2;
                Assert.Equal(0, gasto.GuardarGastos());
                var v = Ayuda.Abrir<frmEgresos>();
                Elegir(v, "cboGasto", gasto.descripcion);
                // A zero amount is refused with the first expected message.
                Texto(v, "txtMonto", "0");
                Clic(v, "btnGuardar");
                Texto(v, "txtMonto", "150.75");
                Texto(v, "txtReferencia", referencia);
                Clic(v, "btnGuardar");
                var grid = Ayuda.Control<DataGridView>(v, "dgvEgresos");
                // The grid has a row with this reference under the chosen expense type.
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["referencia"].Value.ToString() == referencia
                    && r.Cells["Gasto"].Value.ToString() == gasto.descripcion);
            });
            object idEgreso = Ayuda.Valor("select idEgreso from egresos where referencia=@p0", referencia);
            // The success message carries the idEgreso assigned to the new payout.
            Assert.Equal(new[] { "No se pudo guardar el egreso.", "Egreso " + idEgreso + " registrado." }, Ayuda.Mensajes);
            // 150.75 is stored exactly, as a decimal.
            Assert.Equal(150.75m, Ayuda.Valor("select monto from egresos where referencia=@p0", referencia));
        }

        [Fact]
        public void ElParametroSeCambiaEnSuVentanaYGlobalesLoLee()
        {
            Ayuda.Sesion();
            try
            {
                Ayuda.EnSta(() =>
                {
                    var v = Ayuda.Abrir<frmParametrosGenerales>();
                    // The row whose first column is 4; its third column shows No or Sí.
                    var item = Ayuda.Control<ListView>(v, "lstParametros").Items.Cast<ListViewItem>().First(i => i.Text == "4");
                    Assert.Equal("No", item.SubItems[2].Text);
                    item.Selected = true;
                    // Cambiar flips the selected parameter and updates the row text at once.
                    // Globales.estatusParametro sees the change within the same session.
                    Clic(v, "btnCambiar");
                    Assert.Equal("Sí", item.SubItems[2].Text);
                    Assert.True(Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_COLONIAS));
                    Clic(v, "btnCambiar");
                    Assert.Equal("No", item.SubItems[2].Text);
                });
                // After the second Cambiar the parameter reads as off, and the finally block turns
                // it off anyway.
                Assert.False(Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_COLONIAS));
            }
            finally { Parametro4(0); }
        }

        [Fact]
        public void LosDatosDeLaEmpresaSeGuardanYSeVuelvenALeer()
        {
            Ayuda.Sesion();
            // The current company data is kept here so the finally block can write it back.
            var original = new Sucursal();
            Assert.Equal(0, original.ObtenerDatosEmpresa());
            string titulo = Ayuda.Unico("Ferretería ");
            try
            {
                Ayuda.EnSta(() =>
                {
                    var v = Ayuda.Abrir<frmDatosEmpresa>();
                    Assert.Equal(original.tituloEmpresa, Ayuda.Control<TextBox>(v, "txtTitulo").Text);
                    // An empty title is refused with the first expected message.
                    Texto(v, "txtTitulo", "");
                    Clic(v, "btnGuardar");
                    Texto(v, "txtTitulo", titulo);
                    Texto(v, "txtTelefono", "8112345678");
                    Clic(v, "btnGuardar");
                    // Reopening the window reads the values back from the base, not from the
                    // closed window.
                    v.Close();
                    v = Ayuda.Abrir<frmDatosEmpresa>();
                    Assert.Equal(titulo, Ayuda.Control<TextBox>(v, "txtTitulo").Text);
                    Assert.Equal("8112345678", Ayuda.Control<TextBox>(v, "txtTelefono").Text);
                });
                Assert.Equal(new[] { "No se pudieron guardar los datos de la empresa.", "Datos de la empresa guardados." }, Ayuda.Mensajes);
                // The save also updates the cached tituloEmpresa entry in
                // Globales.listaMensajesConfiguracion.
                Assert.Equal(titulo, Globales.listaMensajesConfiguracion["tituloEmpresa"]);
                // The company data lives in the sucursal row with id 1.
                Assert.Equal(titulo, Ayuda.Valor("select tituloEmpresa from sucursal where idSucursal=1"));
            }
            finally { Assert.Equal(0, original.GuardarDatosEmpresa()); }
        }

        [Fact]
        public void CadaTipoDeImpresoraSeGuardaYCargarImpresorasLoLee()
        {
            Ayuda.Sesion();
            string[] tipos = { "Ticket", "Remision", "Presupuesto" };
            Ayuda.EnSta(() =>
            {
                var v = Ayuda.Abrir<frmImpresoras>();
                // The combos are named cbo plus the type, and each must offer the upper-case type
                // as a printer name.
                foreach (string tipo in tipos)
                    Elegir(v, "cbo" + tipo, tipo.ToUpper());
                Clic(v, "btnGuardar");
            });
            Assert.Equal(new[] { "Impresoras guardadas." }, Ayuda.Mensajes);
            // Clearing the cache first makes the next checks depend on cargarImpresoras reading
            // the saved rows. The keys are impresora plus the type.
            Globales.listaImpresoras.Clear();
            Assert.True(Globales.cargarImpresoras());
            foreach (string tipo in tipos)
                Assert.Equal(tipo.ToUpper(), Globales.listaImpresoras["impresora" + tipo]);
            // Una impresora de red se guarda y se recuerda con su nombre tal cual.
            Globales.establecerImpresora("impresoraRed", @"\\servidor\caja");
            // establecerImpresora updates both the cache and the row for this machine's name, and
            // the backslashes are kept exactly as given.
            Assert.Equal(@"\\servidor\caja", Globales.listaImpresoras["impresoraRed"]);
            Assert.Equal(@"\\servidor\caja", Ayuda.Valor("select nombreImpresora from configuracionImpresoras where tipoImpresora='impresoraRed' and nombreEquipo=@p0", Environment.MachineName));
        }
    }
}
