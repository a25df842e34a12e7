/*
 * Moves changes to Windows Forms controls onto the thread that owns them, so worker threads can
 * fill grids, lists and status bars. Each modificarControles overload takes an option value and a
 * target control and checks InvokeRequired. Off the UI thread, it passes its own arguments to
 * Control.Invoke through a callback delegate that the constructor binds to that same overload. The
 * re-entered call then sees InvokeRequired false and changes the control, while Invoke blocks the
 * worker until that change has run. Each overload swallows all exceptions, so a failed change is
 * dropped silently and the caller is not told.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace SelbeFen.Modulos
{
    /// <summary>
    /// The constructor must run before any overload is used, because it is what binds the callback
    /// fields that the cross-thread path hands to Control.Invoke. Without it, those fields would
    /// still be null when Invoke received them.
    /// </summary>
    public class Delegados
    {
        //**********************************************************************************
        //*                                  Delegados
        //**********************************************************************************
        public LlamadaImprimePedidos llamadaImprimePedidos;
        /// <summary>
        /// Public delegate slots of the parameterless types declared below. They start null, so a
        /// caller must assign a target before invoking one.
        /// </summary>
        public LlamadaProductos llamadaProductos;
        public LlamadaClientes llamadaClientes;
        public LlamadaLineas llamadaLineas;
        public LlamadaMarcas llamadaMarcas;
        public LlamadaProveedores llamadaProveedores;
        public LlamadaEmpleados llamadaEmpleados;
        public LlamadaUsuarios llamadaUsuarios;
        public LlamadaMunicipios llamadaMunicipios;
        public LlamadaColonias llamadaColonias;
        public LlamadaSucursales llamadaSucursales;
        public LlamadaEgresos llamadaEgresos;
        public LlamadaParametrosGenerales llamadaParametrosGenerales;
        public LlamadaActualizaProductos llamadaActualizaProductos;
        public LlamadaBuscaRecepcionPedidos llamadaBuscaRecepcionPedidos;
        public IAsyncResult asyncrona;

        //**********************************************************************************
        //*                                  Delegados call back
        //**********************************************************************************
        public CallBackLlamadaImprimePedidos callBackLlamadaImprimePedidos;
        /// <summary>
        /// Each callback field's delegate type matches exactly one modificarControles overload.
        /// That lets Control.Invoke hand the same arguments back to the overload that made the
        /// call.
        /// </summary>
        public CallBackLlamadaModificaDataGrid callBackLlamadaModificaDataGrid;
        public CallBackLlamadaBuscaRecepcionPedidos callBackLlamadaBuscaRecepcionPedidos;
        public CallBackLlamadaModificaBarraDeEstado callBackLlamadaModificaBarraDeEstado;

        //**********************************************************************************
        //*                               constructor de la clase
        //**********************************************************************************
        public Delegados()
        { 
            // C# picks the overload whose parameter list matches each delegate type.
            // ImprimePedidos binds to the seven-argument overload (text, table, control, grid,
            // flag, form), ModificaDataGrid to the object-array overload, BuscaRecepcionPedidos to
            // the ListView overload and ModificaBarraDeEstado to the StatusStrip overload.
            callBackLlamadaImprimePedidos = new CallBackLlamadaImprimePedidos(modificarControles);
            callBackLlamadaModificaDataGrid = new CallBackLlamadaModificaDataGrid(modificarControles);
            callBackLlamadaBuscaRecepcionPedidos = new CallBackLlamadaBuscaRecepcionPedidos(modificarControles);
            callBackLlamadaModificaBarraDeEstado = new CallBackLlamadaModificaBarraDeEstado(modificarControles);
        }

        //*********************************************************************************
        //*                           Métodos de la clase
        //*********************************************************************************

        //*********************************************************************************
        //*                           llamada para cambiar el color de una fila del ListView
        //*********************************************************************************
        public void modificarControles(Globales.OpcionesModificarControles opcion, ListView lista, Color color, int fila, int columna)
        {
            // Only CAMBIAR_COLOR_FILA_LIST_VIEW is handled; any other option falls through the
            // switch and does nothing. columna travels through Invoke but plays no part in the
            // change.
            try
            {
                switch (opcion)
                {
                   case Globales.OpcionesModificarControles.CAMBIAR_COLOR_FILA_LIST_VIEW:

                       // On a worker thread, the arguments go back through
                       // callBackLlamadaBuscaRecepcionPedidos, which is bound to this overload, so
                       // the second pass takes the else branch. fila is a zero-based item index: 2
                       // colors the third row, and an index past the last item throws and is
                       // swallowed.
                       if (lista.InvokeRequired)
                            lista.Invoke(callBackLlamadaBuscaRecepcionPedidos, opcion, lista, color, fila, columna);
                       else
                            lista.Items[fila].BackColor = color;
                       break;
                }
            }
            catch
            { }
        }

        //*********************************************************************************
        //*                           llamada para cambiar el color de la barra de estado
        //*********************************************************************************
        public void modificarControles(Globales.OpcionesModificarControles opcion, StatusStrip barraDeEstado, Color color, int elemento)
        {
            // Only CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO is handled; other options leave the strip
            // untouched.
            try
            {
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO:

                        // elemento indexes the strip's Items collection, so 0 colors the first
                        // label or button in it. An index out of range throws and is swallowed,
                        // leaving the colors as they were.
                        if (barraDeEstado.InvokeRequired)
                            barraDeEstado.Invoke(callBackLlamadaModificaBarraDeEstado, opcion, barraDeEstado, color, elemento);
                        else
                            barraDeEstado.Items[elemento].BackColor = color;
                        break;
                }
            }
            catch
            { }
        }


        //*********************************************************************************
        //*                         llamada para agregar filas al datagrid
        //*********************************************************************************
        public void modificarControles(Globales.OpcionesModificarControles opcion, object[] argumentos, DataGridView dataGrid, int renglon, int columna)
        {
            // argumentos carries the payload, and its meaning depends on the option: a whole row
            // of cell values, or a single value in argumentos[0]. renglon and columna are used
            // only by the cases that address an existing row or cell.
            try
            {
                switch (opcion)
                {
                    case Globales.OpcionesModificarControles.AGREGAR_FILA_GRID:

                        // Rows.Add with an object array fills cells in column order. For example,
                        // {"12", "Caja"} puts 12 in column 0 and Caja in column 1, so the array
                        // must follow the grid's column order.
                        if (dataGrid.InvokeRequired)
                            dataGrid.Invoke(callBackLlamadaModificaDataGrid, opcion, argumentos, dataGrid, renglon, columna);
                        else
                            dataGrid.Rows.Add(argumentos);
                        break;
                    // In this overload ASIGNAR_TEXTO stores argumentos[0] in the row's Tag, which
                    // the grid does not display. The seven-argument overload uses the same option
                    // to set a control's Text instead.
                    case Globales.OpcionesModificarControles.ASIGNAR_TEXTO:

                        if (dataGrid.InvokeRequired)
                            dataGrid.Invoke(callBackLlamadaModificaDataGrid, opcion, argumentos, dataGrid, renglon, columna);
                        else
                            dataGrid.Rows[renglon].Tag = argumentos[0];
                        break;
                    case Globales.OpcionesModificarControles.ASIGNAR_VALOR_CELDA_GRID:

                        // The cell receives the lowercase string form of argumentos[0], so
                        // "PENDIENTE" is stored as "pendiente". A null first element, or a renglon
                        // or columna outside the grid, throws and is swallowed.
                        if (dataGrid.InvokeRequired)
                            dataGrid.Invoke(callBackLlamadaModificaDataGrid, opcion, argumentos, dataGrid, renglon, columna);
                        else
                            dataGrid.Rows[renglon].Cells[columna].Value = argumentos[0].ToString().ToLower();
                        break;
                }
            }
            catch
            { }
        }

        //*********************************************************************************
        //*              Funcion utilizada para mostar datos en los datagrid
        //*********************************************************************************
        public void modificarControles(Globales.OpcionesModificarControles opcion, string texto, DataTable tabla, Control control, DataGridView dataGrid, bool muestraOcultaActivaDesactiva, Form formulario)
        {
            // Set by the list cases to say whether control is a ComboBox; when it is false, those
            // cases treat control as a ListBox.
            bool verificador = false;
            // An exception from any branch ends here and is discarded, whether it arises on the
            // worker side or in the re-entered call on the UI thread.
            try
            {
                switch (opcion)
                {
                    // Each case checks InvokeRequired on the object it changes, so only that
                    // argument has to be non-null. The grid cases use dataGrid, the text, enable
                    // and visibility cases use control, and the close case uses formulario.
                    case Globales.OpcionesModificarControles.MOSTRAR_DATOS_GRID:
                        //-----------------------------------------------------------------------
                        //          se manda a llamar a mostar los datos a travez del grid
                        //-----------------------------------------------------------------------
                        if (dataGrid.InvokeRequired)
                            dataGrid.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            dataGrid.DataSource = tabla;

                        break;
                    // texto replaces the control's whole Text, so an empty string clears a label
                    // or text box.
                    case Globales.OpcionesModificarControles.ASIGNAR_TEXTO:
                        //-----------------------------------------------------------------------
                        //          se manda a llamar a asignar el texto de un control
                        //-----------------------------------------------------------------------
                        if (control.InvokeRequired)
                            control.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            control.Text = texto;


                        break;
                    // muestraOcultaActivaDesactiva is the target state: true enables the control
                    // and false disables it.
                    case Globales.OpcionesModificarControles.ACTIVAR_DESACTIVAR:
                        //-----------------------------------------------------------------------
                        //          se manda a llamar a activar o desactivar
                        //-----------------------------------------------------------------------
                        if (control.InvokeRequired)
                            control.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            control.Enabled = muestraOcultaActivaDesactiva;

                        break;
                    // The same flag drives this case as ACTIVAR_DESACTIVAR, here meaning true
                    // shows the control and false hides it.
                    case Globales.OpcionesModificarControles.MOSTRAR_OCULTAR:
                        //-----------------------------------------------------------------------
                        //          se manda a llamar a ocultar o mostrar control
                        //-----------------------------------------------------------------------
                        if (control.InvokeRequired)
                            control.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            control.Visible = muestraOcultaActivaDesactiva;
                        
                        break;
                    // texto names the column by its Name, not its header text, and a name the grid
                    // lacks throws and is swallowed.
                    case Globales.OpcionesModificarControles.ELIMINAR_COLUMNA:
                        //-----------------------------------------------------------------------
                        //                  se manda a llamar a eliminar una columna
                        //-----------------------------------------------------------------------
                        if (dataGrid.InvokeRequired)
                            dataGrid.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            dataGrid.Columns.Remove(texto);
                        break;
                  
                    // The form itself is checked and invoked, so this case needs formulario and
                    // nothing else from the argument list.
                    case Globales.OpcionesModificarControles.CERRAR_FORMULARIO:
                        //-----------------------------------------------------------------------
                        //                  se manda a llamar a cerrar el formulario
                        //-----------------------------------------------------------------------
                        if (formulario.InvokeRequired)
                            formulario.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            formulario.Close();
                        
                        break;
                    case Globales.OpcionesModificarControles.LIMPIAR_CONTROL:
                        //-----------------------------------------------------------------------
                        //             se manda a llamar a limpiar un control del tipo
                        //                       combobox o listbox
                        //-----------------------------------------------------------------------
                        ComboBox cbx;
                        // Both casts run before any branch. Because as yields null instead of
                        // throwing, a control that is neither a ComboBox nor a ListBox leaves
                        // lstBox null, and the ListBox branch then throws and is swallowed with
                        // nothing cleared.
                        ListBox lstBox;
                        lstBox = control as ListBox;
                        // The assignment inside the comparison keeps cbx for the branch below, and
                        // verificador is true only when control is a ComboBox.
                        verificador = (cbx = control as ComboBox) != null;
                        //***************************************************************************
                        //************************ combobox *****************************************
                        //***************************************************************************
                        if (verificador)
                        {
                            if (cbx.InvokeRequired)
                                cbx.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                            else
                                cbx.Items.Clear();
                        }
                        //***************************************************************************
                        //************************ lstbOx *****************************************
                        //***************************************************************************
                        else
                        {
                            if (lstBox.InvokeRequired)
                                lstBox.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                            else
                                lstBox.Items.Clear();
                        }
                        break;

                    // texto becomes a new entry, which goes at the end unless the list is sorted.
                    // The ComboBox and ListBox split works the same as in LIMPIAR_CONTROL, so any
                    // other control type is swallowed without change.
                    case Globales.OpcionesModificarControles.AGREGAR_ELEMENTO:
                        //-----------------------------------------------------------------------
                        //        se manda a llamar a agregar un item a un combobox
                        //-----------------------------------------------------------------------
                        lstBox = control as ListBox;
                        verificador = (cbx = control as ComboBox) != null;
                        //***********************************************************************
                        //****************************** combobox *******************************
                        //***********************************************************************
                        if (verificador)
                        {
                            if (cbx.InvokeRequired)
                                cbx.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                            else
                                cbx.Items.Add(texto);
                        }
                        //***************************************************************************
                        //************************ lstbOx *****************************************
                        //***************************************************************************
                        else
                        {
                            if (lstBox.InvokeRequired)
                                lstBox.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                            else
                                lstBox.Items.Add(texto);
                        }
                        break;
                    // texto holds the index as digits and is trimmed before parsing, so " 2 "
                    // selects the third entry. Non-numeric text, or an index past the entries,
                    // throws and is swallowed, and -1 clears the selection.
                    case Globales.OpcionesModificarControles.SELECCIONAR_ELEMENTO:
                        //-----------------------------------------------------------------------
                        //            se manda a llamar a seleccionar un item
                        //          a travez del indice especificado en el texto
                        //-----------------------------------------------------------------------
                        lstBox = control as ListBox;
                        verificador = (cbx = control as ComboBox) != null;
                        //***********************************************************************
                        //****************************** combobox *******************************
                        //***********************************************************************
                        if (verificador)
                        {
                            if(cbx.InvokeRequired)
                                cbx.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                            else
                                cbx.SelectedIndex = Int32.Parse(texto.Trim());
                        }
                        else
                        {
                            //***********************************************************************
                            //******************************** listbox ******************************
                            //***********************************************************************
                            if (lstBox.InvokeRequired)
                                lstBox.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                            else
                                lstBox.SelectedIndex = Int32.Parse(texto.Trim());
                        }
                        break;
                    // control is cast with as, so a control that is not a ListView leaves listView
                    // null. The InvokeRequired check then throws, the exception is swallowed, and
                    // nothing is cleared.
                    case Globales.OpcionesModificarControles.LIMPIAR_LIST_VIEW:
                        //-----------------------------------------------------------------------
                        //                  se manda a llamar a limpiar un ListView
                        //-----------------------------------------------------------------------
                        ListView listView = control as ListView;
                        if (listView.InvokeRequired)
                            listView.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            listView.Items.Clear();
                        break;
                    // Items.Add with a string creates a new row whose first column shows texto.
                    // The new row becomes the last item, which AGREGAR_SUBITEM_LIST_VIEW relies
                    // on.
                    case Globales.OpcionesModificarControles.AGREGAR_ITEM_LIST_VIEW:
                        //-----------------------------------------------------------------------
                        //                  se manda agregar un item a un ListView
                        //-----------------------------------------------------------------------
                        listView = control as ListView;
                        if (listView.InvokeRequired)
                            listView.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            listView.Items.Add(texto);
                        break;
                    // Subitems always go on the last item, so callers must add the item first and
                    // then its subitems in column order. For example, item "A" followed by
                    // subitems "B" and "C" gives one row reading A, B, C across its columns.
                    case Globales.OpcionesModificarControles.AGREGAR_SUBITEM_LIST_VIEW:
                        //-----------------------------------------------------------------------
                        //                  se manda a agregar un subitem a un ListView
                        //-----------------------------------------------------------------------
                        listView = control as ListView;
                        // On an empty ListView, Count - 1 is -1, so the indexer throws and the
                        // exception is swallowed.
                        if (listView.InvokeRequired)
                            listView.Invoke(callBackLlamadaImprimePedidos, opcion, texto, tabla, control, dataGrid, muestraOcultaActivaDesactiva, formulario);
                        else
                            listView.Items[listView.Items.Count - 1].SubItems.Add(texto);
                        break;
                }
            }
            catch
            { }
        }


        //**********************************************************************************
        //*                                  funciones de llamada
        //*                  para delegados, es necesario, invoke también
        //**********************************************************************************
        public delegate void LlamadaImprimePedidos(int opcion);
        /// <summary>
        /// These parameter lists must stay identical to the matching modificarControles overloads.
        /// Control.Invoke passes its arguments positionally, so changing one list without the other
        /// breaks the binding in the constructor or the re-entered call.
        /// </summary>
        public delegate void CallBackLlamadaImprimePedidos(Globales.OpcionesModificarControles opcion, string texto, DataTable tabla, Control boton, DataGridView dataGrid, bool muestraOcultaActivaDesactiva, Form formulario);
        public delegate void CallBackLlamadaModificaDataGrid(Globales.OpcionesModificarControles opcion, object[] argumentos, DataGridView dataGrid, int renglon, int columna);
        public delegate void CallBackLlamadaBuscaRecepcionPedidos(Globales.OpcionesModificarControles opcion, ListView lista, Color color, int fila, int columna);
        public delegate void CallBackLlamadaModificaBarraDeEstado(Globales.OpcionesModificarControles opcion, StatusStrip barraDeEstado, Color color, int elemento);
        /// <summary>
        /// Parameterless delegate types for the public fields above; any method taking no arguments
        /// and returning nothing can be assigned to them.
        /// </summary>
        public delegate void LlamadaProductos();
        public delegate void LlamadaClientes();
        public delegate void LlamadaLineas();
        public delegate void LlamadaMarcas();
        public delegate void LlamadaProveedores();
        public delegate void LlamadaEmpleados();
        public delegate void LlamadaUsuarios();
        public delegate void LlamadaMunicipios();
        public delegate void LlamadaColonias();
        public delegate void LlamadaSucursales();
        public delegate void LlamadaEgresos();
        public delegate void LlamadaParametrosGenerales();
        public delegate void LlamadaActualizaProductos();
        public delegate void LlamadaBuscaRecepcionPedidos();
    }
}
