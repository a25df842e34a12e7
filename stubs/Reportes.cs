// STAND-IN: sustituye a Crystal Reports (CrystalDecisions.CrystalReports.Engine y
// CrystalDecisions.Shared), un generador de reportes que no se sirve aquí.
// No es Crystal Reports: solo tiene los miembros que llama el programa.
// El reporte se "dibuja" como texto plano: primero los campos de fórmula (nombre: texto) y
// luego las filas de cada DataTable del origen de datos (encabezados y una línea por fila,
// separados por tabuladores). ExportToDisk escribe ese texto en la ruta indicada y
// PrintToPrinter lo escribe como archivo nuevo en la carpeta impresoras/<PrinterName> del
// directorio base del programa (las mismas carpetas de impresora que usa Printing.cs).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat
    }

    /// <summary>Márgenes de página (izquierdo, superior, derecho, inferior).</summary>
    public struct PageMargins
    {
        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }

        public int leftMargin;
        public int topMargin;
        public int rightMargin;
        public int bottomMargin;
    }

    /// <summary>El programa solo la construye; no le asigna nada.</summary>
    public class PrintLayoutSettings
    {
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private DataSet origen;

        public ReportDocument()
        {
            DataDefinition = new DataDefinition();
            PrintOptions = new PrintOptions();
        }

        public DataDefinition DataDefinition { get; private set; }
        public PrintOptions PrintOptions { get; private set; }

        /// <summary>Guarda una copia de los datos, como hace el reporte al recibirlos.</summary>
        public void SetDataSource(DataSet dataSet)
        {
            origen = dataSet == null ? null : dataSet.Copy();
        }

        /// <summary>
        /// Escribe el reporte como un archivo .txt nuevo en impresoras/&lt;PrinterName&gt;.
        /// Solo lee PrinterName; la impresora (carpeta) debe existir.
        /// </summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            string impresora = printerSettings == null ? null : printerSettings.PrinterName;
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "impresoras", impresora ?? "");
            if (string.IsNullOrEmpty(impresora) || !Directory.Exists(carpeta))
                throw new InvalidOperationException("La impresora '" + impresora + "' no existe.");

            string nombre = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_"
                            + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            File.WriteAllText(Path.Combine(carpeta, nombre), Renderizar(), new UTF8Encoding(false));
        }

        /// <summary>Escribe el reporte (texto plano, sea cual sea el formato) en la ruta; crea las carpetas.</summary>
        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            string directorio = Path.GetDirectoryName(Path.GetFullPath(fileName));
            if (!string.IsNullOrEmpty(directorio)) Directory.CreateDirectory(directorio);
            File.WriteAllText(fileName, Renderizar(), new UTF8Encoding(false));
        }

        public void Dispose()
        {
            origen = null;
        }

        private string Renderizar()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GetType().Name).Append('\n');

            foreach (FormulaFieldDefinition campo in DataDefinition.FormulaFields)
                sb.Append(campo.Name).Append(": ").Append(campo.Text).Append('\n');

            if (origen != null)
            {
                foreach (DataTable tabla in origen.Tables)
                {
                    sb.Append('\n');
                    for (int c = 0; c < tabla.Columns.Count; c++)
                    {
                        if (c > 0) sb.Append('\t');
                        sb.Append(tabla.Columns[c].ColumnName);
                    }
                    sb.Append('\n');

                    foreach (DataRow fila in tabla.Rows)
                    {
                        if (fila.RowState == DataRowState.Deleted) continue;
                        for (int c = 0; c < tabla.Columns.Count; c++)
                        {
                            if (c > 0) sb.Append('\t');
                            object valor = fila[c];
                            if (valor != null && valor != DBNull.Value) sb.Append(valor);
                        }
                        sb.Append('\n');
                    }
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>Base de los reportes tipados del proyecto.</summary>
    public class ReportClass : ReportDocument
    {
    }

    public class DataDefinition
    {
        public DataDefinition()
        {
            FormulaFields = new FormulaFieldDefinitions();
        }

        public FormulaFieldDefinitions FormulaFields { get; private set; }
    }

    /// <summary>Campos de fórmula por nombre; el indexador crea el campo la primera vez.</summary>
    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        private readonly List<FormulaFieldDefinition> campos = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string fieldName]
        {
            get
            {
                foreach (FormulaFieldDefinition campo in campos)
                    if (campo.Name == fieldName) return campo;

                FormulaFieldDefinition nuevo = new FormulaFieldDefinition(fieldName);
                campos.Add(nuevo);
                return nuevo;
            }
        }

        public int Count
        {
            get { return campos.Count; }
        }

        public IEnumerator<FormulaFieldDefinition> GetEnumerator()
        {
            return campos.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name)
        {
            Name = name;
            Text = "";
        }

        public string Name { get; private set; }
        public string Text { get; set; }
    }

    public class PrintOptions
    {
        /// <summary>Se guardan; el texto plano no los usa.</summary>
        public PageMargins PageMargins { get; private set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }
}
