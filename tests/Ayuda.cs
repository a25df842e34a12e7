using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SelbeFen.Clases;
using SelbeFen.Modulos;

namespace SelbeFen.Tests
{
    /// <summary>
    /// Ayudas de las pruebas: hilo STA para las ventanas, cierre de cuadros de mensaje (bajo Xvfb esperan un clic),
    /// sesión del administrador y acceso directo a la base de datos de la sucursal.
    /// </summary>
    public static class Ayuda
    {
        /// <summary>Textos de los cuadros de mensaje que se cerraron durante la última llamada a EnSta.</summary>
        public static List<string> Mensajes = new List<string>();

        /// <summary>
        /// Ejecuta la acción en un hilo STA. Mientras corre, un temporizador cierra los cuadros de mensaje
        /// (guardando su texto) y entrega cada otra ventana modal a <paramref name="dialogo"/>. Los cuadros cuyo
        /// texto contiene <paramref name="si"/> se contestan con Sí en lugar de cerrarse.
        /// </summary>
        public static void EnSta(Action accion, Action<Form> dialogo = null, int segundos = 60, string si = null)
        {
            Exception error = null;
            Mensajes = new List<string>();
            var hilo = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                var atendidas = new HashSet<Form>();
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            var campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            string texto = campo == null ? f.Text : (string)campo.GetValue(f);
                            Mensajes.Add(texto);
                            if (si != null && texto.Contains(si)) f.DialogResult = DialogResult.Yes;
                            else f.Close();
                        }
                        else if (f.Modal && dialogo != null && atendidas.Add(f))
                            f.BeginInvoke(new Action(() => dialogo(f)));
                    }
                };
                timer.Start();
                try { accion(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    timer.Stop();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
                }
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.IsBackground = true;
            hilo.Start();
            if (!hilo.Join(segundos * 1000))
                throw new TimeoutException("La prueba no terminó; mensajes: " + string.Join(" | ", Mensajes));
            if (error != null)
                throw new Exception("Falló en el hilo de la ventana: " + error.Message + "; mensajes: " + string.Join(" | ", Mensajes), error);
        }

        /// <summary>Procesa los eventos de la ventana durante el tiempo indicado.</summary>
        public static void Esperar(int milisegundos = 500)
        {
            var fin = DateTime.Now.AddMilliseconds(milisegundos);
            while (DateTime.Now < fin)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Crea la ventana, la muestra y deja que termine de cargarse.</summary>
        public static T Abrir<T>() where T : Form, new()
        {
            var ventana = new T();
            ventana.Show();
            Esperar(200);
            return ventana;
        }

        /// <summary>Busca un control por su nombre dentro de la ventana.</summary>
        public static T Control<T>(Control padre, string nombre) where T : Control
        {
            return (T)padre.Controls.Find(nombre, true).First();
        }

        /// <summary>Inicia la sesión del administrador sembrado, como lo hace la ventana de acceso.</summary>
        public static void Sesion()
        {
            var seguridad = new Seguridad { Usuario = "admin", Password = "admin" };
            if (seguridad.IniciarSesion() != 0)
                throw new InvalidOperationException("No se pudo iniciar la sesión del administrador");
            Globales.mensajesGlobales.Clear();
            Globales.cargarMensajes();
        }

        /// <summary>Consulta la base de datos de la sucursal con parámetros @p0, @p1…; regresa la primera columna de la primera fila.</summary>
        public static object Valor(string sql, params object[] valores)
        {
            using (var conexion = Configuracion.conexion)
            using (var comando = new MySqlCommand(sql, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                conexion.Open();
                return comando.ExecuteScalar();
            }
        }

        /// <summary>Renglones de una consulta con parámetros @p0, @p1… en la base del servidor central.</summary>
        public static DataTable Central(string sql, params object[] valores)
        {
            var tabla = new DataTable();
            using (var conexion = Configuracion.conexionInternet)
            using (var comando = new MySqlCommand(sql, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    comando.Parameters.AddWithValue("@p" + i, valores[i]);
                new MySqlDataAdapter(comando).Fill(tabla);
            }
            return tabla;
        }

        /// <summary>
        /// Corre la acción como la sucursal 2: su propia base ferreteria3 en otro servidor (db/start.sh 3307, que arranca
        /// scripts/test.sh) y el mismo central. Cambia conexion1 y sucursal en la configuración que Mono ya cargó.
        /// </summary>
        public static void ComoSucursal2(Action accion)
        {
            object sistema = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var ajustes = ((Configuration)sistema.GetType().GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .GetValue(sistema)).AppSettings.Settings;
            string conexion = ajustes["conexion1"].Value, sucursal = ajustes["sucursal"].Value;
            ajustes["conexion1"].Value = conexion.Replace("Port=3306", "Port=3307");
            ajustes["sucursal"].Value = "2";
            try { accion(); }
            finally { ajustes["conexion1"].Value = conexion; ajustes["sucursal"].Value = sucursal; }
        }

        /// <summary>Código único para los registros que crea cada prueba.</summary>
        public static string Unico(string prefijo)
        {
            return prefijo + DateTime.Now.ToString("HHmmssfff") + new Random().Next(100, 999);
        }
    }
}
