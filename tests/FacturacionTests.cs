/*
 * Checks that tax data typed into frmGeneraFormatoCFDI is kept per client: a first window saves an
 * RFC and municipality, and a second window opened for the same client must show both again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class FacturacionTests
    {
        [Fact]
        public void LosDatosFiscalesCapturadosSeGuardanYSeVuelvenAMostrar()
        {
            Ayuda.Sesion();
            // Seven characters from position 3 of the unique text become the client id, so they
            // must all be digits.
            int idCliente = int.Parse(Ayuda.Unico("").Substring(3, 7));
            Ayuda.EnSta(() =>
            {
                var ventana = new frmGeneraFormatoCFDI();
                ventana.inicializar(idCliente, new List<Conceptos> { new Conceptos() }, 15);
                Ayuda.Control<TextBox>(ventana, "txtRfc").Text = "XAXX010101000";
                Ayuda.Control<TextBox>(ventana, "txtMunicipio").Text = "7";
                Ayuda.Control<Button>(ventana, "btnGuardar").PerformClick();
                ventana.Close();
            });
            // The whole message list is compared, so the save must raise exactly this one message.
            Assert.Equal(new[] { "Datos fiscales guardados" }, Ayuda.Mensajes);
            Ayuda.EnSta(() =>
            {
                var ventana = new frmGeneraFormatoCFDI();
                // An empty concept list here means the fields can only be refilled from the saved
                // record.
                ventana.inicializar(idCliente, new List<Conceptos>(), 15);
                Assert.Equal("XAXX010101000", Ayuda.Control<TextBox>(ventana, "txtRfc").Text);
                Assert.Equal("7", Ayuda.Control<TextBox>(ventana, "txtMunicipio").Text);
            });
        }
    }
}
