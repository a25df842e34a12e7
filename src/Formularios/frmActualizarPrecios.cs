using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Formularios
{
    /// <summary>
    /// Precios de los productos (filtro por línea) exportados con Globales.exportarExcelPrecios; Importar lee
    /// un libro así, ya editado, y guarda con Productos.GuardarProducto los precios de los renglones cuyas marcas
    /// de cambio (K compra, L venta) valen 1. Cada producto se carga antes con BuscarProducto para que no cambie
    /// nada más.
    /// </summary>
    public partial class frmActualizarPrecios : frmReporteBase
    {
        public frmActualizarPrecios()
        {
            InitializeComponent();
            usaFechas = false;
            columnaTotal = null;
            mensajeVacio = "No hay productos en la línea indicada.";
        }

        private void frmActualizarPrecios_Load(object sender, EventArgs e)
        {
            cargarLineas(cboLinea);
        }

        protected override DataTable consultar()
        {
            Globales.oQuery.Limpiar();
            string[] parametros = { lineaElegida(cboLinea).ToString(), sucursal };
            return copia(Globales.oQuery, Globales.oQuery.EjecutarAccion("preciosProductos", parametros) == 0);
        }

        protected override void exportar()
        {
            Globales.exportarExcelPrecios(tabla, "Precios ", cboLinea.Text);
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            OpenFileDialog abrir = new OpenFileDialog();
            abrir.Filter = "Arhivos de Excel (*.xlsx)|*.xlsx";
            abrir.Title = "Abrir Listado de Precios";
            if (abrir.ShowDialog() != DialogResult.OK) return;
            int cambiados = 0, fallidos = 0;
            try
            {
                using (ExcelPackage libro = new ExcelPackage(new FileInfo(abrir.FileName)))
                {
                    ExcelWorksheet hoja = libro.Workbook.Worksheets[1];
                    // Las marcas K y L son fórmulas; se calculan por si el libro se guardó sin sus valores.
                    libro.Workbook.Calculate();
                    for (int fila = 2; hoja.Cells[fila, 1].Value != null; fila++)
                    {
                        bool compra = hoja.Cells[fila, 11].GetValue<int>() == 1, venta = hoja.Cells[fila, 12].GetValue<int>() == 1;
                        if (!compra && !venta) continue;
                        Productos producto = new Productos() { idProducto = hoja.Cells[fila, 1].GetValue<int>() };
                        if (producto.BuscarProducto() != 0) { fallidos++; continue; }
                        if (compra) producto.precioCompra = hoja.Cells[fila, 4].GetValue<double>();
                        if (venta) producto.precioVenta = hoja.Cells[fila, 5].GetValue<double>();
                        Globales.Accion = Globales.Editar;
                        if (producto.GuardarProducto() == 0) cambiados++; else fallidos++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo leer el archivo: " + ex.Message, Text);
                return;
            }
            MessageBox.Show("Productos actualizados: " + cambiados + (fallidos > 0 ? "\nNo se pudieron actualizar: " + fallidos : ""), Text);
            buscar();
        }
    }
}
