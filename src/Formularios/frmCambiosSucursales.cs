/*
 * Replays catalog changes recorded by other branches onto this branch's database, for four
 * catalogs: products, suppliers, neighborhoods (colonias) and customers. Each handler calls
 * Acciones.ObtenerAcciones with a catalog number, then reads the pending actions from
 * Globales.oQueryInternet.Resultado, split by tipoAccion. It rewrites placeholders in each stored
 * SQL text (branch id, new folio id, referenced product), runs the result through Globales.oQuery,
 * and then sends an accionesSucursal row (branch, action id, now(), machine name) through a remote
 * query object. Products run on a background delegate call and collect per-action results for
 * frmCambiosRealizados; the other three run inside their click handlers and report only through
 * message boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelbeFen.Modulos;
using System.Windows.Forms;
using SelbeFen.Clases;
using System.Data;
namespace SelbeFen.Formularios
{
    public partial class frmCambiosSucursales : Form
    {
        /// <summary>
        /// Holds the delegate and the IAsyncResult of the product search. It also provides
        /// modificarControles, which every control change on the background path goes through.
        /// </summary>
        Delegados delegados = new Delegados();
        /// <summary>
        /// Per-action outcomes (sequence, object, movement, status, message) for the product run.
        /// busquedaProductos clears it at the start and hands it to frmCambiosRealizados at the
        /// end.
        /// </summary>
        List<Acciones> listaAcciones = new List<Acciones>();
        public frmCambiosSucursales()
        {
            InitializeComponent();
            // Centers the progress image. It is hidden at design time and is only shown while a
            // run is in progress.
            Globales.centrarControl(imgCargar);
            // Only the form and the five buttons get the panel color; lblMensaje keeps its salmon
            // background from the designer.
            List<Control> listaControles = new List<Control> { this, btnActualizaProductos, btnActualizaProveedores,btnActualizaColonias,btnActualizaClientes,btnSalir };
            Globales.cambiarColor(listaControles, Globales.ColorElemento.PANEL_TICKETS);
        }

        private void frmCambiosSucursales_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. This works because KeyPreview is set, so the form sees key
            // presses before the focused button does.
            if (e.KeyData == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Handler for the "Salir" button. It is disabled while a product run is active, so it
        /// cannot close the form mid-run.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Starts the product replay without blocking the form. The progress image appears and all
        /// five buttons are disabled until the completion callback re-enables them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            imgCargar.Visible = true;
            btnActualizaProductos.Enabled = false;
            btnActualizaProveedores.Enabled = false;
            btnActualizaClientes.Enabled = false;
            btnActualizaColonias.Enabled = false;
            btnSalir.Enabled = false;
            delegados.llamadaActualizaProductos = this.busquedaProductos;
            // BeginInvoke runs busquedaProductos asynchronously. The lambda is the completion
            // callback and receives the same IAsyncResult that is stored in delegados.asyncrona.
            delegados.asyncrona = delegados.llamadaActualizaProductos.BeginInvoke(res =>
            {
                // Stays empty when the run succeeds. EndInvoke rethrows any exception from
                // busquedaProductos, and its message is caught here.
                string falla = "";
                try { delegados.llamadaActualizaProductos.EndInvoke(res); }
                catch (Exception ex) { falla = ex.Message; }
                // Hides the image and re-enables every button no matter how the run ended, so a
                // failed run still leaves the form usable.
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaProductos, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaProveedores, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaClientes, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnActualizaColonias, null, true, null);
                delegados.modificarControles(Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR, "", null, btnSalir, null, true, null);
                // Writes falla into the label. On success this is an empty string, which clears
                // the last progress text that busquedaProductos left there.
                delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, falla, null, lblMensaje, null, true, null);
            }, null);
        }

        /// <summary>
        /// Replays product actions: tipoAccion=1 rows are inserts and tipoAccion=2 rows are updates
        /// or deletions. Each action is handled in its own try block, so one failure is recorded in
        /// listaAcciones and the loop moves on to the next action.
        /// </summary>
        private void busquedaProductos()
        {
            // Reads the branch id from the appSettings key "sucursal". If the key is missing,
            // AppSettings returns null and the ToString call on the next lines throws.
            Cursor.Current = Cursors.WaitCursor;
            Acciones acciones = new Acciones();
            string cadenaExec = "";
            // Prefix for the log row that is sent remotely after an action is applied. Each use
            // appends one tuple of the form ('branch','idAccion',now(),'machine');
            string insercionAccionSucursal = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
            string idSucursalcomplemento = "";
            string stringQueryUnicoSucursal = "";
            int idProductoNuevo = 0;
            // Running position across both loops, shown in the label as "0003 de 0012". It is not
            // reset between the insert and update loops, so it counts against the single total.
            int iter = 0;
            string sucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            string relato = "";
            string codigoInterno = "";
            string codigoInternoProductoReferenciado = "";
            string codigoInternoReferenciado = "";
            string falla = "";
            int idProductoReferenciado = 0;
            int cantidadInserciones = 0;
            int cantidadActualizaciones = 0;
            int totalCuenta = 0;
            Acciones accionesR = null;
            listaAcciones.Clear();
            // Catalog 0 is products. A return of 0 is taken to mean pending actions were loaded
            // into Globales.oQueryInternet, and their row count becomes totalCuenta.
            if (acciones.ObtenerAcciones(0) == 0)
            {
                // Hides the progress image while the confirmation box is shown. The label shows
                // the starting counter, for example "0000 de 0012" when Registros is 12.
                delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
                totalCuenta = Globales.oQueryInternet.Registros;
                delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, iter.ToString("0000") + " de " + totalCuenta.ToString("0000"), null, lblMensaje, null, true, null);
                if (MessageBox.Show("Se encontraron " + Globales.oQueryInternet.Registros.ToString() + " cambios en el catalogo de Productos en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, true, null);
                    // DataTable.Select filter. The rows returned are product inserts, whose accion
                    // text is a values tuple that is appended to the insert prefix set on the next
                    // line.
                    var aux1 = Globales.oQueryInternet.Resultado.Select("tipoAccion=1");
                    if (aux1.Count() > 0)
                    {
                        // The column order here fixes the field positions used below: after quotes
                        // are stripped and the text is split on commas, index 1 is codigoInterno
                        // and index 3 is descripcion.
                        stringQueryUnicoSucursal = "insert into productos(idProducto,codigoInterno,codigoBarra,descripcion,precioVenta,iva,idLinea,idMarca,idProveedor,precioCompra,fechaAlta,descripcion2,reorden,ubicacion,existencia,estatus,idSucursal,estatusProducto,productoReferencia,cantidadVenta,codigoCompuesto)values";
                        foreach (DataRow dato in aux1)
                        {
                            accionesR = new Acciones();
                            codigoInternoProductoReferenciado = "";
                            int idAccion = int.Parse(dato["idAccion"].ToString());
                            iter++;
                            try
                            {
                                // Turns acute accents into apostrophes and puts this branch's id
                                // where sucursalProductoNuevo appears. It also appends "; " so
                                // that a second statement can follow the insert.
                                cadenaExec = dato["accion"].ToString().Replace("´", "'").Replace("sucursalProductoNuevo", sucursal) + "; ";
                                // Example: "(idProductoNuevo,'A100','7501','JABON',...)" loses its
                                // quotes, and Split(',') gives "A100" at index 1 and "JABON" at
                                // index 3. A comma inside a value would shift these positions.
                                codigoInternoReferenciado = cadenaExec.Replace("'", "").Split(',')[1].Trim();
                                relato = cadenaExec.Replace("'", "").Split(',')[3].Trim();
                                delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, iter.ToString("0000") + " de " + totalCuenta.ToString("0000") + " [REGISTRANDO] - [" + relato + "]", null, lblMensaje, null, true, null);
                                accionesR.secuencia = idAccion;
                                accionesR.objetoModificado = relato;
                                accionesR.movimiento = "Alta";
                                Globales.oQuery.Limpiar();
                                // Looks for an active local product with the same codigoInterno. A
                                // result of 0 means the query ran; Registros then tells whether a
                                // match exists.
                                if (Globales.oQuery.EjecutarSelect(String.Format("select idProducto,codigoInterno from productos where codigoInterno='{0}' and estatus=1", codigoInternoReferenciado)) == 0)
                                {
                                    if (Globales.oQuery.Registros > 0)
                                    {
                                        accionesR.estatus = "Error";
                                        accionesR.mensaje = "El producto que se pretende dar de alta en esta sucursal ya existe.";
                                        listaAcciones.Add(accionesR);
                                        Globales.oQueryInternetAccionesSucursales.Limpiar();
                                        // Even though nothing was inserted, this duplicate case
                                        // still sends the accionesSucursal row for the action. The
                                        // unresolved-reference case below does not send one.
                                        Globales.oQueryInternetAccionesSucursales.EjecutarSelect(insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ");");
                                        continue;
                                    }
                                }
                                // Cuts out the reference marker, including both sets of @ signs.
                                // Example: if "@@@" starts at 50 and the text between the signs is
                                // "productoReferenciadoCodigoInterno=0" (35 chars), "@@@@" starts
                                // at 88 and the length is 88-50+4=42.
                                codigoInternoProductoReferenciado = cadenaExec.Substring(cadenaExec.IndexOf("@@@"), cadenaExec.IndexOf("@@@@") - cadenaExec.IndexOf("@@@") + 4);
                                falla = "Ocurrio mientras se obtenía el ID del Producto.";
                                // A folio is taken here, before the reference is resolved. An
                                // action skipped at the reference check therefore still uses up a
                                // folio number.
                                idProductoNuevo = int.Parse(acciones.ObtenerFolio("Foliador para Productos"));
                                // A reference of 0 means the product refers to itself. The whole
                                // marker is replaced with the new id, for example 1234.
                                if (codigoInternoProductoReferenciado.Equals("@@@productoReferenciadoCodigoInterno=0@@@@"))
                                { 
                                    cadenaExec=cadenaExec.Replace(codigoInternoProductoReferenciado,idProductoNuevo.ToString());
                                }
                                else
                                { 
                                    // Example: "@@@productoReferenciadoCodigoInterno=B200@@@@"
                                    // loses its @ signs and the part after '=' gives "B200". That
                                    // code is then looked up among the local products.
                                    codigoInterno=codigoInternoProductoReferenciado.Replace("@","").Split('=').Last();
                                    Globales.oQuery.Limpiar();
                                    if (Globales.oQuery.EjecutarSelect(string.Format("select idProducto,codigoInterno from productos where codigoInterno='{0}'", codigoInterno)) == 0 && Globales.oQuery.Registros > 0)
                                    {
                                        idProductoReferenciado = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
                                        // The marker is replaced with the referenced product's
                                        // local idProducto, because local ids can differ from
                                        // those in the branch that made the change.
                                        cadenaExec = cadenaExec.Replace(codigoInternoProductoReferenciado, idProductoReferenciado.ToString());
                                    }
                                    else
                                    {
                                        accionesR.estatus = "Error";
                                        accionesR.mensaje = "No se encontró el producto referenciado con código: " + codigoInterno + " en esta sucursal para el producto.";
                                        listaAcciones.Add(accionesR);
                                        // Skips the insert when the referenced code is not present
                                        // locally. The status is recorded, but no accionesSucursal
                                        // row is sent.
                                        continue;
                                    }
                                }
                                // The placeholder for the product's own id is replaced last, after
                                // the marker replacement may already have put the same number in
                                // the reference field.
                                cadenaExec = cadenaExec.Replace("idProductoNuevo", idProductoNuevo.ToString());
                                idSucursalcomplemento = String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ");";
                                // falla is reassigned before each risky step, so the catch block
                                // below reports the last stage that was reached.
                                falla = "Ocurrio un error al ejecutar registrar el producto de la Sucursal ";
                                Globales.oQuery.Limpiar();
                                // The local insert must succeed before anything goes remote. A
                                // nonzero result throws into the catch block and the action is
                                // recorded as Error.
                                if (Globales.oQuery.EjecutarSelect(stringQueryUnicoSucursal + cadenaExec) != 0) throw new Exception(falla);
                                falla = "Ocurrio un error al ejecutar registrar el movimiento de la Sucursal de la inserción del producto";
                                Globales.oQueryInternetAccionesSucursales.Limpiar();
                                // The remote call sends the same product insert followed by the
                                // accionesSucursal row for this branch, all in one command text.
                                Globales.oQueryInternetAccionesSucursales.EjecutarSelect(stringQueryUnicoSucursal + cadenaExec + insercionAccionSucursal + idSucursalcomplemento);
                                accionesR.estatus = "Completo";
                                accionesR.mensaje = "El Producto se insertó correctamente";
                                listaAcciones.Add(accionesR);
                                cantidadInserciones++;
                            }
                            catch
                            {
                                accionesR.estatus = "Error";
                                accionesR.mensaje = falla;
                                listaAcciones.Add(accionesR);
                            }
                        }
                    }
                    // Rows with tipoAccion=2 are complete statements, either UPDATE or DELETE.
                    // They are executed as they are after the placeholder rewriting, not appended
                    // to a prefix.
                    var aux2 = Globales.oQueryInternet.Resultado.Select("tipoAccion=2");
                    if (aux2.Count() > 0)
                    {
                        foreach (DataRow dato in aux2)
                        {
                            accionesR = new Acciones();
                            int idAccion = int.Parse(dato["idAccion"].ToString());
                            accionesR.secuencia = idAccion;
                            // These working values are reset for each row, so an early exception
                            // does not report the previous row's text.
                            falla = "";
                            cadenaExec = "";
                            relato = "";
                            codigoInternoProductoReferenciado = "";
                            iter++;
                            try
                            {
                                cadenaExec = dato["accion"].ToString().Replace("´", "'") + " ";
                                // Deletions are recognized by the "-EL" text. If it is absent
                                // (LastIndexOf returns -1) or sits at position 0, the row goes
                                // through the update path.
                                if (cadenaExec.LastIndexOf("-EL") <= 0)
                                { 
                                    // Takes the text from "productoReferencia" up to "where", for
                                    // example "productoReferencia='B200'" after trimming. The
                                    // update statement is expected to keep that field last before
                                    // its where clause.
                                    codigoInternoProductoReferenciado=cadenaExec.Substring(cadenaExec.IndexOf("productoReferencia"), cadenaExec.IndexOf("where") - cadenaExec.IndexOf("productoReferencia")).Trim();
                                    // Example: "descripcion='JABON'" up to ",precioVenta" becomes
                                    // "descripcion=JABON", and the part after '=' gives "JABON" as
                                    // the label text.
                                    relato = cadenaExec.Substring(cadenaExec.IndexOf("descripcion='"), cadenaExec.IndexOf(",precioVenta") - cadenaExec.IndexOf("descripcion='")).Replace("'", "").Split('=').Last();
                                    delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, iter.ToString("0000") + " de " + totalCuenta.ToString("0000") + " [ACTUALIZANDO] - [" + relato + "]", null, lblMensaje, null, true, null);

                                    accionesR.objetoModificado = relato;
                                    accionesR.movimiento = "Modificar";
                                    // Same slice as above, with quotes stripped and the part after
                                    // '=' taken, so "productoReferencia='B200'" gives "B200" for
                                    // the local lookup.
                                    codigoInternoReferenciado = cadenaExec.Substring(cadenaExec.IndexOf("productoReferencia"), cadenaExec.IndexOf("where") - cadenaExec.IndexOf("productoReferencia")).Replace("'", "").Split('=').Last().Trim();
                                    falla = "Error al buscar el producto referenciado con código interno:" + codigoInternoReferenciado + " para el producto " + relato;
                                    Globales.oQuery.Limpiar();
                                    if (Globales.oQuery.EjecutarSelect(string.Format("select idProducto,codigoInterno from productos where codigoInterno='{0}'", codigoInternoReferenciado)) == 0 && Globales.oQuery.Registros > 0)
                                    {
                                        idProductoReferenciado = int.Parse(Globales.oQuery.Resultado.Rows[0]["idProducto"].ToString());
                                        // Rebuilds the fragment with the local id, for example
                                        // productoReferencia='57'. Replace swaps the exact
                                        // original fragment inside the statement.
                                        cadenaExec = cadenaExec.Replace(codigoInternoProductoReferenciado, string.Format("productoReferencia='{0}'", idProductoReferenciado));
                                    }
                                    else
                                    {
                                        accionesR.estatus = "Error";
                                        accionesR.mensaje = "No se encontró el producto referenciado con código: " + codigoInternoReferenciado;
                                        listaAcciones.Add(accionesR);
                                        continue;
                                    }
                                    falla = "Ocurrio un error al ejecutar la actualización del producto: " + relato;
                                }
                                else
                                {
                                    // Example: "where codigoInterno='A100'; " is trimmed, and the
                                    // prefix and closing "';" are removed, leaving "A100" as the
                                    // label text.
                                    relato = cadenaExec.Substring(cadenaExec.IndexOf("where codigoInterno=")).Trim().Replace("where codigoInterno='", "").Replace("';", "");
                                    delegados.modificarControles(Globales.OpcionesModificarControles.ASIGNAR_TEXTO, iter.ToString("0000") + " de " + totalCuenta.ToString("0000") + " [ELIMINANDO] - [" + relato + "]", null, lblMensaje, null, true, null);
                                    accionesR.objetoModificado = "Producto con código: "+relato;
                                    accionesR.movimiento = "Eliminar";
                                    falla = "Ocurrio un error al ejecutar la actualización del producto";
                                }
                                Globales.oQuery.Limpiar();
                                // Runs the update or deletion locally. A nonzero result throws,
                                // and the catch block records the latest falla message.
                                if (Globales.oQuery.EjecutarSelect(cadenaExec) != 0) throw new Exception(falla);
                                falla = "Ocurrio un error al ejecutar registrar el movimiento de la Sucursal de la actualizacion del producto " + relato;
                                idSucursalcomplemento = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ");";
                                Globales.oQueryInternetAccionesSucursales.Limpiar();
                                // Unlike the insert path, only the accionesSucursal row is sent
                                // remotely here. The update statement itself is not resent.
                                Globales.oQueryInternetAccionesSucursales.EjecutarSelect(idSucursalcomplemento);
                                accionesR.mensaje = "El cambio de realizó correctamente";
                                accionesR.estatus = "Exito";
                                listaAcciones.Add(accionesR);
                                cantidadActualizaciones++;
                            }
                            catch
                            {
                                accionesR.estatus = "Error";
                                accionesR.mensaje = falla;
                                listaAcciones.Add(accionesR);
                            }
                        }
                    }
                    // Both loops have finished. The progress image is hidden and the collected
                    // outcomes are passed to frmCambiosRealizados.inicializar.
                    delegados.modificarControles(Globales.OpcionesModificarControles.MOSTRAR_OCULTAR, "", null, imgCargar, null, false, null);
                    frmCambiosRealizados listado = new frmCambiosRealizados();
                    listado.inicializar(listaAcciones);
                }

            }
            else
            {
                // When no changes are found, this message is shown and the method returns early.
                // The completion callback in button1_Click still re-enables the controls.
                MessageBox.Show("No se encontraron cambios en el catalogo de Productos en las demás Sucursales.");
                Cursor.Current = Cursors.Default;
                return;
            }

            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Supplier replay, run inside the click handler. All inserts (tipoAccion=3) and updates
        /// (tipoAccion=4) are gathered into strings first, then executed in a single local call and
        /// a single remote call.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Acciones acciones = new Acciones();
            string cadenaExec = "";
            string insercionAccionSucursal = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
            string stringQueryUnicoSucursal = "";
            int idProveedorNuevo = 0;
            bool hayError = false;
            int iter = 0;
            string sucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            string cadenaActualizacion = "";
            // Catalog 1 is suppliers. As with products, a return of 0 means the pending actions
            // are in Globales.oQueryInternet.Resultado.
            if (acciones.ObtenerAcciones(1) == 0)
            {
                if (MessageBox.Show("Se encontraron cambios en el catalogo de Proveedores en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var aux1 = Globales.oQueryInternet.Resultado.Select("tipoAccion=3");
                    if (aux1.Count() > 0)
                    {
                        stringQueryUnicoSucursal = "insert into proveedores(idProveedor,descripcion,telefono,direccion,estatus,telefono2,nemonico,Observaciones,contacto,fax,idSucursal,estatusProveedor)values";
                        foreach (DataRow dato in aux1)
                        {
                            iter++;
                            try
                            {
                                idProveedorNuevo = int.Parse(acciones.ObtenerFolio("Foliador para Proveedores"));
                                cadenaExec = dato["accion"].ToString().Replace("´", "'").Replace("sucursalProveedorNuevo", sucursal);
                                // Builds one multi-row VALUES list. With three rows the tuples end
                                // ",", "," and ";", so only the last one closes the statement.
                                cadenaExec = cadenaExec.Replace("idProveedorNuevo", idProveedorNuevo.ToString()) + (iter == aux1.Count() ? ";" : ",");
                                // The log statement grows with the same separators, one tuple per
                                // supplier action, so both lists stay the same length.
                                insercionAccionSucursal = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (iter == aux1.Count() ? ";" : ",");
                                stringQueryUnicoSucursal += cadenaExec;
                            }
                            catch
                            {
                                // A folio or parse failure stops the loop. hayError then prevents
                                // the execution step below, so none of the supplier actions are
                                // applied.
                                MessageBox.Show("No se pudo obtener el folio del Proveedor", this.Text);
                                hayError = true;
                                break;
                            }
                        }
                    }
                    var aux2 = Globales.oQueryInternet.Resultado.Select("tipoAccion=4");
                    iter = 0;
                    if (aux2.Count() > 0)
                    {
                        if (aux1.Count() > 0)
                            insercionAccionSucursal = insercionAccionSucursal.Substring(0, insercionAccionSucursal.Length - 1) + ",";
                        foreach (DataRow dato in aux2)
                        {
                            iter++;
                            try
                            {
                                // Update statements are joined with spaces. Each stored statement
                                // is expected to carry its own terminator.
                                cadenaActualizacion = cadenaActualizacion + dato["accion"].ToString().Replace("´", "'") + " ";
                                insercionAccionSucursal = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (iter == aux2.Count() ? ";" : ",");
                            }
                            catch
                            {
                                MessageBox.Show("Ocurrio un error mientras se formaba la cadena de actualizacion", this.Text);
                                hayError = true;
                                break;
                            }
                        }
                    }
                    if (!hayError)
                    {
                        try
                        {
                            Globales.oQuery.Limpiar();
                            // Runs the batched inserts followed by the updates locally. If there
                            // were no inserts, the first part is an empty string and only the
                            // updates run.
                            if (Globales.oQuery.EjecutarSelect(stringQueryUnicoSucursal + " " + cadenaActualizacion) != 0) throw new Exception();
                            Globales.oQueryInternet.Limpiar();
                            // The remote call gets the supplier inserts plus the accionesSucursal
                            // rows. The update statements are not included.
                            Globales.oQueryInternet.EjecutarSelect(stringQueryUnicoSucursal + " " + insercionAccionSucursal);
                        }
                        catch
                        {
                            MessageBox.Show("Ocurrió un error mientras se ejecutaban las acciones de los Proveedores.", this.Text);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No se encotraron cambios en el catalogo de Proveedores en las demás Sucursales.");
                Cursor.Current = Cursors.Default;
                return;
            }
            // This closing message is shown after every run that found changes, including
            // declined, failed or skipped runs.
            MessageBox.Show("Intento de actualización terminado.", this.Text);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Neighborhood replay. Unlike suppliers and customers, each action is executed at once,
        /// first locally and then remotely together with its log row, and the first failure stops
        /// the run.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Acciones acciones = new Acciones();
            string cadenaExec = "";
            string insercionAccionSucursal = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
            string stringQueryUnicoSucursal = "";
            int idColoniaNuevo = 0;
            bool hayError = false;
            int iter = 0;
            string sucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            string idSucursalcomplemento1 = "";
            // Catalog 2 is neighborhoods. Inserts are tipoAccion=5 and updates are tipoAccion=6.
            if (acciones.ObtenerAcciones(2) == 0)
            {
                if (MessageBox.Show("Se encontraron cambios en el catalogo de Colonias en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    listaAcciones.Clear();
                    var aux1 = Globales.oQueryInternet.Resultado.Select("tipoAccion=5");
                    if (aux1.Count() > 0)
                    {
                        stringQueryUnicoSucursal = "insert into colonias(idColonia,descripcion,idMunicipio,estatus,flete,parametro,cp,fleteDomingo,idSucursal,estatusColonia,nemonico)values";
                        foreach (DataRow dato in aux1)
                        {
                            iter++;
                            try
                            {
                                idColoniaNuevo = int.Parse(acciones.ObtenerFolio("Foliador para Colonias"));
                                cadenaExec = dato["accion"].ToString().Replace("´", "'").Replace("sucursalColoniaNueva", sucursal);
                                // Each insert is completed with ";" and run on its own, so no
                                // comma separators are needed here.
                                cadenaExec = cadenaExec.Replace("idColoniaNueva", idColoniaNuevo.ToString()) + ";";
                                idSucursalcomplemento1 = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ");";
                                Globales.oQuery.Limpiar();
                                // The local insert must succeed. Otherwise the catch block shows
                                // its message and sets hayError, and the remaining insert rows are
                                // skipped.
                                if (Globales.oQuery.EjecutarSelect(stringQueryUnicoSucursal + cadenaExec) != 0) throw new Exception();
                                Globales.oQueryInternetAccionesSucursales.Limpiar();
                                // Resends the same insert remotely, followed by this action's
                                // accionesSucursal row.
                                Globales.oQueryInternetAccionesSucursales.EjecutarSelect(stringQueryUnicoSucursal + cadenaExec + idSucursalcomplemento1);
                            }
                            catch
                            {
                                MessageBox.Show("No se pudo obtener el folio de la Colonia", this.Text);
                                hayError = true;
                                break;
                            }
                        }
                    }
                    var aux2 = Globales.oQueryInternet.Resultado.Select("tipoAccion=6");
                    // iter restarts for the update loop, but this method does not use it to choose
                    // separators.
                    iter = 0;
                    if (aux2.Count() > 0)
                    {
                        foreach (DataRow dato in aux2)
                        {
                            iter++;
                            try
                            {
                                cadenaExec = dato["accion"].ToString().Replace("´", "'") + " ";
                                idSucursalcomplemento1 = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ");";
                                Globales.oQuery.Limpiar();
                                // Each update runs locally before its log row is sent. A failure
                                // stops the update loop, but any inserts already applied stay
                                // applied.
                                if (Globales.oQuery.EjecutarSelect(cadenaExec) != 0) throw new Exception();
                                Globales.oQueryInternetAccionesSucursales.Limpiar();
                                Globales.oQueryInternetAccionesSucursales.EjecutarSelect(cadenaExec + idSucursalcomplemento1);
                            }
                            catch
                            {
                                MessageBox.Show("Ocurrio un error mientras se formaba la cadena de actualizacion", this.Text);
                                hayError = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No se encotraron cambios en el catálogo de Colonias en las demás Sucursales.");
                Cursor.Current = Cursors.Default;
                return;
            }
            // hayError only chooses which of the two closing messages is shown.
            MessageBox.Show(hayError ? "Intento de actualización terminado." : "Intento de actualización terminado correctamente.", this.Text);
            Cursor.Current = Cursors.Default;


        }

        /// <summary>
        /// Customer replay, the same batching as for suppliers: inserts (tipoAccion=7) and updates
        /// (tipoAccion=8) are gathered into strings, then run locally once and remotely once.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Acciones acciones = new Acciones();
            string cadenaExec = "";
            string insercionAccionSucursal = "insert into accionesSucursal (idSucursal,idAccion,fecha,maquina)values";
            string stringQueryUnicoSucursal = "";
            int idClienteNuevo = 0;
            bool hayError = false;
            int iter = 0;
            string sucursal = System.Configuration.ConfigurationManager.AppSettings["sucursal"].ToString();
            string cadenaActualizacion = "";
            // Catalog 3 is customers. A return of 0 means pending actions were loaded.
            if (acciones.ObtenerAcciones(3) == 0)
            {
                if (MessageBox.Show("Se encontraron cambios en el catalogo de Clientes en otras sucursales.\n¿Desea ejecutarlos en esta Sucursal?", this.Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var aux1 = Globales.oQueryInternet.Resultado.Select("tipoAccion=7");
                    if (aux1.Count() > 0)
                    {
                        stringQueryUnicoSucursal = "insert into clientes(idCliente,descripcion,telefono,celular,direccion,fechaRegistro,tipoCliente,rfcCliente,estatus,referencias,recibe,fecha2,idMunicipio,idColonia,idCp,alerta,entrecalles,estatusCliente,idSucursal)values";
                        foreach (DataRow dato in aux1)
                        {
                            iter++;
                            try
                            {
                                idClienteNuevo = int.Parse(acciones.ObtenerFolio("Foliador para Clientes"));
                                cadenaExec = dato["accion"].ToString().Replace("´", "'").Replace("sucursalClienteNuevo", sucursal);
                                // Appends each tuple with "," except the last insert, which ends
                                // the VALUES list with ";".
                                cadenaExec = cadenaExec.Replace("idClienteNuevo", idClienteNuevo.ToString()) + (iter == aux1.Count() ? ";" : ",");
                                // Keeps the log tuples in step with the insert tuples, using the
                                // same separator rule.
                                insercionAccionSucursal = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (iter == aux1.Count() ? ";" : ",");
                                stringQueryUnicoSucursal += cadenaExec;
                            }
                            catch
                            {
                                MessageBox.Show("No se pudo obtener el folio del Cliente", this.Text);
                                hayError = true;
                                break;
                            }
                        }
                    }
                    var aux2 = Globales.oQueryInternet.Resultado.Select("tipoAccion=8");
                    iter = 0;
                    if (aux2.Count() > 0)
                    {
                        if (aux1.Count() > 0)
                            insercionAccionSucursal = insercionAccionSucursal.Substring(0, insercionAccionSucursal.Length - 1) + ",";
                        foreach (DataRow dato in aux2)
                        {
                            iter++;
                            try
                            {
                                cadenaActualizacion = cadenaActualizacion + dato["accion"].ToString().Replace("´", "'") + " ";
                                insercionAccionSucursal = insercionAccionSucursal + String.Format("('{0}','{1}',{2},'{3}'", sucursal, dato["idAccion"].ToString(), "now()", Environment.MachineName) + ")" + (iter == aux2.Count() ? ";" : ",");
                            }
                            catch
                            {
                                MessageBox.Show("Ocurrio un error mientras se formaba la cadena de actualizacion", this.Text);
                                hayError = true;
                                break;
                            }
                        }
                    }
                    if (!hayError)
                    {
                        try
                        {
                            Globales.oQuery.Limpiar();
                            // Executes the batched customer inserts and then the updates locally.
                            // A nonzero result skips the remote call.
                            if (Globales.oQuery.EjecutarSelect(stringQueryUnicoSucursal + " " + cadenaActualizacion) != 0) throw new Exception();
                            Globales.oQueryInternet.Limpiar();
                            // The remote call gets the customer inserts plus every log tuple. The
                            // update statements are not included.
                            Globales.oQueryInternet.EjecutarSelect(stringQueryUnicoSucursal + " " + insercionAccionSucursal);
                        }
                        catch
                        {
                            MessageBox.Show("Ocurrió un error mientras se ejecutaban las acciones de los Clientes.", this.Text);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("No se encotraron cambios en el catálogo de Clientes en las demás Sucursales.");
                Cursor.Current = Cursors.Default;
                return;
            }
            // This message is shown whenever changes were found, whether they were applied,
            // declined or failed.
            MessageBox.Show("Intento de actualización terminado.", this.Text);
            Cursor.Current = Cursors.Default;
        }
    }
}
