// STAND-IN: sustituye a la biblioteca de compatibilidad de impresión de VB6
// (Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6), que no se sirve aquí.
// No es esa biblioteca: solo tiene los miembros que llama el programa.
// Las impresoras de esta máquina son las subcarpetas de "impresoras/" en el directorio base
// del programa (AppDomain.CurrentDomain.BaseDirectory); el nombre de la carpeta es DeviceName.
// Print/Write/PaintPicture acumulan texto plano y EndDoc lo escribe como un archivo .txt nuevo
// en la carpeta de la impresora.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    public static class GlobalModule
    {
        /// <summary>Las impresoras instaladas; se leen de nuevo en cada acceso.</summary>
        public static PrinterCollection Printers
        {
            get { return new PrinterCollection(); }
        }
    }

    public class PrinterCollection : IEnumerable<Printer>
    {
        private readonly List<Printer> impresoras = new List<Printer>();

        internal PrinterCollection()
        {
            string raiz = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "impresoras");
            if (!Directory.Exists(raiz)) return;

            string[] carpetas = Directory.GetDirectories(raiz);
            Array.Sort(carpetas, StringComparer.Ordinal);
            foreach (string carpeta in carpetas)
                impresoras.Add(new Printer(Path.GetFileName(carpeta), carpeta));
        }

        public int Count
        {
            get { return impresoras.Count; }
        }

        public Printer this[int index]
        {
            get { return impresoras[index]; }
        }

        public IEnumerator<Printer> GetEnumerator()
        {
            return impresoras.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Printer
    {
        // Separación entre los elementos de un mismo Print (las "zonas" de VB6, aquí un tabulador).
        private const string SeparadorColumnas = "\t";

        private readonly string carpeta;
        private readonly StringBuilder documento = new StringBuilder();
        private bool hayContenido;

        internal Printer(string nombre, string carpeta)
        {
            DeviceName = nombre;
            this.carpeta = carpeta;
            FontName = "Arial";
            FontSize = 10;
        }

        public string DeviceName { get; private set; }

        // Las propiedades de fuente solo se guardan; el texto plano no las usa.
        public string FontName { get; set; }
        public float FontSize { get; set; }
        public bool FontBold { get; set; }

        /// <summary>Escribe los elementos separados por un tabulador y termina la línea.</summary>
        public void Print(params object[] items)
        {
            Write(items);
            documento.Append('\n');
        }

        /// <summary>Escribe los elementos separados por un tabulador, sin salto de línea.</summary>
        public void Write(params object[] items)
        {
            hayContenido = true;
            if (items == null) return;
            for (int i = 0; i < items.Length; i++)
            {
                if (i > 0) documento.Append(SeparadorColumnas);
                if (items[i] != null) documento.Append(items[i]);
            }
        }

        /// <summary>La imagen no se dibuja: solo queda la línea "[imagen]" en el documento.</summary>
        public void PaintPicture(Image picture, float x1, float y1, float width1, float height1,
                                 float x2, float y2, float width2, float height2)
        {
            hayContenido = true;
            documento.Append("[imagen]\n");
        }

        /// <summary>
        /// Termina el documento: lo escribe como un archivo .txt nuevo en la carpeta de la
        /// impresora y deja el objeto listo para otro documento. Sin nada impreso no escribe nada.
        /// </summary>
        public void EndDoc()
        {
            if (hayContenido)
            {
                Directory.CreateDirectory(carpeta);
                string nombre = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_"
                                + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
                File.WriteAllText(Path.Combine(carpeta, nombre), documento.ToString(), new UTF8Encoding(false));
            }
            documento.Length = 0;
            hayContenido = false;
        }
    }
}
