/*
 * Writes the text to the first printer whose DeviceName equals the name exactly, and ends the
 * document so it is sent as one; returns false without printing when none matches.
 */
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;

namespace SelbeFen.Modulos
{
    /// <summary>
    /// Envía texto plano a una impresora por su nombre.
    /// </summary>
    public class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            foreach (Printer impresora in GlobalModule.Printers)
            {
                if (impresora.DeviceName == szPrinterName)
                {
                    impresora.Write(szString);
                    impresora.EndDoc();
                    return true;
                }
            }
            return false;
        }
    }
}
