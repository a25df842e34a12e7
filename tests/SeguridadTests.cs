/*
 * Checks login and authorization against the admin account. Seguridad.IniciarSesion returns 0 and
 * fills the session in Globales for the right password, and returns 1 for a wrong one.
 * frmAutenticar.Inicializar runs inside Ayuda.EnSta while Autorizar answers its dialog. With valid
 * credentials it returns 0 and writes the authorizing user and reason back; with a wrong password
 * it returns a nonzero code.
 */
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using SelbeFen.Modulos;
using Xunit;

namespace SelbeFen.Tests
{
    public class SeguridadTests
    {
        [Fact]
        public void IniciarSesionConLaContrasenaCorrectaLlenaLaSesion()
        {
            var seguridad = new Seguridad { Usuario = "admin", Password = "admin" };
            Assert.Equal(0, seguridad.IniciarSesion());
            Assert.True(Globales.Usuario > 0);
            Assert.Equal(1, Globales.Sucursal);
            Assert.False(string.IsNullOrEmpty(Globales.nombreUsuario));
            Assert.Contains("22", Globales.permisosUsuario);
            Assert.Contains("99999", Globales.permisosUsuario);
            Assert.Equal(7, Globales.colorElementos.Count);
        }

        [Fact]
        public void IniciarSesionConOtraContrasenaRegresaUno()
        {
            Assert.Equal(1, new Seguridad { Usuario = "admin", Password = "equivocada" }.IniciarSesion());
        }

        /// <summary>Llena el diálogo de autorización y pulsa Aceptar, como lo haría el usuario.</summary>
        static void Autorizar(Form f, string usuario, string password, string motivo)
        {
            Ayuda.Control<TextBox>(f, "txtUsuario").Text = usuario;
            Ayuda.Control<TextBox>(f, "txtPassword").Text = password;
            Ayuda.Control<TextBox>(f, "txtMotivo").Text = motivo;
            Ayuda.Control<Button>(f, "btnAceptar").PerformClick();
            // A rejected entry leaves the dialog open, so Cancelar is pressed to let Inicializar
            // return.
            if (f.Visible)
                Ayuda.Control<Button>(f, "btnCancelar").PerformClick();
        }

        [Fact]
        public void LaAutorizacionSeConcedeConCredencialesValidasYSeNiegaConOtras()
        {
            Ayuda.Sesion();
            int resultado = -1, idUsuario = 0;
            string motivo = "";
            Ayuda.EnSta(() => resultado = new frmAutenticar().Inicializar(ref idUsuario, ref motivo, 2),
                f => Autorizar(f, "admin", "admin", "cliente devolvió"));
            Assert.Equal(0, resultado);
            Assert.Equal(Globales.Usuario, idUsuario);
            Assert.Equal("cliente devolvió", motivo);

            // idUsuario is reset to 0 so that the second call proves a failed authorization does
            // not write a user.
            resultado = -1; idUsuario = 0;
            Ayuda.EnSta(() => resultado = new frmAutenticar().Inicializar(ref idUsuario, ref motivo, 1),
                f => Autorizar(f, "admin", "otra", ""));
            Assert.NotEqual(0, resultado);
            Assert.Equal(0, idUsuario);
            Assert.NotEmpty(Ayuda.Mensajes);
        }
    }
}
