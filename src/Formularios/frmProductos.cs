/*
 * Maintains the product catalog and also acts as a product picker for the form that opened it. On
 * load it fills the Familia, SubFamilia and Proveedor combos and reads every product into
 * listaProductos. The search box filters that in-memory list into the ListView, which shows at
 * most 350 rows. The toolbar and the Registro menu switch between a browse mode and an edit mode
 * through Habilitar and desHabilitar, and they record the current operation in the shared
 * Globales.Accion. Saving and deleting go through the single oProductos instance and then reload
 * the list. Enter on a row, or the Regresar button, sends the row's internal code back through
 * Opener.establecerCodigoBuscado.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelbeFen.Modulos;
using SelbeFen.Clases;

namespace SelbeFen.Formularios {
    public partial class frmProductos : Form {
        Delegados delegados = new Delegados();
        /// <summary>
        /// Internal code of the product to hand back to Opener. It is set when a row is selected or
        /// a product is loaded, and cleared by filtrarTabla and whenever the selection becomes
        /// empty.
        /// </summary>
        string regresarProducto = "";
        bool cargandoInicial = false;
        List<String> idProductos = new List<String>();
        /// <summary>
        /// Parallel to cboProveedor.Items: position i holds the database id of the item shown at
        /// combo index i. It is filled by obtenerProveedores, read by index when saving, and
        /// searched with IndexOf when loading a product.
        /// </summary>
        List<String> idProveedor = new List<String>();
        /// <summary>
        /// Parallel to cboLinea.Items in the same way as idProveedor. An id not found here gives
        /// IndexOf -1, which leaves the combo with no selection.
        /// </summary>
        List<String> idLinea = new List<string>();
        /// <summary>
        /// Parallel to cboMarca.Items, kept in step by obtenerMarcas.
        /// </summary>
        List<String> idMarca = new List<string>();
        /// <summary>
        /// Parallel to cboReferencia.Items. obtenerProductos fills it in the same loop as the
        /// combo, so index i in both refers to the same product.
        /// </summary>
        List<String> idProductoReferencia = new List<String>();
        /// <summary>
        /// Holds the codigoInterno column and is indexed like cboReferencia. It is read by
        /// cboReferencia_SelectedIndexChanged and by guardadoProducto.
        /// </summary>
        List<String> codigoInternoProductoReferencia = new List<String>(); //Tenemos guardados los códigos de barras de los productos de referencia, para conocer su existencia y mostrarla.
        /// <summary>
        /// Full copy of every product returned by the last query. filtrarTabla filters this list
        /// instead of querying again, so it only changes when obtenerProductos runs.
        /// </summary>
        List<Listas.ListaProductos> listaProductos = new List<Listas.ListaProductos>();

        /*Array que contiene los colores para cada fila del Lv de Los Productos*/
        private List<Color> colorListaProducto = new List<Color>() { Color.Black, Color.Blue, Color.DarkOrange, Color.YellowGreen, Color.Red, Color.Green };
        /// <summary>
        /// One font instance shared by every ListViewItem built in obtenerProductos and
        /// filtrarTabla.
        /// </summary>
        private Font fuenteListaProducto = new Font("Arial", 10.0f, FontStyle.Bold);

        int indexSeleccionado = -1;
        /// <summary>
        /// Id of the last product loaded into the fields, kept as text. filtrarTabla uses it to
        /// select that row again after an edit is saved, then sets it back to null.
        /// </summary>
        string idProductoSeleccionado = null;

        /// <summary>
        /// A single instance is reused for search, load, save and delete. Each call reads the
        /// properties set just before it, for example BuscarProducto reads idProducto. Values left
        /// by one call therefore remain for the next one unless they are overwritten.
        /// </summary>
        Productos oProductos = new Productos();
        Proveedor oProveedor = new Proveedor();
        Lineas oLinea = new Lineas();
        Marcas oMarca = new Marcas();
        DataTable tabla = new DataTable();

        public frmProductos() {
            // Must run first, because the calls below work on controls that it creates.
            InitializeComponent();

            /*Definimos que la TABLA tendrá dos columnas, el idProducto y la descripción del producto*/
            tabla.Columns.Add("idProducto");
            tabla.Columns.Add("descripcion");

            /*Esta función se utiliza para que todos los botones de cargar estén en el centro del control*/
            Globales.centrarControl(imgCargar);

            /*Llamo a MI FUNCIÓN cambiarColor y le puedo mandar la lista de todos los controles que van a ir del mismo color, ya que esta función me PREGUNTA EL TIPO DE CONTROL y LE CAMBIA EL COLOR MEDIANTE IF's*/
            List<Control> c = new List<Control>() { this };
            Globales.cambiarColor(c, Globales.ColorElemento.PANEL_TICKETS); //Cambiamos el color de fondo del formulario
        }

        /// <summary>
        /// Closes without calling Opener, unlike cmdSalir_Click and regreso.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void frmProductos_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview is enabled in the designer, so Escape reaches this handler even while a
            // child control has focus.
            if (e.KeyData == Keys.Escape) {
                this.Close();
            }
        }

        /// <summary>
        /// Puts the form in browse mode: New, Edit and Delete are enabled, Save and Cancel are
        /// disabled, and the fields are locked before the data loads. Seguridad.ActivarControles
        /// runs last, so any enabled state it changes is the one the user ends up with.
        /// </summary>
        private void frmProductos_Load(object sender, EventArgs e) {
            /*Establecemos el tamaño inicial del formulario que sirve para la OPERACIÓN*/
            this.Size = new Size(854, 634);

            this.nuevoToolStripMenuItem.Enabled = true;
            this.editarToolStripMenuItem.Enabled = true;
            this.borrarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton4.Enabled = true;
            this.toolStripButton5.Enabled = false;
            this.desHabilitar();
            this.cargaInicial();
            new Clases.Seguridad().ActivarControles(this);
        }

        /*Carga inicial del formulario*/
        private void cargaInicial() {
            cargandoInicial = true; //Con esto sabemos que seguimos en la carga inicial del programa
            // Products load first. The same query also fills cboReferencia and its two parallel
            // lists.
            this.obtenerProductos();
            /*Cargamos los catálogos*/
            this.obtenerLineas();
            this.obtenerMarcas();
            this.obtenerProveedores();
            // Shows today's date, for example "2024-03-07" in yyyy-MM-dd form, until a product is
            // loaded.
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
        }

        /*Llenamos el catálogo de las Líneas*/
        private void obtenerLineas() {
            // A return of 0 means success. Rows are then read from the shared
            // Globales.oQuery.Resultado, so they must be consumed before any other query replaces
            // them. Column 0 is the id and column 1 is the text shown in the combo.
            if (oLinea.buscarLineas() == 0) {
                idLinea.Clear();
                cboLinea.Items.Clear();

                foreach (DataRow dr in Globales.oQuery.Resultado.Rows) {
                    cboLinea.Items.Add(dr[1].ToString());
                    idLinea.Add(dr[0].ToString());
                }
                // No selection at start, so validarcampos makes the user choose a Familia
                // explicitly.
                cboLinea.SelectedIndex = -1;
            }
            else {
                // On failure the lists are not cleared, so any earlier contents of the combo and
                // idLinea remain.
                MessageBox.Show("No se encontró el catalogo de las lineas", this.Text);
            }
        }

        /*Llenamos el catálogo de los Proveedores*/
        private void obtenerProveedores() {
            // Same pattern as obtenerLineas: success clears and refills cboProveedor and
            // idProveedor together, in matching order.
            if (oProveedor.buscarProveedores() == 0) {
                idProveedor.Clear();
                cboProveedor.Items.Clear();
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows) {
                    cboProveedor.Items.Add(dr[1].ToString());
                    idProveedor.Add(dr[0].ToString());
                }
                cboProveedor.SelectedIndex = -1;
            }
            else {
                MessageBox.Show("No se encontró el catalogo de los proveedores", this.Text);
            }
        }

        /*Llenamos el catálogo de las Marcas*/
        private void obtenerMarcas() {
            // Same pattern for SubFamilia: cboMarca and idMarca are refilled in matching order.
            if (oMarca.buscarMarcas() == 0) {
                idMarca.Clear();
                cboMarca.Items.Clear();
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows) {
                    cboMarca.Items.Add(dr[1].ToString());
                    idMarca.Add(dr[0].ToString());
                }
                cboMarca.SelectedIndex = -1;
            }
            else {
                MessageBox.Show("No se encontró el catalogo de las Marcas", this.Text);
            }
        }

        /// <summary>
        /// Rebuilds every product structure from the database. It runs on load, after a successful
        /// save and after a delete.
        /// </summary>
        private void obtenerProductos() {
            Cursor.Current = Cursors.WaitCursor; //Hacemos que el cursor sea evidente para la espera.
            oProductos.descripcion = "";

            // Everything is cleared before the query, so if the query fails the list, the
            // reference combo and its lists are left empty.
            this.productosList.Items.Clear();
            this.listaProductos.Clear();
            this.idProductoReferencia.Clear();
            this.cboReferencia.Items.Clear();
            this.codigoInternoProductoReferencia.Clear(); //Limpiamos los códigos

            // Each row feeds the three reference structures and listaProductos. precioVenta is
            // formatted with "N", so 1234.5 becomes "1,234.50" under a culture that uses comma
            // grouping. flujoProducto is kept as an int because it indexes both colorListaProducto
            // and the row image.
            if (oProductos.obtenerProductos() == 0) {
                foreach (DataRow i in Globales.oQuery.Resultado.Rows) {
                    //Agregamos por separado los productos a la lista de referenciados 
                    idProductoReferencia.Add(i["idProducto"].ToString());
                    codigoInternoProductoReferencia.Add(i["codigoInterno"].ToString());
                    cboReferencia.Items.Add(i["descripcion"].ToString());
                    //Agregamos todos los productos a la lista de productos para el lv.
                    this.listaProductos.Add(new Listas.ListaProductos {
                        idProducto = i["idProducto"].ToString(),
                        codigoInterno = i["codigoInterno"].ToString(),
                        descripcion = i["descripcion"].ToString(),
                        precioVenta = double.Parse(i["precioVenta"].ToString()).ToString("N"),
                        flujoProducto = int.Parse(i["flujoProducto"].ToString()),
                    });
                }
                productosList.Items.Clear(); //Limpiamos el Listview para volver a "seleccionar" los registros
                // Subitem order matches the columns: id (zero width, hidden), codigoInterno,
                // descripcion and price. The item Text is therefore the id that
                // cargarInformacionProducto and eliminar parse. Take(350) caps the list: with 1000
                // products only the first 350 appear until the user types a filter.
                productosList.Items.AddRange((from c in this.listaProductos
                                              select new ListViewItem(new string[] { c.idProducto, c.codigoInterno, c.descripcion, c.precioVenta }, c.flujoProducto, colorListaProducto[c.flujoProducto], Color.White, fuenteListaProducto)).Take(350).ToArray());
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Prefix filter on descripcion. The search text is trimmed and upper-cased, and StartsWith
        /// is case-sensitive. For example, "  tor" becomes "TOR" and matches "TORNILLO" but not
        /// "ATORNILLADOR". An empty box matches everything, and again only 350 rows are shown.
        /// </summary>
        private void filtrarTabla() {
            Cursor.Current = Cursors.WaitCursor; //Hacemos que el cursor sea evidente para la espera.

            //Añadimos los elementos al listview
            productosList.Items.Clear();
            productosList.Items.AddRange((from i in listaProductos.Where(i => i.descripcion.StartsWith(txtBuscar.Text.Trim().ToUpper()))
                                          select new ListViewItem(new string[] { i.idProducto, i.codigoInterno, i.descripcion, i.precioVenta }, i.flujoProducto, colorListaProducto[i.flujoProducto], Color.White, fuenteListaProducto)).Take(350).ToArray());

            // A row is reselected only in edit mode, right after guardadoProducto saves. In that
            // case Accion is still Editar and idProductoSeleccionado still holds the id.
            // FindItemWithText searches the item Text, which is the hidden id column.
            if (idProductoSeleccionado != null && Globales.Accion == Globales.Editar && productosList.Items.Count > 0) {
                // Focuses the list so the restored selection is highlighted and EnsureVisible can
                // scroll to it.
                productosList.Select();
                ListViewItem itemSeleccionado = productosList.FindItemWithText(idProductoSeleccionado, false, 0);
                if (itemSeleccionado != null) itemSeleccionado.Selected = true;
                if (productosList.SelectedItems.Count > 0) {
                    productosList.SelectedItems[0].EnsureVisible();
                }
            }

            // Cleared on every call, so only the first refilter after a save tries to reselect.
            // regresarProducto is also cleared, so Enter cannot return a code from a row that is
            // no longer shown.
            idProductoSeleccionado = null;
            regresarProducto = "";
            Cursor.Current = Cursors.Default;
        }

        /*HABILITA LOS CAMPOS PARA LA CAPTURA E INFORMACIÓN*/
        private void Habilitar() {
            /*Habilita los campos*/
            productosList.Enabled = false;
            this.txtCodigo.Enabled = true;
            this.txtDescripcion.Enabled = true;
            this.cboFlujoProducto.Enabled = true;
            this.txtDescripcion2.Enabled = true;
            this.txtBarra.Enabled = true;
            // Purchase price is editable only when the user's permission list contains "224".
            // Nuevo overrides this for new products.
            this.txtPrecioCompra.Enabled = Globales.permisosUsuario.Contains("224");
            this.txtPrecioVenta.Enabled = true;
            this.cboProveedor.Enabled = true;
            this.cboLinea.Enabled = true;
            this.cboReferencia.Enabled = true;
            this.txtFecha.Enabled = true;
            this.cboMarca.Enabled = true;
            this.txtMinimo.Enabled = true;
            this.txtUbicacion.Enabled = true;
            this.esEstacionario.Enabled = true;
            this.txtCantidadVenta.Enabled = true;
            this.txtDiasProveedor.Enabled = true;
            this.txtCicloRevision.Enabled = true;
            this.chkDisponible.Enabled = true;
        }

        /*Deshabilita los campos de captura*/
        private void desHabilitar() {
            /*Deshabilita los campos*/
            this.productosList.Enabled = true;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ReadOnly = false;
            this.txtDescripcion.Enabled = false;
            this.cboFlujoProducto.Enabled = false;
            this.txtDescripcion2.Enabled = false;
            this.txtBarra.Enabled = false;
            this.txtPrecioCompra.Enabled = false;
            this.txtPrecioVenta.Enabled = false;
            this.cboProveedor.Enabled = false;
            this.cboLinea.Enabled = false;
            this.cboReferencia.Enabled = false;
            this.txtFecha.Enabled = false;
            this.cboMarca.Enabled = false;
            this.txtMinimo.Enabled = false;
            this.txtCantidad.Enabled = false;
            this.txtUbicacion.Enabled = false;
            this.esPropio.Enabled = false;
            this.esPropio.Checked = false;
            this.esEstacionario.Enabled = false;
            this.esEstacionario.Checked = false;
            this.txtCantidadVenta.Enabled = false;
            this.txtDiasProveedor.Enabled = false;
            this.txtCicloRevision.Enabled = false;
            this.chkDisponible.Enabled = false;
            this.chkDisponible.Checked = false;
            txtBuscar.Focus();
        }

        private void cmdSalir_Click(object sender, EventArgs e) {
            /*Regresamos el código del producto que está en la local al txtbarra del formulario Frmpuntodeventa*/
            Opener.establecerCodigoBuscado(regresarProducto);
            this.Close();
        }

        private void lstProductos_DoubleClick(object sender, EventArgs e) {
            cargarInformacionProducto();
        }

        /// <summary>
        /// Loads the selected row's full record into the fields. The id comes from the item Text,
        /// BuscarProducto fills oProductos, and each combo is positioned by finding the stored id
        /// in its parallel list. Does nothing when no row is selected.
        /// </summary>
        private void cargarInformacionProducto() {
            if (this.productosList.SelectedItems.Count == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            // Tag holds the loaded product's id. It is reset before the lookup so that a failed
            // lookup leaves 0; Nuevo and limpiar also set 0, and button2_Click refuses to open an
            // image while it is 0.
            txtCodigo.Tag = "0";
            // Clearing the reference first means the assignment at the end of this method always
            // changes the index and so always fires cboReferencia_SelectedIndexChanged. That
            // handler ignores -1.
            this.cboReferencia.SelectedIndex = -1;
            oProductos.idProducto = int.Parse(productosList.SelectedItems[0].Text.Trim());
            idProductoSeleccionado = oProductos.idProducto.ToString();
            if (oProductos.BuscarProducto() == 0) {
                this.regresarProducto = oProductos.codigoInterno;
                this.txtCodigo.Tag = oProductos.idProducto.ToString();
                this.txtCodigo.Text = regresarProducto;
                this.txtDescripcion.Text = oProductos.descripcion;
                this.txtDescripcion2.Text = oProductos.descripcion2;
                this.txtBarra.Text = oProductos.codigoBarra;
                this.txtPrecioCompra.Text = oProductos.precioCompra.ToString("N");
                this.txtPrecioVenta.Text = oProductos.precioVenta.ToString("N");
                this.txtFecha.Text = oProductos.fechaAlta;
                // This value can be replaced at the end of the method. Selecting the reference
                // product writes that product's existencia into txtCantidad.
                this.txtCantidad.Text = oProductos.cantidad.ToString();
                this.txtUbicacion.Text = oProductos.ubicacion.Trim();
                this.cboLinea.SelectedIndex = this.idLinea.IndexOf(oProductos.idLinea.ToString());
                this.cboMarca.SelectedIndex = this.idMarca.IndexOf(oProductos.idMarca.ToString());
                this.cboProveedor.SelectedIndex = this.idProveedor.IndexOf(oProductos.idProveedor.ToString());
                // Any non-zero flag checks the box. chkDisponible below is checked only for
                // exactly 1.
                this.esPropio.Checked = oProductos.esPropio != 0;
                this.esEstacionario.Checked = oProductos.esEstacionario != 0;
                this.txtCodigoCompuesto.Text = oProductos.codigoCompuesto;
                this.txtCantidadVenta.Text = oProductos.cantidadVenta.ToString("N");
                this.txtClasificacion.Text = oProductos.clasificacion;
                this.txtVentaDiaria.Text = oProductos.promedioVentaDiario.ToString("N");
                this.txtDiasProveedor.Text = oProductos.diasEntregaProveedor.ToString("N");
                this.txtDiasSeguridad.Text = oProductos.diasSeguridad.ToString("N");
                this.txtMinimo.Text = oProductos.minimo.ToString("N");
                this.txtMaximo.Text = oProductos.maximo.ToString("N");
                this.txtCicloRevision.Text = oProductos.cicloRevision.ToString("N");
                this.chkDisponible.Checked = oProductos.disponibleEnSucursal == 1;
                // The enum value is used directly as the combo index, so the order of
                // cboFlujoProducto's items must match the FlujoProducto values.
                this.cboFlujoProducto.SelectedIndex = (int)oProductos.flujoProducto;
                // Set last on purpose: it fires cboReferencia_SelectedIndexChanged, which
                // overwrites txtCantidad. If the stored reference is not in the list, the index is
                // -1 and txtCantidad keeps the product's own quantity.
                this.cboReferencia.SelectedIndex = idProductoReferencia.IndexOf(oProductos.productoReferencia.ToString());
            }
            Cursor.Current = Cursors.Default;
        }

        /*A partir de los ID de los catálogos, comparamos los índices de las Listas para poder seleccionar el correcto en cada combo*/
        private void llenarCombos(string idLinea, string idMarca, string idProveedor) {
            foreach (string i in this.idLinea) {
                if (i == idLinea) {
                    cboLinea.SelectedIndex = this.idLinea.IndexOf(idLinea);
                    break;
                }
            }
            foreach (string i in this.idMarca) {
                if (i == idMarca) {
                    cboMarca.SelectedIndex = this.idMarca.IndexOf(idMarca);
                    break;
                }
            }
            foreach (string i in this.idProveedor) {
                if (i == idProveedor) {
                    cboProveedor.SelectedIndex = this.idProveedor.IndexOf(idProveedor);
                    break;
                }
            }
            return;
        }

        private void editarToolStripMenuItem_Click(object sender, EventArgs e) {
            // Editing requires a product already loaded into txtCodigo. Unlike
            // toolStripButton2_Click, this path does not make txtCodigo read-only.
            if (txtCodigo.Text.Trim().Length == 0) {
                MessageBox.Show("Favor de seleccionar producto", this.Text);
                return;
            }
            Globales.Accion = Globales.Editar;
            this.nuevoToolStripMenuItem.Enabled = false;
            this.editarToolStripMenuItem.Enabled = false;
            this.grabarToolStripMenuItem.Enabled = true;
            this.cancelarToolStripMenuItem.Enabled = true;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton3.Enabled = true;
            this.toolStripButton5.Enabled = true;
            Habilitar();
        }

        /// <summary>
        /// Menu version of New. Unlike toolStripButton1_Click, it leaves txtCantidadVenta at 0.00
        /// and does not enable the three checkboxes.
        /// </summary>
        private void nuevoToolStripMenuItem_Click(object sender, EventArgs e) {
            this.productosList.Enabled = false;
            Globales.Accion = Globales.Nuevo;
            this.nuevoToolStripMenuItem.Enabled = false;
            this.editarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = true;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton3.Enabled = true;
            this.toolStripButton5.Enabled = true;
            Nuevo();
        }

        /// <summary>
        /// Blanks a subset of the fields without changing which controls are enabled. It is used
        /// after a delete, once desHabilitar has locked the form.
        /// </summary>
        private void limpiar() {
            txtBuscar.Focus();
            this.txtPrecioCompra.Text = "0.00";
            this.txtPrecioVenta.Text = "0.00";
            this.cboLinea.SelectedIndex = -1;
            this.cboMarca.SelectedIndex = -1;
            this.cboReferencia.SelectedIndex = -1;
            this.cboProveedor.SelectedIndex = -1;
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
            this.txtMinimo.Text = "0.00";
            this.txtCodigo.Text = "";
            txtCodigo.Tag = "0";
            this.txtDescripcion.Text = "";
            this.txtDescripcion2.Text = "";
            this.txtBarra.Text = "";
            this.txtUbicacion.Text = "";
            this.txtCantidad.Text = "0.00";
        }

        /// <summary>
        /// Called both to start a new product and, followed by desHabilitar, to clear and lock the
        /// form after a save or cancel.
        /// </summary>
        private void Nuevo() {
            Habilitar();
            // Overrides Habilitar's permission check, so purchase price is always editable for a
            // new product.
            txtPrecioCompra.Enabled = true;
            this.txtPrecioCompra.Text = "0.00";
            this.txtPrecioVenta.Text = "0.00";
            this.cboLinea.SelectedIndex = -1;
            this.cboMarca.SelectedIndex = -1;
            this.cboProveedor.SelectedIndex = -1;
            this.cboReferencia.SelectedIndex = -1;
            txtFecha.Text = DateTime.Now.ToString("yyyy-MM-dd");
            this.txtMinimo.Text = "0.00";
            this.txtCodigo.Text = "";
            txtCodigo.Tag = "0";
            this.txtDescripcion.Text = "";
            this.txtDescripcion2.Text = "";
            this.txtBarra.Text = "";
            this.txtUbicacion.Text = "";
            this.txtCantidad.Text = "0.00";
            this.txtCantidadVenta.Text = "0.00";
            this.txtCantidad.Enabled = true;
            this.txtDiasProveedor.Enabled = true;
            this.txtCicloRevision.Enabled = true;
            this.txtDiasProveedor.Text = "0.00";
            this.txtCicloRevision.Text = "0.00";
            this.txtDiasSeguridad.Text = "0.00";
            this.txtCodigoCompuesto.Text = "000-000-0000";
            // Forces the user to choose a color, because validarcampos rejects index -1.
            this.cboFlujoProducto.SelectedIndex = -1;
        }

        /// <summary>
        /// Assigns fewer properties than guardadoProducto and does not set idProducto. Any property
        /// not assigned here keeps whatever value the last load or save left on oProductos.
        /// </summary>
        private void grabarToolStripMenuItem_Click(object sender, EventArgs e) {
            if (!validarcampos()) return;
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtBarra.Text.Trim();
            oProductos.descripcion = txtDescripcion.Text.Trim();
            oProductos.precioVenta = double.Parse(txtPrecioVenta.Text);
            oProductos.iva = 0;
            // Indexing is only reached after validarcampos passes, so each SelectedIndex is at
            // least 0.
            oProductos.idLinea = int.Parse(idLinea[cboLinea.SelectedIndex]);
            oProductos.idMarca = int.Parse(idMarca[cboMarca.SelectedIndex]);
            oProductos.fechaAlta = DateTime.Now.ToString("yyyy-MM-dd");
            oProductos.idProveedor = int.Parse(idProveedor[cboProveedor.SelectedIndex]);
            oProductos.precioCompra = double.Parse(txtPrecioCompra.Text);
            oProductos.descripcion2 = txtDescripcion2.Text.Trim();
            oProductos.reorden = double.Parse(txtMinimo.Text);
            // The buttons return to browse state before GuardarProducto runs, whatever its result.
            this.nuevoToolStripMenuItem.Enabled = true;
            this.editarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton5.Enabled = false;
            if (oProductos.GuardarProducto() == 0) {
                Nuevo();
                desHabilitar();
                obtenerProductos();
            }
        }

        /// <summary>
        /// Collects every missing item into one message instead of stopping at the first. Numeric
        /// fields are parsed, and a value of zero counts as missing. For example, txtCantidadVenta
        /// "0.00" parses to 0 and is reported.
        /// </summary>
        private bool validarcampos() {
            string msg = "";
            if (txtCodigo.Text.Trim().Length == 0) msg += "-->Un Codigo Interno para el producto\n";
            if (txtDescripcion.Text.Trim().Length == 0) msg += "-->Un nombre para el producto\n";
            if (txtBarra.Text.Trim().Length == 0) msg += "-->Un Codigo de barras para el producto\n";
            if (txtPrecioCompra.Text.Trim().Length == 0) msg += "-->Un precio de compra para el producto\n";
            if (txtPrecioVenta.Text.Trim().Length == 0) msg += "-->Un Codigo Interno para el producto\n";
            if (cboProveedor.SelectedIndex < 0) msg += "-->Un proveedor para el producto\n";
            if (cboLinea.SelectedIndex < 0) msg += "-->Una Familia para el producto\n";
            if (cboMarca.SelectedIndex < 0) msg += "-->Una SubFamilia para el producto\n";
            if (txtMinimo.Text.Trim().Length == 0) msg += "-->Un Reorden para el producto\n";
            if (double.Parse(txtCantidadVenta.Text.Trim()) == 0) msg += "-->Una cantidad de Venta\n";
            if (double.Parse(txtDiasProveedor.Text.Trim()) == 0) msg += "-->Los días de entega del proveedor\n";
            if (double.Parse(txtCicloRevision.Text.Trim()) == 0) msg += "-->El ciclo de Revisión\n";
            if (cboFlujoProducto.SelectedIndex < 0) msg += "-->Un flujo para el producto\n";
            //Agregamos una porción de código que nos sirve en validar que al momento de modificar siempre se pida la info. del producto de referencia
            if (cboReferencia.SelectedIndex == -1 && Globales.Accion == Globales.Editar) msg += "-->Producto referenciado (Al modificar).\n";

            if (msg.Trim().Length > 0) {
                MessageBox.Show("Favor de especificar:\n" + msg, this.Text);
                return false;
            }
            else
                return true;
        }

        private void borrarToolStripMenuItem_Click(object sender, EventArgs e) {
            // Records the operation before eliminar runs. It is not reset afterwards here.
            Globales.Accion = Globales.Borrar;
            eliminar();
        }

        private void cancelarToolStripMenuItem_Click(object sender, EventArgs e) {
            // Cancel: Nuevo blanks the fields, then desHabilitar locks them and re-enables the
            // list.
            Globales.Accion = Globales.Ninguno;
            this.nuevoToolStripMenuItem.Enabled = true;
            this.editarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton5.Enabled = false;
            productosList.Enabled = true;
            Nuevo();
            desHabilitar();
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e) {
            filtrarTabla();
        }

        /// <summary>
        /// Toolbar version of New. It also enables the checkboxes that Habilitar leaves alone and
        /// moves focus to txtCodigo.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            this.productosList.Enabled = false;
            Globales.Accion = Globales.Nuevo;
            this.nuevoToolStripMenuItem.Enabled = false;
            this.editarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = true;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton3.Enabled = true;
            this.toolStripButton5.Enabled = true;
            Nuevo();
            // Set after Nuevo has written 0.00, so a new product starts at 1.00 and passes
            // validarcampos' non-zero check.
            this.txtCantidadVenta.Text = "1.00";
            //Habilitamos estos chekccbox
            esPropio.Enabled = true;
            esEstacionario.Enabled = true;
            chkDisponible.Enabled = true;
            txtCodigo.Focus();
        }

        private void toolStripButton2_Click(object sender, EventArgs e) {
            if (txtCodigo.Text.Trim().Length == 0) {
                MessageBox.Show("Favor de seleccionar producto", this.Text);
                return;
            }
            Globales.Accion = Globales.Editar;
            this.nuevoToolStripMenuItem.Enabled = false;
            this.editarToolStripMenuItem.Enabled = false;
            this.grabarToolStripMenuItem.Enabled = true;
            this.cancelarToolStripMenuItem.Enabled = true;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton3.Enabled = true;
            this.toolStripButton5.Enabled = true;
            Habilitar();
            // Locks the internal code while editing, so the save is written for the loaded
            // product. desHabilitar clears this lock.
            txtCodigo.ReadOnly = true;
        }

        private void toolStripButton3_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;
            guardadoProducto();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Full save path used by the toolbar. It validates, copies every field into oProductos,
        /// saves, and on success reloads and restores the list selection.
        /// </summary>
        private void guardadoProducto() {
            if (!validarcampos()) return;
            // Tag is the loaded product's id, or 0 after Nuevo.
            oProductos.idProducto = int.Parse(txtCodigo.Tag.ToString());
            oProductos.codigoInterno = txtCodigo.Text.Trim();
            oProductos.codigoBarra = txtBarra.Text.Trim();
            oProductos.descripcion = txtDescripcion.Text.Trim();
            oProductos.precioVenta = double.Parse(txtPrecioVenta.Text);
            oProductos.iva = 0;
            oProductos.idLinea = int.Parse(idLinea[cboLinea.SelectedIndex]);
            oProductos.idMarca = int.Parse(idMarca[cboMarca.SelectedIndex]);
            oProductos.fechaAlta = DateTime.Now.ToString("yyyy-MM-dd");
            oProductos.idProveedor = int.Parse(idProveedor[cboProveedor.SelectedIndex]);
            oProductos.precioCompra = double.Parse(txtPrecioCompra.Text);
            oProductos.descripcion2 = txtDescripcion2.Text.Trim();
            oProductos.reorden = double.Parse(txtMinimo.Text);
            oProductos.cantidad = double.Parse(txtCantidad.Text);
            oProductos.ubicacion = txtUbicacion.Text.Trim();
            // 0 is stored when no reference product is chosen.
            oProductos.productoReferencia = (cboReferencia.SelectedIndex >= 0 ? int.Parse(idProductoReferencia[cboReferencia.SelectedIndex]) : 0);
            oProductos.esPropio = esPropio.Checked ? 1 : 0;
            oProductos.esEstacionario = esEstacionario.Checked ? 1 : 0;
            oProductos.cantidadVenta = double.Parse(txtCantidadVenta.Text);
            oProductos.diasEntregaProveedor = double.Parse(txtDiasProveedor.Text);
            // Comes from a read-only box that txtDiasProveedor_Leave computes, not from user
            // input.
            oProductos.diasSeguridad = double.Parse(txtDiasSeguridad.Text);
            oProductos.cicloRevision = double.Parse(txtCicloRevision.Text);
            oProductos.disponibleEnSucursal = chkDisponible.Checked ? 1 : 0;
            oProductos.campoAux = "";
            oProductos.clasificacion = txtClasificacion.Text;
            // Reverse of the cast in cargarInformacionProducto: the combo index becomes the enum
            // value.
            oProductos.flujoProducto = (Productos.FlujoProducto)cboFlujoProducto.SelectedIndex;

            this.nuevoToolStripMenuItem.Enabled = true;
            this.editarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton5.Enabled = false;

            //Verificamos si esta completo el Producto al que se hace referencia
            if (cboReferencia.SelectedIndex != -1) oProductos.productoReferenciadoCodigoInterno = codigoInternoProductoReferencia[cboReferencia.SelectedIndex];
            else oProductos.productoReferenciadoCodigoInterno = "0";

            if (oProductos.GuardarProducto() == 0) {
                Nuevo();
                desHabilitar();
                //Regresamos a las descripciones del listview, para no perder la carga de los combos
                obtenerProductos();
                // filtrarTabla still sees Globales.Accion == Globales.Editar here, so an edited product is
                // selected again through idProductoSeleccionado. Accion is cleared only
                // afterwards, so keep this order.
                filtrarTabla();
                // Accion is read here before it is reset. Only a newly created product sends focus
                // back to the search box.
                txtBuscar.Enabled = true;
                if (Globales.Accion == Globales.Nuevo) txtBuscar.Select();
                Globales.Accion = Globales.Ninguno;
            }
        }

        private void toolStripButton4_Click(object sender, EventArgs e) {
            Globales.Accion = Globales.Borrar;
            eliminar();
        }

        /// <summary>
        /// Deletes the highlighted row. Its id comes from the row's hidden id column, and the
        /// prompt shows subitem 2, the description. Nothing happens unless a product is loaded and
        /// a row is selected.
        /// </summary>
        private void eliminar() {
            if (txtCodigo.Text.Trim().Length == 0) return;
            if (productosList.SelectedItems.Count == 0) return;

            if (MessageBox.Show("¿Confirma que desea eliminar el producto " + productosList.SelectedItems[0].SubItems[2].Text + "?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            oProductos.idProducto = int.Parse(productosList.SelectedItems[0].Text);

            // On success the toolbar returns to browse state and the list is reloaded and cleared.
            // On failure only a message is shown and the current state stays as it is.
            if (oProductos.EliminarProductos() == 0) {
                this.nuevoToolStripMenuItem.Enabled = true;
                this.editarToolStripMenuItem.Enabled = true;
                this.grabarToolStripMenuItem.Enabled = false;
                this.borrarToolStripMenuItem.Enabled = true;
                this.cancelarToolStripMenuItem.Enabled = false;
                this.toolStripButton1.Enabled = true;
                this.toolStripButton2.Enabled = true;
                this.toolStripButton3.Enabled = false;
                this.toolStripButton4.Enabled = true;
                this.toolStripButton5.Enabled = false;
                desHabilitar();
                obtenerProductos();
                limpiar();
                txtBuscar.Enabled = true;
                txtBuscar.Focus();
                productosList.Enabled = true;
            } else {
                MessageBox.Show("No se pudo eliminar el Producto.", this.Text);
            }
        }

        /// <summary>
        /// Toolbar Cancel; it behaves the same as cancelarToolStripMenuItem_Click.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e) {
            Globales.Accion = Globales.Ninguno;
            this.nuevoToolStripMenuItem.Enabled = true;
            this.editarToolStripMenuItem.Enabled = true;
            this.grabarToolStripMenuItem.Enabled = false;
            this.cancelarToolStripMenuItem.Enabled = false;
            this.toolStripButton1.Enabled = true;
            this.toolStripButton2.Enabled = true;
            this.toolStripButton3.Enabled = false;
            this.toolStripButton5.Enabled = false;
            productosList.Enabled = true;
            Nuevo();
            desHabilitar();
        }

        private void toolStripButton6_Click(object sender, EventArgs e) {

        }

        private void ventasToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void txtDescripcion_Leave(object sender, EventArgs e) {
            // Descriptions are stored upper-case, which matches filtrarTabla comparing them with
            // the upper-cased search text.
            txtDescripcion.Text = txtDescripcion.Text.ToUpper();
        }

        private void txtDescripcion2_Leave(object sender, EventArgs e) {
            txtDescripcion2.Text = txtDescripcion2.Text.ToUpper();
        }

        private void txtBarra_Leave(object sender, EventArgs e) {
            txtBarra.Text = txtBarra.Text.ToUpper();
        }

        private void txtPrecioCompra_KeyPress(object sender, KeyPressEventArgs e) {
            // Numeric boxes pair a KeyPress handler calling Globales.soloNumeros with a Leave
            // handler calling Globales.resetValor. validarcampos and the save paths later
            // double.Parse these texts.
            Globales.soloNumeros(e, txtPrecioCompra);
        }

        private void txtPrecioVenta_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtPrecioVenta);
        }

        private void txtPrecioCompra_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtPrecioCompra);
        }

        private void txtPrecioVenta_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtPrecioVenta);
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();
        }

        private void txtMinimo_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtMinimo);
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtCantidad);
        }

        private void txtCantidad_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtCantidad);
        }

        private void txtCantidadVenta_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtCantidadVenta);
        }

        private void txtCantidadVenta_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtCantidadVenta);
        }

        private void txtVentaDiaria_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtVentaDiaria);
        }

        private void txtDiasProveedor_Leave(object sender, EventArgs e) {
            double i = 0;
            // resetValor runs first, so the parse below sees the normalized text. The safety days
            // are the supplier days times Globales.porcentajeDiasSeguridad; if that factor were
            // 0.5, 10 days would give "5.00". Unparsable or non-positive input gives "0.00".
            Globales.resetValor(txtDiasProveedor);
            if (double.TryParse(txtDiasProveedor.Text.Trim(), out i) && i > 0) txtDiasSeguridad.Text = (i * Globales.porcentajeDiasSeguridad).ToString("N");
            else txtDiasSeguridad.Text = "0.00";
        }

        private void txtDiasSeguridad_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtDiasSeguridad);
        }

        private void txtCicloRevision_Leave(object sender, EventArgs e) {
            Globales.resetValor(txtCicloRevision);
        }

        private void txtDiasProveedor_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtDiasProveedor);
        }

        private void txtDiasSeguridad_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtDiasSeguridad);
        }

        private void txtCicloRevision_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.soloNumeros(e, txtCicloRevision);
        }

        private void cboMarca_SelectedIndexChanged(object sender, EventArgs e) {

        }

        /*Cargamos la cantidad existente de este producto referenciado*/
        private void cboReferencia_SelectedIndexChanged(object sender, EventArgs e) {
            // Index -1, set when the combo is reset, is ignored.
            if (cboReferencia.SelectedIndex < 0) return;
            // The value read here is the reference product's codigoInterno from the parallel list,
            // even though the variable is named codigoBarra.
            string codigoBarra = codigoInternoProductoReferencia[cboReferencia.SelectedIndex];

            buscarProducto(codigoBarra);
        }

        /// <summary>
        /// Shows the reference product's stock in txtCantidad. It overwrites oProductos.codigoBarra
        /// and codigoInterno on the shared instance, and both save paths assign them again before
        /// saving. Any exception is swallowed, leaving txtCantidad as it was.
        /// </summary>
        private void buscarProducto(string codigoBarra) {
            try {
                oProductos.codigoBarra = codigoBarra;
                oProductos.codigoInterno = codigoBarra;
                if (oProductos.BuscarCantidadVenta() == 0) {
                    this.txtCantidad.Text = oProductos.existencia.ToString("N");
                }
            }
            catch {
            }
        }

        private void productosList_DoubleClick(object sender, EventArgs e) {
            cargarInformacionProducto();
        }

        private void txtBuscar_KeyDown(object sender, KeyEventArgs e) {
            // Down arrow moves keyboard focus from the search box into the results.
            if (e.KeyData == Keys.Down && productosList.Items.Count > 0) {
                productosList.Select();
            }
        }

        private void txtBuscar_KeyPress(object sender, KeyPressEventArgs e) {
            Globales.validaCaracteresEspeciales(e);
        }

        /// <summary>
        /// The search box's TextChanged event is wired here, so every keystroke refilters the full
        /// in-memory list.
        /// </summary>
        private void txtBuscar_TextChanged_1(object sender, EventArgs e) {
            filtrarTabla();
        }

        private void productosList_KeyDown(object sender, KeyEventArgs e) {
            // The three checks are independent. Enter returns the code to the opener, Up on the
            // first row goes back to the search box, and Insert loads the selected product into
            // the fields.
            if (e.KeyData == Keys.Return && productosList.Items.Count > 0 && productosList.SelectedItems.Count > 0) {
                regreso();
            }
            if (e.KeyData == Keys.Up && productosList.Items.Count > 0 && productosList.SelectedItems.Count > 0 && productosList.SelectedItems[0].Index == 0) {
                txtBuscar.Focus();
            }
            if (e.KeyData == Keys.Insert && productosList.Items.Count > 0 && productosList.SelectedItems.Count > 0) {
                cargarInformacionProducto();
            }
        }

        private void regreso() {
            // Unlike cmdSalir_Click, nothing is sent and the form stays open when no code is
            // known.
            if (regresarProducto.Trim().Length == 0) return;
            /*Regresamos el código del producto que está en la local al txtbarra del formulario Frmpuntodeventa*/
            Opener.establecerCodigoBuscado(regresarProducto);
            this.Close();
        }

        private void productosList_SelectedIndexChanged(object sender, EventArgs e) {
            regresarProducto = "";
            // Subitem 1 is codigoInterno, the value handed back to the opener.
            if (productosList.SelectedItems.Count > 0) regresarProducto = productosList.SelectedItems[0].SubItems[1].Text.Trim();
        }

        /// <summary>
        /// Opens or assigns a product image. The path is Globales.servidorImagenes plus the
        /// internal code with "*" removed, so code "AB*12" becomes servidorImagenes + "AB12". If no
        /// .jpg exists, the user may copy a file into that location before the viewer opens.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            bool procedeAbrirImagen = true;
            string imgPath = Globales.servidorImagenes + txtCodigo.Text.Trim();
            string ext = ".jpg";
            imgPath = imgPath.Replace("*", "");
            // Tag 0 means no product has been loaded.
            if (int.Parse(txtCodigo.Tag.ToString()) == 0) {
                MessageBox.Show("Para visualizar la imagen debe de cargar un Producto.", this.Text);
                return;
            }
            if (!File.Exists(imgPath + ".jpg")) {
                if (MessageBox.Show("El producto no contiene una imagen asignada. ¿Desea asignara en este momento?", this.Text, MessageBoxButtons.YesNo) == DialogResult.No) return;

                var openDialog = new OpenFileDialog();
                openDialog.Filter = "Jpg|*.jpg";
                openDialog.FileName = null;
                if (openDialog.ShowDialog() != DialogResult.Cancel) {
                    try {
                        var imgSave = openDialog.FileName;
                        var extBackup = Path.GetExtension(imgSave);
                        // The chosen file's own extension is appended and ext is cleared to avoid
                        // a second one. For example, "foto.JPG" gives imgPath + ".JPG". File.Copy
                        // failures are caught and stop the viewer from opening.
                        imgPath += extBackup;
                        File.Copy(imgSave, imgPath);
                        ext = "";
                    }
                    catch {
                        MessageBox.Show("La imagen no se pudo cargar. Favor de validar", this.Text);
                        procedeAbrirImagen = false;
                    }
                }
                else {
                    return;
                }
            }
            if (!procedeAbrirImagen) return;

            // Passes this form along with the path and the product's code and descriptions.
            new frmImagenProducto().inicializar(imgPath + ext, txtCodigo.Text.Trim(), txtDescripcion.Text.Trim(), txtDescripcion2.Text.Trim(), this);
        }

        private void productosList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
            // Cancels every column resize, keeping the zero-width id and code columns hidden.
            e.NewWidth = this.productosList.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }
    }
}
