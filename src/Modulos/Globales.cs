/*
 * Shared state and helpers that every form in the program reaches through static members. The
 * session values, action codes, cached dictionaries and Query connections all live once per
 * process, so a value one form sets is the one every other form reads. Methods that touch the
 * database follow one sequence on the shared oQuery: Limpiar, then EjecutarSelect, then a read of
 * Registros or Resultado. Calls that overlap on oQuery would mix up each other's results. The
 * cargar methods fill the dictionaries that mensaje, registrarInformacionPedido and cambiarColor
 * read later. The Excel exports pair a save-dialog wrapper with a writer that builds a worksheet
 * from a DataTable, and Convertir spells amounts in Spanish words through a chain of helper
 * functions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using MySql.Data.MySqlClient;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Configuration;

namespace SelbeFen.Modulos
{
    /// <summary>
    /// Every member is static and the class is never instantiated here, so its fields act as
    /// process-wide globals. A field written by one form stays set until something overwrites it.
    /// </summary>
    public class Globales
    {
        public static int idUsuario = 0;
        public static string usuarioPermisos;
        

        //Codigos de Areas
        public const int Ninguno = -1;
        /// <summary>
        /// Exito is 0 and Error is 1. The database helpers below likewise treat a return of 0 from
        /// EjecutarSelect as success and any other value as failure.
        /// </summary>
        public const int Exito = 0;
        public const int Error = 1;

        //Tipos de nota a impresion
        public static int TipoNota;
        //PARAMETRO PARA IDENTIFICAR SI LA NOTA ES UNA RECEPCION DESDE EL MODULO DE ENVIOS
        public static int esRecepcion;

        //Tipo de Orden
        public static int TipoOrden;
        //Valores de Accion
        public const int Nuevo = 2;
        /// <summary>
        /// Nuevo, Editar, Consultar and Borrar are the consecutive codes 2 to 5. None of them
        /// equals Ninguno, Exito or Error.
        /// </summary>
        public const int Editar = 3;
        public const int Consultar = 4;
        public const int Borrar = 5;
        public static int Modificar;
        public static int PDF;
        //Parametro para indicar que el pedido a consultar es de tipo envio
        public static int esEnvio;
        public static int recibirPedidos;
        public static int esImpreso;

        //Parametros de Recepcion y envio de Pedidos
        //Origen
        public static int idSucursalOrigen, idUsuarioOrigen;
        //Destino
        public static int idSucursalDestino, idUsuarioDestino;

        //Opciones de los Formularios
        public static int Accion;

        public const int TimeOut = 1000;

        /// <summary>
        /// Keys are the integer value of a ColorElemento written as a string, and values are
        /// "r,g,b" text. cambiarColor splits that text into three numbers.
        /// </summary>
        public static Dictionary<string, string> colorElementos = new Dictionary<string, string>();
        /// <summary>
        /// The key is a printer type and the value is a printer name. cargarImpresoras fills it for
        /// this machine, establecerImpresora updates one entry, and registrarInformacionPedido
        /// needs the key "impresoraRemision".
        /// </summary>
        public static Dictionary<string, string> listaImpresoras = new Dictionary<string, string>();
        /// <summary>
        /// cargarMensajes fills this without clearing it first, so it should run once. Calling it
        /// again with the same codes throws ArgumentException from Dictionary.Add.
        /// </summary>
        public static Dictionary<string, string> mensajesGlobales = new Dictionary<string, string>();
        /// <summary>
        /// cargarMensajesConfiguracion rebuilds this with exactly seven keys: tituloEmpresa,
        /// subTituloEmpresa, direccion, municipio, rfc, propietario and telefono.
        /// </summary>
        public static Dictionary<string, string> listaMensajesConfiguracion = new Dictionary<string, string>();
        public static List<string> permisosUsuario = new List<string>();

        //Conexiones a la base de datos

        public static Query oQuery = new Query();
        /// <summary>
        /// Each Query keeps its own Resultado, so work on one instance does not clear the results
        /// held by another. The methods in this class use only oQuery.
        /// </summary>
        public static Query oQueryParametros = new Query();
        public static Query oQueryReportes = new Query();
        public static Query oQueryFacturas = new Query();
        public static Query oQueryEnvios = new Query();
        public static Query oQueryDirecciones = new Query();
        public static QueryInternet oQueryInternetBuscaEnvios = new QueryInternet();
        public static QueryInternet oQueryInternetInformacionEnvios = new QueryInternet();
        public static QueryInternet oQueryInternet = new QueryInternet();
        public static QueryInternet oQueryInternetAccionesSucursales = new QueryInternet();

        //Datos de la Matriz
        //Datos de la Empresa
        public static string tituloEmpresaMatriz = ConfigurationManager.AppSettings["tituloEmpresaMatriz"].ToString();
        /// <summary>
        /// These initializers run the first time any member of Globales is touched. A missing
        /// appSettings key returns null, and ToString on it throws, which surfaces as a
        /// TypeInitializationException on that first access.
        /// </summary>
        public static string subTituloEmpresaMatriz = ConfigurationManager.AppSettings["subTituloEmpresaMatriz"].ToString();
        public static string direccionMatriz = ConfigurationManager.AppSettings["direccionMatriz"].ToString();
        public static string municipioMatriz = ConfigurationManager.AppSettings["municipioMatriz"].ToString();
        public static string rfcMatriz = ConfigurationManager.AppSettings["rfcMatriz"].ToString();
        public static string servidorImagenes = ConfigurationManager.AppSettings["servidorImagenes"].ToString();
        public static int fechaBloqueo = 20220601;
        public static double porcentajeDiasSeguridad = 1.30;

        

        //Variables de la Sesion
        public static bool Logueado;
        public static int Usuario;
        public static int RolUsuario;
        public static string nombreUsuario;
        public static int Sucursal;        
        public static string numeroTelefonico;
        public static int cuantosInternet;

        /// <summary>
        /// Holds the text box that the TextBox overload of establecerMensaje colored, so
        /// ocultarMensaje can turn it white again. Only the most recent box is remembered.
        /// </summary>
        private static TextBox controlFoco;
        /// <summary>
        /// Convertir replaces this with a new Regex on every call.
        /// </summary>
        private static Regex regexNumero;

        /// <summary>
        /// Setting Handled to true cancels the keystroke. Digits, control keys such as Backspace,
        /// and separator characters such as the space are let through, and everything else is
        /// dropped.
        /// </summary>
        public static void Numeros(KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
                e.Handled = false;
            else if (Char.IsControl(e.KeyChar))
                e.Handled = false;
            else if (Char.IsSeparator(e.KeyChar))
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Works like Numeros but also allows a decimal point. A second point is blocked because
        /// the check looks at the whole current text: with "12.5" a typed "." is rejected, and with
        /// "125" it is accepted.
        /// </summary>
        public static void soloNumeros(KeyPressEventArgs e, TextBox text)
        {
            if ((text.Text.Contains(".") && e.KeyChar == '.'))
                e.Handled = true;
            else
            {
                if (Char.IsDigit(e.KeyChar))
                    e.Handled = false;
                else if (Char.IsControl(e.KeyChar))
                    e.Handled = false;
                else if (Char.IsSeparator(e.KeyChar))
                    e.Handled = false;
                else if (e.KeyChar == '.')
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }

        public static void resetValor(TextBox text)
        {
            // Blank or unparsable text, such as a lone ".", becomes "0.00". "N2" adds group
            // separators for the current culture; 1234.5 becomes "1,234.50" where comma grouping
            // is used.
            double numero = 0.0;
            // A value that parses as zero, such as "0" or "000", is written back as the fixed
            // "0.00" and not passed through N2. TryParse uses the current culture's decimal and
            // group separators.
            if (text.Text.Trim().Length == 0 || (Double.TryParse(text.Text.Trim(), out numero) && numero == 0.0))
                text.Text = "0.00";
            else if (Double.TryParse(text.Text.Trim(), out numero))
                text.Text = numero.ToString("N2");
            else
                text.Text = "0.00";
        }

        /// <summary>
        /// If the user cancels the dialog nothing is written. Otherwise ExportarAExcel writes to
        /// the chosen path.
        /// </summary>
        public static void exportarExcel(System.Data.DataTable dt, string nombreArchivo, string periodo)
        {
            SaveFileDialog svExcel = new SaveFileDialog();
            svExcel.Filter = "Arhivos de Excel (*.xlsx)|*.xlsx";
            svExcel.RestoreDirectory = true;
            svExcel.FileName = nombreArchivo + ".xlsx";
            svExcel.Title = "Guardar Listado de Productos";
            if (svExcel.ShowDialog() == DialogResult.OK)
                ExportarAExcel(dt, svExcel.FileName, periodo);
        }
        /// <summary>
        /// Same dialog flow as exportarExcel, but it also passes the productos text that the kardex
        /// layout uses for its title width and product row.
        /// </summary>
        public static void exportarExcelKardex(System.Data.DataTable dt, string nombreArchivo, string periodo,string productos)
        {
            SaveFileDialog svExcel = new SaveFileDialog();
            svExcel.Filter = "Arhivos de Excel (*.xlsx)|*.xlsx";
            svExcel.RestoreDirectory = true;
            svExcel.FileName = nombreArchivo + ".xlsx";
            svExcel.Title = "Guardar Listado de Productos";
            if (svExcel.ShowDialog() == DialogResult.OK)
                ExportarAExcelKardex(dt, svExcel.FileName, periodo, productos);
        }

        /// <summary>
        /// Layout: rows 1 to 3 hold the merged title, row 4 the product label, and the DataTable
        /// goes in from A5. Row 5 is the header and data fills rows 6 to rows+5. After a delete a
        /// new FileInfo is created, so the object written to does not carry the cached state of the
        /// removed file.
        /// </summary>
        public static void ExportarAExcelKardex(System.Data.DataTable dt, string nombre, string periodo, string productos)
        {
            int cols = dt.Columns.Count;
            int rows = dt.Rows.Count;
            FileInfo nuevoArchivo = new FileInfo(nombre);
            //Si el archivo existe lo elimina
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }
            //Crea una pagina en EXCEL
            ExcelPackage package = new ExcelPackage();
            //Agrega una hoja al EXCEL
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Productos");
            // The title spans 13 columns when no product is named and 11 when one is.
            worksheet.Cells[1, 1, 3, productos.Trim().Length == 0 ? 13 : 11].Merge = true;
            worksheet.Cells[1, 1].Value = "Comercio Modelo \nReporte de Movimientos\n" + periodo;
            worksheet.Cells[1, 1].Style.WrapText = true;
            worksheet.Cells[1, 1].Style.Font.Bold = true;
            worksheet.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            worksheet.Cells[1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            // The label is the singular "Producto:" when a single product is named. With a blank
            // productos, the merged cells B4 to F4 say that every product with at least one
            // movement is included.
            worksheet.Cells[4, 1].Value = productos.Trim().Length > 0 ? "Producto:" :"Productos:";
            worksheet.Cells[4, 2, 4, 6].Merge = true;
            worksheet.Cells[4, 2].Value = productos.Trim().Length > 0 ? productos : "Todos con al menos un movimiento";
            worksheet.Cells[4, 2].Style.Font.Bold = true;
            // Bolds A5 to L5, the header row, across a fixed twelve columns whatever the
            // DataTable's column count.
            worksheet.Cells[5, 1, 5, 12].Style.Font.Bold = true;
            //Carga los datos de la tabla
            worksheet.Cells["A5"].LoadFromDataTable(dt, true);
            //Centrar el Encabezado
            using (ExcelRange r = worksheet.Cells[1, 1, 1, cols])
            {
                // This range covers row 1, which is already merged into the title, so it repeats
                // the bold and centering on those cells.
                r.Style.Font.Bold = true;
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            //Asignarle bordes a los datos del reporte
            //Ajusta las columnas
            using (ExcelRange r = worksheet.Cells[5, 1, rows + 5, cols])
            {
                // Borders and autofit cover the header plus every data row: with 10 rows the range
                // is rows 5 to 15.
                r.AutoFitColumns();
                r.Style.Border.Top.Style =ExcelBorderStyle.Thin;
                r.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                r.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                r.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            }
            package.SaveAs(nuevoArchivo);
        }

        /// <summary>
        /// Dialog wrapper that hands the chosen path to exportarExcelClasificacionReporte.
        /// </summary>
        public static void exportarExcelClasificacion(System.Data.DataTable dt, string nombreArchivo, string periodo)
        {
            SaveFileDialog svExcel = new SaveFileDialog();
            svExcel.Filter = "Arhivos de Excel (*.xlsx)|*.xlsx";
            svExcel.RestoreDirectory = true;
            svExcel.FileName = nombreArchivo + ".xlsx";
            svExcel.Title = "Guardar Listado de Productos";
            if (svExcel.ShowDialog() == DialogResult.OK)
                exportarExcelClasificacionReporte(dt, svExcel.FileName, periodo);
        }

        /// <summary>
        /// Rows 1 and 2 hold a title merged across 7 columns, and the table is loaded at A3. Row 3
        /// is the header and data fills rows 4 to rows+3. The number formats are tied to fixed
        /// column positions, so the DataTable must keep its amount in column 3, a plain quantity in
        /// column 4 and ratios in columns 5 and 6.
        /// </summary>
        public static void exportarExcelClasificacionReporte(System.Data.DataTable dt, string nombre, string periodo)
        {
            int cols = dt.Columns.Count;
            int rows = dt.Rows.Count;
            FileInfo nuevoArchivo = new FileInfo(nombre);
            //Si el archivo existe lo elimina
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }
            //Crea una pagina en EXCEL
            ExcelPackage package = new ExcelPackage();
            //Agrega una hoja al EXCEL
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Productos");
            worksheet.Cells[1, 1, 2, 7].Merge = true;
            worksheet.Cells[1, 1].Value = "Comercio Modelo \nReporte de Ventas";
            worksheet.Cells[1, 1].Style.WrapText = true;
            worksheet.Cells[1, 1].Style.Font.Bold = true;
            worksheet.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            worksheet.Cells[1, 1].Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            //Carga los datos de la tabla
            worksheet.Cells["A3"].LoadFromDataTable(dt, true);
            //Centrar el Encabezado
            using (ExcelRange r = worksheet.Cells[3, 1, 3, cols])
            {
                r.Style.Font.Bold = true;
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            //Ajustar datos
            using (ExcelRange r = worksheet.Cells[3, 7, rows + 3, 7])
            {
                // Centers column 7, header included. The next block does the same for column 2.
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            using (ExcelRange r = worksheet.Cells[3, 2, rows + 3, 2])
            {
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            using (ExcelRange r = worksheet.Cells[4, 3, rows + 3, 3])
            {
                // Formats start at row 4 so the header text in row 3 is left alone.
                r.Style.Numberformat.Format = "$#,##0.00";
            }
            using (ExcelRange r = worksheet.Cells[4, 4, rows + 3, 4])
            {
                r.Style.Numberformat.Format = "#,##0.00";
            }
            using (ExcelRange r = worksheet.Cells[4, 5, rows + 3, 6])
            {
                // The percent format multiplies what is shown by 100: a stored 0.25 appears as
                // 25.00%.
                r.Style.Numberformat.Format = "0.00%";
            }
            // The total sits one blank row below the data. With 10 rows, data fills C4 to C13 and
            // C15 gets SUM(C4:C13).
            worksheet.Cells["C" + (rows + 5).ToString()].Formula = "SUM(C4:C" + (rows + 3).ToString() + ")";
            worksheet.Cells["C" + (rows + 5).ToString()].Style.Numberformat.Format="$#,##0.00";
            worksheet.Cells["C" + (rows + 5).ToString()].Style.Font.Bold = true;
            //Ajusta las columnas
            using (ExcelRange r = worksheet.Cells[1, 1, rows + 3, cols])
            {
                // Autofit runs after the formats are set, so widths are measured on the formatted
                // text.
                r.AutoFitColumns();
            }
            package.SaveAs(nuevoArchivo);
        }

        /// <summary>
        /// Plainest layout: header in row 1, data in rows 2 to rows+1, bold centered header, and no
        /// title or borders.
        /// </summary>
        public static void ExportarAExcel(System.Data.DataTable dt, string nombre, string periodo)
        {
            int cols = dt.Columns.Count;
            int rows = dt.Rows.Count;
            FileInfo nuevoArchivo = new FileInfo(nombre);
            //Si el archivo existe lo elimina
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }
            //Crea una pagina en EXCEL
            ExcelPackage package = new ExcelPackage();
            //Agrega una hoja al EXCEL
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Productos");
            //Carga los datos de la tabla
            worksheet.Cells["A1"].LoadFromDataTable(dt, true);
            //Centrar el Encabezado
            using (ExcelRange r = worksheet.Cells[1, 1, 1, cols])
            {
                r.Style.Font.Bold = true;
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            //Ajusta las columnas
            using (ExcelRange r = worksheet.Cells[1, 1, rows + 1, cols])
            {
                r.AutoFitColumns();
            }
            package.SaveAs(nuevoArchivo);
        }
        /// <summary>
        /// Printable count sheet. Row 1 holds a title merged over 8 columns, row 3 has a "Fecha"
        /// label with a blank line next to it for handwriting, and row 4 shows periodo. The table
        /// starts at A5, with data in rows 6 to rows+5.
        /// </summary>
        public static void ExportarAExcelFormatoConteo(System.Data.DataTable dt, string nombre, string periodo)
        {
            int cols = dt.Columns.Count;
            int rows = dt.Rows.Count;
            FileInfo nuevoArchivo = new FileInfo(nombre);
            //Si el archivo existe lo elimina
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }
            //Crea una pagina en EXCEL
            ExcelPackage package = new ExcelPackage();
            //Agrega una hoja al EXCEL
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Productos");


            worksheet.Cells[1, 1, 1, 8].Merge = true;
            worksheet.Cells[1, 1].Value = "Comercio Modelo";
            worksheet.Cells[1, 1].Style.Font.Bold = true;
            worksheet.Cells[1, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            worksheet.Cells[3, 7].Value = "Fecha";
            worksheet.Cells[3, 7].Style.HorizontalAlignment = ExcelHorizontalAlignment.Right;
            worksheet.Cells[3, 8].Value = "___________";
            worksheet.Cells[3, 8].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;
            worksheet.Cells[4, 1, 4, 8].Merge = true;
            worksheet.Cells[4, 1].Value = periodo;
            worksheet.Cells[4, 1].Style.Font.Bold = true;
            worksheet.Cells[4, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Left;

            //Carga los datos de la tabla
            worksheet.Cells["A5"].LoadFromDataTable(dt, true);
            //Centrar el Encabezado
            using (ExcelRange r = worksheet.Cells[5, 1, 5, cols])
            {
                r.Style.Font.Bold = true;
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            //Asignarle bordes a los datos del reporte
            //Ajusta las columnas
            using (ExcelRange r = worksheet.Cells[5, 1, rows + 5, cols])
            {
                // Borders and autofit span the header and all data rows: 20 rows gives rows 5 to
                // 25.
                r.AutoFitColumns();
                r.Style.Border.Top.Style = ExcelBorderStyle.Thin;
                r.Style.Border.Left.Style = ExcelBorderStyle.Thin;
                r.Style.Border.Right.Style = ExcelBorderStyle.Thin;
                r.Style.Border.Bottom.Style = ExcelBorderStyle.Thin;
            }

            

            package.SaveAs(nuevoArchivo);
        }

        


        /// <summary>
        /// The suggested file name puts the current date in yyyy-MM-dd form straight after
        /// nombreArchivo, with no separator.
        /// </summary>
        public static void exportarExcelPrecios(System.Data.DataTable dt, string nombreArchivo, string periodo)
        {
            SaveFileDialog svExcel = new SaveFileDialog();
            svExcel.Filter = "Arhivos de Excel (*.xlsx)|*.xlsx";
            svExcel.RestoreDirectory = true;
            svExcel.FileName = nombreArchivo + DateTime.Now.ToString("yyyy-MM-dd") + ".xlsx";
            svExcel.Title = "Guardar Listado de Productos";
            if (svExcel.ShowDialog() == DialogResult.OK)
                ExportarAExcelPrecios(dt, svExcel.FileName, periodo);
            
        }

        public static void ExportarAExcelPrecios(System.Data.DataTable dt, string nombre, string periodo)
        {
            int cols = dt.Columns.Count;
            int rows = dt.Rows.Count;
            FileInfo nuevoArchivo = new FileInfo(nombre);
            //Si el archivo existe lo elimina
            if (nuevoArchivo.Exists)
            {
                nuevoArchivo.Delete();
                nuevoArchivo = new FileInfo(nombre);
            }
            //Crea una pagina en EXCEL
            ExcelPackage package = new ExcelPackage();
            //Agrega una hoja al EXCEL
            ExcelWorksheet worksheet = package.Workbook.Worksheets.Add("Productos");

            //Carga los datos de la tabla
            worksheet.Cells["A1"].LoadFromDataTable(dt, true);
            for (int i = 2; i <= rows + 1; i++)
            {
                // The formulas are written after LoadFromDataTable, so they replace whatever the
                // table put in K and L. For row 2: K2 is IF(D2=I2,0,1).
                worksheet.Cells["K" + i.ToString()].Formula = "IF(D"+i.ToString()+"=I"+i.ToString()+",0,1)";
                worksheet.Cells["L" + i.ToString()].Formula = "IF(E" + i.ToString() + "=J" + i.ToString() + ",0,1)";
            }

            //Centrar el Encabezado
            using (ExcelRange r = worksheet.Cells[1, 1, 1, cols])
            {
                r.Style.Font.Bold = true;
                r.Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;
            }
            //Ajusta las columnas
            using (ExcelRange r = worksheet.Cells[1, 1, rows + 1, cols])
            {
                r.AutoFitColumns();
            }
            
            
            worksheet.Column(9).Hidden = true;
            worksheet.Column(10).Hidden = true;
            worksheet.Column(11).Hidden = true;
            worksheet.Column(12).Hidden = true;
            package.SaveAs(nuevoArchivo);
        }

        /// <summary>
        /// Each grid row gives a product code in cell 0 and a quantity in cell 1. The code is
        /// looked up for this branch's productoReferencia, and one UPDATE that lowers existencia by
        /// the quantity is added per row. All the UPDATEs are joined into one string and sent in a
        /// single EjecutarSelect at the end.
        /// </summary>
        public static void descargarInventario(DataGridView productos)
        {
            string query = "";
            string criterio = null;
            string idProducto = null;
            foreach (DataGridViewRow fila in productos.Rows)
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect("select productoReferencia from productos where codigoInterno='" + MySqlHelper.EscapeString(fila.Cells[0].Value.ToString()) + "' and idSucursal=" + ConfigurationManager.AppSettings["sucursal"].ToString() + ";");
                // A code with no match leaves Resultado empty and Rows[0] throws. That happens
                // inside the loop, before the batched updates are sent.
                idProducto = oQuery.Resultado.Rows[0]["productoReferencia"].ToString();
                criterio = " where idProducto=" + idProducto + " and idSucursal=" + ConfigurationManager.AppSettings["sucursal"].ToString() + "; ";
                // The quantity is placed in quotes, and MySQL converts that text to a number for
                // the subtraction.
                query += "update productos set existencia=existencia-'" + MySqlHelper.EscapeString(fila.Cells[1].Value.ToString()) + "'" + criterio;
            }
            // The wait cursor covers only the final batch, not the lookups made in the loop.
            Cursor.Current = Cursors.WaitCursor;
            oQuery.Limpiar();
            oQuery.EjecutarSelect(query);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reads the order's current esFrente. An order that is not yet frente is changed with no
        /// questions. One that already is frente needs a type 1 authorization through autorizar
        /// first. The result is whether the order ends up frente.
        /// </summary>
        public static bool crearFrentePedido(int idPedido, int esFrente)
        {
            oQuery.Limpiar();
            //Consulta si el registro es Frente, si es frente entonces me sale el combo que valida el permiso, si no es Frente, me da la libertad de marcar el pedido como frente.
            oQuery.EjecutarSelect(string.Format("select esFrente from pedidos where idPedido='{0}' and idSucursal='{1}';", idPedido, ConfigurationManager.AppSettings["sucursal"].ToString()));
            // The stored value is lowercased before bool.Parse, so the text must read as "true" or
            // "false".
            if (!bool.Parse(oQuery.Resultado.Rows[0]["esFrente"].ToString().ToLower()))
            {
                return marcarFrentePedido(idPedido, esFrente);
            }
            else
            {

                int idUsuarioAutorizacion = 0;
                string motivoAutorizacion = "";
                if (autorizar(ref idUsuarioAutorizacion, ref motivoAutorizacion, 1))
                {
                    return marcarFrentePedido(idPedido, esFrente);
                }
                else
                {
                    // When authorization is refused nothing changes, and the order is still
                    // frente, which is why the result is true.
                    return true;
                }
            }


            
        }

        /// <summary>
        /// Returns the state that was requested (esFrente equal to 1), not a count of affected
        /// rows. Only an exception counts as failure, and then a message shows the order number
        /// padded to six digits, for example 42 as "000042".
        /// </summary>
        public static bool marcarFrentePedido(int idPedido, int esFrente)

        {
            try
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect(string.Format("update pedidos set esFrente='{0}' where idPedido='{1}' and idSucursal='{2}';", esFrente, idPedido, ConfigurationManager.AppSettings["sucursal"].ToString()));
                return (esFrente == 1);
            }
            catch
            {
                MessageBox.Show("No se pudo completar la operacion para marcar/desmarcar al Pedido/Crédito " + idPedido.ToString("000000") + " como Frente", "Frentes");
                return false;
            }
        }


        /// <summary>
        /// The frmAutenticar form fills the two ref values. A nonzero return from Inicializar means
        /// no authorization and gives false. The tipo value is passed through unchanged.
        /// </summary>
        public static bool autorizar(ref int idUsuarioAutorizacion, ref string motivoAutorizacion, int tipo)
        {
            frmAutenticar autenticacion = new frmAutenticar();

            if (autenticacion.Inicializar(ref idUsuarioAutorizacion, ref motivoAutorizacion, tipo) != 0) 
                return false;

            return true;
        }

        /// <summary>
        /// Any exception reads as false, so a parameter that cannot be read is treated as off.
        /// </summary>
        public static bool estatusParametro(int parametro)
        {
            try
            {
                return Seguridad.obtenerEstatusParametro(parametro);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A failed query and an empty table both show the same connection message and return
        /// false. On success each codigo maps to its descripcion.
        /// </summary>
        public static bool cargarMensajes()
        {
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect("select codigo,descripcion from mensajesGenerales;") != 0 ||
                oQuery.Registros == 0)
            { 
                MessageBox.Show("No se pudo conectar con la Base de datos.", "Acceso");
                return false;
            }
            foreach (DataRow fila in oQuery.Resultado.Rows)
                mensajesGlobales.Add(fila["codigo"].ToString(), fila["descripcion"].ToString());
            return true;
        }

        public static bool cargarImpresoras()
        {
            // The list is cleared before loading and again on failure, so a failed or empty load
            // leaves it empty instead of keeping old entries. Two rows with the same tipoImpresora
            // for this machine would make Add throw.
            listaImpresoras.Clear();
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect("select tipoImpresora,nombreImpresora from configuracionImpresoras where nombreEquipo='" + Environment.MachineName + "';") != 0 ||
                oQuery.Registros == 0)
            {
                listaImpresoras.Clear();
                return false;
            }
            foreach (DataRow fila in oQuery.Resultado.Rows)
            {
                listaImpresoras.Add(fila["tipoImpresora"].ToString(), fila["nombreImpresora"].ToString());
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the seven document header keys from this branch's row in sucursal. For branches
        /// "6" and "7" the address, municipality and RFC come from fixed text in the code instead
        /// of the table; the other four keys still come from the row. On failure only a message is
        /// shown and the dictionary stays empty.
        /// </summary>
        public static void cargarMensajesConfiguracion()
        {
            listaMensajesConfiguracion.Clear();

            oQuery.Limpiar();
            if (oQuery.EjecutarSelect(string.Format("select tituloEmpresa,subTituloEmpresa,direccionEmpresa,municipioEmpresa,rfcEmpresa,propietario,telefono from sucursal where idSucursal='{0}';",ConfigurationManager.AppSettings["sucursal"].ToString())) != 0 ||
                oQuery.Registros == 0)
            {
                MessageBox.Show("No se pudo cargar el catalogo de mensajes de configuración de las remisiones. Favor de Validar", "Configuración de Mensajes");
            }
            else
            {
                foreach (DataRow fila in oQuery.Resultado.Rows)
                {
                    //valida si es la sucursal 6 para mandar su informacion.
                    if (ConfigurationManager.AppSettings["sucursal"].ToString() == "6")
                    {
                        listaMensajesConfiguracion.Add("tituloEmpresa", fila["tituloEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("subTituloEmpresa", fila["subTituloEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("direccion", "Calle Ejemplo 100 Centro CP 00000");
                        listaMensajesConfiguracion.Add("municipio", "Ciudad Ejemplo Tel (00) 0000 0000  Cel. 000 000 0000");
                        listaMensajesConfiguracion.Add("rfc", "XAXX 010101 000");
                        listaMensajesConfiguracion.Add("propietario", fila["propietario"].ToString());
                        listaMensajesConfiguracion.Add("telefono", fila["telefono"].ToString());


                    }
                    //valida si es la sucursal 7 para mandar su informacion.
                    else if (ConfigurationManager.AppSettings["sucursal"].ToString() == "7")
                    {
                        listaMensajesConfiguracion.Add("tituloEmpresa", fila["tituloEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("subTituloEmpresa", fila["subTituloEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("direccion", "Blvd. Ejemplo 200, Plaza Ejemplo L-1, Colonia Ejemplo CP 00000");
                        listaMensajesConfiguracion.Add("municipio", "Ciudad Ejemplo Dos Tel. 000 000 0000");
                        listaMensajesConfiguracion.Add("rfc", "XAXX 010101 000");
                        listaMensajesConfiguracion.Add("propietario", fila["propietario"].ToString());
                        listaMensajesConfiguracion.Add("telefono", fila["telefono"].ToString());
                    }
                    //las demas sucursales mandan los datos de la empresa que tienen guardados.
                    else
                    {
                        // This is the only branch where all seven values come from the table
                        // columns.
                        listaMensajesConfiguracion.Add("tituloEmpresa", fila["tituloEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("subTituloEmpresa", fila["subTituloEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("direccion", fila["direccionEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("municipio", fila["municipioEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("rfc", fila["rfcEmpresa"].ToString());
                        listaMensajesConfiguracion.Add("propietario", fila["propietario"].ToString());
                        listaMensajesConfiguracion.Add("telefono", fila["telefono"].ToString());
                    }                
                }
            }
        }

        public static void establecerImpresora(string tipoImpresora, string nombreImpresora)
        {
            // Each backslash is doubled so that the MySQL string literal, under its default
            // backslash escaping, stores the name as typed: \\srv\p is sent as \\\\srv\\p.
            string nombreImpresoraSql = nombreImpresora.Replace("\\", "\\\\").Replace("'", "''");
            string tipoImpresoraSql = MySqlHelper.EscapeString(tipoImpresora);
            oQuery.Limpiar();
            // Upsert keyed on machine, printer type and branch. A failed lookup is treated like a
            // missing row, so it leads to an INSERT.
            if (oQuery.EjecutarSelect(string.Format("select tipoImpresora,nombreImpresora from configuracionImpresoras where nombreEquipo='{0}' and tipoImpresora='{1}' and idSucursal='{2}';",
                Environment.MachineName, tipoImpresoraSql,ConfigurationManager.AppSettings["sucursal"].ToString())) != 0 || 
                oQuery.Registros == 0)
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect(string.Format("insert into configuracionImpresoras (nombreImpresora,nombreEquipo,tipoImpresora,idSucursal)values('{0}','{1}','{2}','{3}');", 
                    nombreImpresoraSql, Environment.MachineName, tipoImpresoraSql, ConfigurationManager.AppSettings["sucursal"].ToString()));
            }
            else
            {
                oQuery.Limpiar();
                oQuery.EjecutarSelect(string.Format("update configuracionImpresoras set nombreImpresora='{0}' where nombreEquipo='{1}' and tipoImpresora='{2}' and idSucursal='{3}';", 
                    nombreImpresoraSql, Environment.MachineName, tipoImpresoraSql, ConfigurationManager.AppSettings["sucursal"].ToString()));
            }
            // The cache gets the name as typed, the text the table stores. Remove followed by Add
            // overwrites the entry for this key.
            if (listaImpresoras.ContainsKey(tipoImpresora))
            {
                listaImpresoras.Remove(tipoImpresora);
                listaImpresoras.Add(tipoImpresora, nombreImpresora);
            }
            else
            {
                listaImpresoras.Add(tipoImpresora, nombreImpresora);
            }
        }

        /// <summary>
        /// Returns an empty string for an unknown code and before cargarMensajes has run.
        /// </summary>
        public static string mensaje(string codigoMensaje)
        {
            if (mensajesGlobales.Count > 0 && mensajesGlobales.ContainsKey(codigoMensaje))
                return mensajesGlobales[codigoMensaje];
            return "";
        }

        /// <summary>
        /// Uses integer division on the parent's client area. With an 800 by 600 parent and a 201
        /// by 100 control, the location is 400 - 100 = 300 and 300 - 50 = 250. The control must
        /// already have a Parent.
        /// </summary>
        public static void centrarControl(Control control)
        {
            control.Location = new Point(control.Parent.ClientSize.Width / 2 - control.Width / 2,
                                control.Parent.ClientSize.Height / 2 - control.Height / 2);
            control.Refresh();
        }

        /// <summary>
        /// Dialog wrapper that hands the chosen path to ExportarAExcelFormatoConteo.
        /// </summary>
        public static void ObtenerFormatoConteo(System.Data.DataTable dt, string nombreArchivo, string periodo)
        {
            SaveFileDialog svExcel = new SaveFileDialog();
            svExcel.Filter = "Arhivos de Excel (*.xlsx)|*.xlsx";
            svExcel.RestoreDirectory = true;
            svExcel.FileName = nombreArchivo + ".xlsx";
            svExcel.Title = "Guardar Listado de Productos";
            if (svExcel.ShowDialog() == DialogResult.OK)
                ExportarAExcelFormatoConteo(dt, svExcel.FileName, periodo);
        }
        //Opciones para el Enmascaramiendo de Controles
        public enum OpcionesModificarControles
        {
            /// <summary>
            /// The sixteen members take the implicit values 0 to 15 in the order listed.
            /// </summary>
            MOSTRAR_DATOS_GRID,
            ASIGNAR_TEXTO,
            ACTIVAR_DESACTIVAR,
            MOSTRAR_OCULTAR,
            ELIMINAR_COLUMNA,
            CERRAR_FORMULARIO,
            LIMPIAR_CONTROL,
            AGREGAR_ELEMENTO,
            SELECCIONAR_ELEMENTO,
            AGREGAR_FILA_GRID,
            ASIGNAR_VALOR_CELDA_GRID,
            LIMPIAR_LIST_VIEW,
            AGREGAR_ITEM_LIST_VIEW,
            AGREGAR_SUBITEM_LIST_VIEW,
            CAMBIAR_COLOR_FILA_LIST_VIEW,
            CAMBIAR_COLOR_ELEMENTO_BARRA_ESTADO
        }

        /// <summary>
        /// Whitespace-only text counts as empty and turns the box salmon. A valid box is not
        /// recolored, and controlFoco is not set, so ocultarMensaje will not restore this box.
        /// </summary>
        public static bool validarCampoVacio(TextBox control)
        {
            if (control.Text.Trim().Length == 0)
            {
                control.BackColor = Color.Salmon;
                return false;
            }
            return true;
        }

        //Establece el Mensaje y cambiar el borde del control
        public static void establecerMensaje(Label control, string mensaje, TextBox foco)
        {
            // Stored so that ocultarMensaje can later reset this box's color. A later call
            // replaces it.
            controlFoco = foco;
            control.Text = mensaje;
            control.Visible = true;
            foco.BackColor = Color.Salmon;
            foco.Focus();
            foco.SelectAll();
        }

        //Cambia el color de la fila
        public static void establecerMensaje(Label control, string mensaje, DataGridViewRow fila)
        {
            // This overload only colors the row's default cell style.
            fila.DefaultCellStyle.BackColor = Color.Salmon;
        }

        //Establece el Mensaje
        public static void establecerMensaje(Label control, string mensaje)
        {
            control.Text = mensaje;
            control.Visible = true;
        }

        public static void ocultarMensaje(Label control)
        {
            try
            {
                // The remembered box is not cleared, so repeated calls keep resetting the same box
                // to white. Any exception here is swallowed.
                control.Text = "";
                control.Visible = false;
                if (controlFoco != null)
                    controlFoco.BackColor = Color.White;
            }
            catch { }
        }

        /// <summary>
        /// Builds a folio from a type prefix and a number padded to six digits: CREDITO with "42"
        /// gives "C-000042". MAYOREO and any unlisted type get no prefix. Numbers longer than six
        /// digits keep every digit, and non-numeric text makes int.Parse throw.
        /// </summary>
        public static string tipoNota(int tipoNota, string numeroPedido)
        {
            string nota = "";
            switch (tipoNota)
            {
                case (int)Pedido.TipoEmision.PEDIDO:
                    nota = "R-";
                    break;
                case (int)Pedido.TipoEmision.CREDITO:
                    nota = "C-";
                    break;
                case (int)Pedido.TipoEmision.NOTASIN:
                    nota = "N-";
                    break;
                default:
                    nota = "";
                    break;
            }

            return nota + int.Parse(numeroPedido).ToString("000000");
        }

        /// <summary>
        /// Returns a phrase with its article for use in messages, and an empty string for an
        /// unlisted type.
        /// </summary>
        public static string tipoNota(int tipoNota)
        {
            string nota = "";
            switch (tipoNota)
            {
                case (int)Pedido.TipoEmision.PEDIDO:
                    nota = "El Pedido";
                    break;
                case (int)Pedido.TipoEmision.CREDITO:
                    nota = "El Credito";
                    break;
                case (int)Pedido.TipoEmision.MAYOREO:
                    nota = "El Mayoreo";
                    break;
                case (int)Pedido.TipoEmision.NOTASIN:
                    nota = "La Nota Sin Envio";
                    break;
                default:
                    nota = "";
                    break;
            }

            return nota;
        }

        /// <summary>
        /// Records one print of an order between origin and destination. An existing row gets its
        /// print count raised by one and its print time refreshed, and the method returns 1.
        /// Otherwise, including when the lookup fails, a row is inserted with count 1, this
        /// machine's name and the "impresoraRemision" printer, and the method returns 0.
        /// </summary>
        public static int registrarInformacionPedido(Envio oEnvio)
        {
            
            string criterio = string.Format("select idPedido from informacionpedido where idPedido='{0}' and idSucursalOrigen='{1}' and idSucursalDestino='{2}';",
                oEnvio.idPedido,oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino);
            oQuery.Limpiar();
            if (oQuery.EjecutarSelect(criterio) == 0 && oQuery.Registros > 0)
            {
                criterio = string.Format("update informacionpedido set numeroImpresion=numeroImpresion+1,fechaImpresion=now() where idPedido='{0}' and idSucursalOrigen='{1}' and idSucursalDestino='{2}';",
                    oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino);
                oQuery.Limpiar();
                oQuery.EjecutarSelect(criterio);
                return 1;
            }
            criterio = string.Format("insert into informacionpedido (idPedido,idSucursalOrigen,idSucursalDestino,fechaImpresion,numeroImpresion,maquina,impresora)values('{0}','{1}','{2}',now(),'{3}','{4}','{5}');",
                oEnvio.idPedido, oEnvio.idSucursalOrigen, oEnvio.idSucursalDestino, 1,Environment.MachineName,MySqlHelper.EscapeString(listaImpresoras["impresoraRemision"]));
            oQuery.Limpiar();
            oQuery.EjecutarSelect(criterio);
            return 0;
        }

        public static void cambiarColor(List<Control> controles, ColorElemento elemento)
        {
            // The key is the element's number as text: PANEL_BANNER is 2, so the key is "2". With
            // no stored color the controls keep their current background.
            if (!colorElementos.ContainsKey(((int)elemento).ToString()))
                return;
            string[] rgbString = colorElementos[((int)elemento).ToString()].Split(',');
            // "255,128,0" gives Color.FromArgb(255,128,0). Text with fewer than three parts, or a
            // part outside 0 to 255, throws.
            Color color = Color.FromArgb(int.Parse(rgbString[0]), int.Parse(rgbString[1]), int.Parse(rgbString[2]));
            foreach (Control c in controles)
            {
                c.BackColor = color;
            }
        }

        /// <summary>
        /// A new list is built on every call, holding the apostrophe and the acute accent.
        /// </summary>
        public static List<string> caracteresNoValidos()
        {
            List<string> lista = new List<string>();
            lista.Add("'");
            lista.Add("´");
            return lista;
        }

        public static void validaCaracteresEspeciales(KeyPressEventArgs e)
        {
            // Only those two characters are blocked. Every other key, control keys included,
            // passes through.
            if (caracteresNoValidos().Contains(char.ToString(e.KeyChar)))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Indexed by one digit. Index 0 is empty so a zero adds no word, and 1 reads "un", the
        /// form used before a noun, as in "un peso".
        /// </summary>
        private static string[] UNIDADES = {"", "un ", "dos ",
                                    "tres ", "cuatro ", "cinco ", "seis ", "siete ",
                                    "ocho ", "nueve "};
        /// <summary>
        /// Indexes 0 to 9 are 10 to 19 and index 10 is "veinte". For tens from 30 up, tens digit d
        /// is at index d + 8, so 3 gives 11, "treinta".
        /// </summary>
        private static string[] DECENAS = {"diez ", "once ", "doce ",
                                    "trece ", "catorce ", "quince ", "dieciseis ",
                                    "diecisiete ", "dieciocho ", "diecinueve ", "veinte ",
                                    "treinta ", "cuarenta ", "cincuenta ", "sesenta ",
                                    "setenta ", "ochenta ", "noventa "};
        /// <summary>
        /// Indexed by the hundreds digit. Exactly 100 never reaches this table, because getCentenas
        /// returns "cien" for it.
        /// </summary>
        private static string[] CENTENAS = {"", "ciento ", "doscientos ",
                                    "trescientos ", "cuatrocientos ", "quinientos ", "seiscientos ",
                                    "setecientos ", "ochocientos ", "novecientos "};


        /// <summary>
        /// Spells an amount as Spanish words plus cents over 100. For "1234.5": the point becomes a
        /// comma, giving "1234,5". The integer part 1234 goes to getMiles, and the result is "un
        /// mil doscientos treinta y cuatro pesos 50/100 M.N". The input should be plain digits with
        /// at most one separator. Text that fails the pattern, such as "abc", returns null.
        /// </summary>
        public static string Convertir(string numero, bool mayusculas)
        {
            String literal = "";
            String parte_decimal;
            //si el numero utiliza (.) en lugar de (,) -> se reemplaza
            numero = numero.Replace(".", ",");
            //si el numero no tiene parte decimal, se le agrega ,00
            if (numero.IndexOf(",") == -1)
            {
                numero = numero + ",00";
            }
            //se valida formato de entrada -> 0,00 y 999 999 999,00
            regexNumero = new Regex("\\d{1,9},\\d{1,2}");
            // The pattern is not anchored, so it only has to find a match somewhere in the text,
            // not the whole string.
            MatchCollection coincidencias = regexNumero.Matches(numero);
            if (coincidencias.Count > 0)
            {
                //se divide el numero 0000000,00 -> entero y decimal
                string[] Num = numero.Split(',');
                //de da formato al numero decimal
                parte_decimal = (int.Parse(Num[0]) == 1 ? "peso " : "pesos ") + Num[1].PadRight(2, '0') + "/100 M.N";

                //se convierte el numero a literal
                if (int.Parse(Num[0]) == 0)
                {//si el valor es cero
                    // "0" gives "cero pesos 00/100 M.N".
                    literal = "cero ";
                }
                else if (int.Parse(Num[0]) > 999999)
                {//si es millon
                    // The thresholds route by magnitude: above 999999 to millions, above 999 to
                    // thousands, above 99 to hundreds and above 9 to tens. Each helper splits its
                    // digits and calls the helpers below it.
                    literal = getMillones(Num[0]);
                }
                else if (int.Parse(Num[0]) > 999)
                {//si es miles
                    literal = getMiles(Num[0]);
                }
                else if (int.Parse(Num[0]) > 99)
                {//si es centena
                    literal = getCentenas(Num[0]);
                }
                else if (int.Parse(Num[0]) > 9)
                {//si es decena
                    literal = getDecenas(Num[0]);
                }
                else
                {//sino unidades -> 9
                    literal = getUnidades(Num[0]);
                }

                //devuelve el resultado en mayusculas o minusculas
                if (mayusculas)
                {
                    return (literal + parte_decimal).ToUpper();
                }
                else
                {
                    return (literal + parte_decimal);
                }
            }
            else
            {//error, no se puede convertir
                return null;
            }
        }

        /* funciones para convertir los numeros a literales */

        private static string getUnidades(String numero)
        {// 1 - 9
            //si tuviera algun 0 antes se lo quita -> 09 = 9 o 009=9
            string num = numero.Substring(numero.Length - 1);
            // A last digit of 0 picks the empty entry, so numbers such as 20 add no unit word.
            return UNIDADES[int.Parse( num)];
        }

        /// <summary>
        /// Returns the words for a number below 100. Exactly 10 falls to the last branch and gets
        /// DECENAS[0], "diez ". From 31 upward a non-round number reads "treinta y cuatro ".
        /// </summary>
        private static string getDecenas(String num)
        {// 99                        
            // The text may carry leading zeros, as in "05" from getCentenas. int.Parse ignores
            // them and gives 5, which goes to getUnidades.
            int n = int.Parse(num);
            if (n < 10)
            {//para casos como -> 01 - 09
                return getUnidades(num);
            }
            else if (n > 19)
            {//para 20...99
                string u = getUnidades(num);
                if (u.Equals(""))
                { //para 20,30,40,50,60,70,80,90
                    return DECENAS[int.Parse( num.Substring(0, 1)) + 8];
                }
                else
                {
                    // 21 to 29 are one word: "veintiun", "veintidos" ...
                    return (num.Substring(0, 1) == "2" ? "veinti" : DECENAS[int.Parse(num.Substring(0, 1)) + 8] + "y ") + u;
                }
            }
            else
            {//numeros entre 11 y 19
                // n runs from 10 to 19 here, so n - 10 gives indexes 0 to 9: 15 gives "quince ".
                return DECENAS[n - 10];
            }
        }

        /// <summary>
        /// For 101 to 999 the hundreds word is followed by the last two digits as tens: "305" gives
        /// "trescientos " + "cinco ", and "120" gives "ciento veinte ". Below 100, leading zeros
        /// are removed first, so "045" becomes "45", and "000" becomes "0", which yields an empty
        /// string.
        /// </summary>
        private static string getCentenas(String num)
        {// 999 o 099
            if (int.Parse( num) > 99)
            {//es centena
                if (int.Parse( num) == 100)
                {//caso especial
                    return " cien ";
                }
                else
                {
                    return CENTENAS[int.Parse( num.Substring(0, 1))] + getDecenas( num.Substring(1));
                }
            }
            else
            {//por Ej. 099
                //se quitan los ceros antes de convertir a decenas
                return getDecenas(int.Parse(num).ToString());
            }
        }

        /// <summary>
        /// The last three digits are the hundreds and the rest are the thousands. "12345" gives
        /// "doce mil trescientos cuarenta y cinco ".
        /// </summary>
        private static string getMiles(String numero)
        {// 999 999
            //obtiene las centenas
            string c = numero.Substring(numero.Length - 3);
            //obtiene los miles
            string m = numero.Substring(0, numero.Length - 3);
            //se comprueba que miles tenga valor entero
            if (int.Parse(m) > 0)
            {
                // With "1000", m is "1" and c is "000", so the result is "un mil " followed by
                // nothing.
                return getCentenas(m) + "mil " + getCentenas(c);
            }
            else
            {
                // Reached from getMillones when the thousands block is zeros: "000345" gives only
                // "trescientos cuarenta y cinco ".
                return getCentenas(c);
            }
            
        }

        /// <summary>
        /// The last six digits are sent to getMiles and the rest become millions. "1" gives "un
        /// millon ", "3" gives "tres millones ", and "12" goes through getCentenas to "doce
        /// millones ". For 2000000 the six zeros add no words, so the result is "dos millones ".
        /// </summary>
        private static string getMillones(String numero)
        {//000 000 000        
            //se obtiene los miles
            String miles = numero.Substring(numero.Length - 6);
            //se obtiene los millones
            String millon = numero.Substring(0, numero.Length - 6);
            String n;
            if (millon.Length > 1)
            {
                n = getCentenas(millon) + "millones ";
            }
            else
            {
                n = getUnidades(millon) + (int.Parse(millon) == 1 ? "millon " : "millones ");
            }
            return n + getMiles(miles);
        }

        public static int AbrirVentanaGeneraFormatoFactura(Pedido oPedido)
        {
            // Passes the order's client, concepts and id to the form's inicializar. The method
            // returns 0 whatever the form does.
            frmGeneraFormatoCFDI ventana = new frmGeneraFormatoCFDI();
            ventana.inicializar(oPedido.idCliente, oPedido.lstConceptos, oPedido.idPedido);
            return 0;
        }

        /// <summary>
        /// The values are explicit, 1 to 16, so reordering the members does not change the numbers
        /// they convert to.
        /// </summary>
        public enum Parametros
        {
            AFECTAR_INTERNET = 1,
            AFECTAR_INTERNET_PRODUCTOS = 2,
            AFECTAR_INTERNET_CLIENTES = 3,
            AFECTAR_INTERNET_COLONIAS = 4,
            AFECTAR_INTERNET_PROVEEDORES = 5,
            AFECTAR_INTERNET_EMPLEADOS = 6,
            AFECTAR_INTERNET_GASTOS = 7,
            AFECTAR_INTERNET_LINEAS = 8,
            AFECTAR_INTERNET_MARCAS = 9,
            AFECTAR_INTERNET_MUNICIPIOS = 10,
            AFECTAR_INTERNET_PROVEEDOR = 11,
            AFECTAR_INTERNET_SUCURSALES = 12,
            AFECTAR_INTERNET_USUARIOS = 13,
            ACTUALIZACION_AUTOMATICA = 14,
            FOLIO_DOBLE_EN_NOTA = 15,
            CONSULTAR_EXISTENCIA_DE_FRENTE = 16
        }

        /// <summary>
        /// The members take the implicit values 0 to 6. cambiarColor uses those numbers as string
        /// keys, so reordering the members changes which stored color each element gets.
        /// </summary>
        public enum ColorElemento
        {
            PANEL_PRINCIPAL,
            PANEL_PEDIDOS,
            PANEL_BANNER,
            PANEL_LOGO,
            FONDO_BANNER_PRIMARIO,
            FONDO_BANNER_SECUNDARIO,
            PANEL_TICKETS
        }

        public enum OrigenPedidos
        {
            PEDIDO_LOCAL,
            PEDIDO_RECIBIDO
        }

        /// <summary>
        /// A single list shared by every form for the life of the process.
        /// </summary>
        public static List<Notificaciones> listaNotificaciones = new List<Notificaciones>();


        public enum TipoOrdenTraspaso
        {
            PENDIENTES = 1
        }

        /// <summary>
        /// Posición de cada elemento en la barra de estado de la ventana principal.
        /// </summary>
        public enum EstatusBarraEstado
        {
            NOTIFICACIONES = 7
        }

        /// <summary>
        /// The members take the implicit values 0 to 4, with NINGUNA as 0.
        /// </summary>
        public enum TransformarProductosTicket
        {
            NINGUNA,
            VENTANA_PEDIDOS,
            VENTANA_CREDITOS,
            VENTANA_MAYOREOS,
            VENTANA_NOTAS_SIN_ENVIO
        }

    }
}
