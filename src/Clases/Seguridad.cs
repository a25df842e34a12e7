/*
 * Handles login, permission lookups and the enabling of form controls by permission, using stored
 * procedures reached through the shared Globales.oQuery object. Most database methods fill a
 * four-slot parameter array indexed by Constantes, taking the branch from the "sucursal" app
 * setting. They clear the query object, run the procedure, and return 0 only when it reports
 * success and returns at least one row; the rows stay in Globales.oQuery.Resultado for the caller.
 * IniciarSesion fills the Globales session values and the permission list, and ActivarControles
 * later reads that list to enable menu items and toolbar buttons. Because these methods share one
 * query object, a caller must read the rows before making the next call.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SelbeFen.Modulos;
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace SelbeFen.Clases
{
    public class Seguridad
    {
         //Propiedades públicas
        public string Usuario;
        /// <summary>
        /// Both credentials are read by IniciarSesion and must be set before it is called.
        /// </summary>
        public string Password;
        /// <summary>
        /// Target user for ObtenerPermisosUsuario, AgregarPermisoUsuario and QuitarPermisoUsuario;
        /// ObtenerPermisos instead uses the logged-in user in Globales.Usuario.
        /// </summary>
        public int idUsuario;
        /// <summary>
        /// Permission id that AgregarPermisoUsuario and QuitarPermisoUsuario send in the
        /// search-criterion slot.
        /// </summary>
        public int idPermiso;
        /// <summary>
        /// Parameter id used by ObtenerEstatusParametro and CambiarEstatusParametro; the static
        /// obtenerEstatusParametro takes its own argument instead.
        /// </summary>
        public int parametro;
        /// <summary>
        /// Status value that CambiarEstatusParametro sends in the criterion slot.
        /// </summary>
        public int estatus;

        //Objetos utilizados en los métodos de la clase   
        Colores oColores = new Colores();
        /// <summary>
        /// Separate query object handed to oColores.obtenerColores at login, so loading colours
        /// does not go through Globales.oQuery.
        /// </summary>
        Query oQueryColores = new Query();

        /// <summary>
        /// Returns 0 on success, 1 when the credentials are rejected or the procedure fails or
        /// returns no rows, 2 when the role is not active, and -1 for any other status code.
        /// </summary>
        public int IniciarSesion()
        {

           string[] Parametros = new string[4];
            // Operation 0 of operacionesLogin opens the session; Autorizaciones uses operation 1
            // of the same procedure to check credentials without touching the session globals.
            Parametros[Constantes.Operacion] = "0";
            Parametros[Constantes.CriterioBusqueda] = Usuario;
            Parametros[Constantes.Criterio] = Password;
            // If the "sucursal" key is missing, the AppSettings indexer yields null and ToString
            // throws NullReferenceException before any query runs.
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
            
                // Both checks are needed: the status code is read from row 0, column 0, so at
                // least one row must exist before the switch.
                if (Globales.oQuery.EjecutarAccion("operacionesLogin", Parametros) == 0 && Globales.oQuery.Registros > 0)
                {
                    //Esto permite verificar el tipo de inicio de Sesion realizado 
                    switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                    {
                        case "0":   //Inicio de sesion con exito
                            // Result columns are read by position: 1 is the user id, 2 the name, 3
                            // the branch, 4 the role and 5 to 7 the flags. int.Parse throws
                            // FormatException on a non-numeric value, and nothing here catches it.
                            Globales.Usuario = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                            Globales.nombreUsuario = Globales.oQuery.Resultado.Rows[0][2].ToString();
                            Globales.Sucursal = int.Parse(Globales.oQuery.Resultado.Rows[0][3].ToString());
                            Globales.RolUsuario = int.Parse(Globales.oQuery.Resultado.Rows[0][4].ToString());
                            Globales.Logueado = true;
                            // Any nonzero flag is collapsed to 1, so for example 5 becomes 1 and 0
                            // stays 0; these three globals only ever hold 0 or 1.
                            Globales.Modificar = int.Parse(Globales.oQuery.Resultado.Rows[0][5].ToString()) == 0 ? 0 : 1;
                            Globales.PDF = int.Parse(Globales.oQuery.Resultado.Rows[0][6].ToString()) == 0 ? 0 : 1;
                            Globales.recibirPedidos = int.Parse(Globales.oQuery.Resultado.Rows[0][7].ToString()) == 0 ? 0 : 1;

                            //Inicio para guardar paramtros
                            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                            // Writes the user name into the executable's config file. The
                            // "usuario" key must already exist, or the indexer returns null and
                            // setting Value throws.
                            configuration.AppSettings.Settings["usuario"].Value = Globales.nombreUsuario;
                            configuration.Save(ConfigurationSaveMode.Modified, true);
                            // RefreshSection makes later ConfigurationManager.AppSettings reads
                            // return the saved value instead of the cached one.
                            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
                            //Fin para guardar paramtros

                            obtenerPermisosUsuarioLogueado();
                            oColores.obtenerColores(oQueryColores);
                            return 0;
                            
                        case "1":    //El usuario no existe o no coincide el Usuario y la Contraseña
                            return 1;                       
                        case "2":   //El rol del usuario no activo para llevar a cabo el inicio de sesión
                            return 2;                           
                        default:    //Eror en la autenticación
                            return -1;                            
                    }
                }
                else
                {
                    // A failed call or empty result clears the session globals and returns 1, the
                    // same code as rejected credentials. The "1" case above returns without
                    // clearing them.
                    Globales.Usuario = -1;
                    Globales.nombreUsuario = "";
                    Globales.Sucursal = -1;
                    Globales.RolUsuario = -1;
                    Globales.Logueado = false;
                    return 1;
                }
        }

        /// <summary>
        /// Loads the permission rows of the logged-in user (Globales.Usuario) into
        /// Globales.oQuery.Resultado. It returns -1 both on failure and when the user has no
        /// permissions, because zero rows counts as failure.
        /// </summary>
        public int ObtenerPermisos()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "1";
            Parametros[Constantes.CriterioBusqueda] = "";
            Parametros[Constantes.Criterio] = Globales.Usuario.ToString();
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();

           
            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            { 
              return 0;
            }        
            return -1;
        }

        /// <summary>
        /// Same operation as ObtenerPermisos, but for the user in the idUsuario field, so
        /// permissions of a user other than the logged-in one can be listed.
        /// </summary>
        public int ObtenerPermisosUsuario()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "1";
            Parametros[Constantes.CriterioBusqueda] = "";
            Parametros[Constantes.Criterio] = idUsuario.ToString();
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
                        
            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
                
            }

            return -1;
        }

        /// <summary>
        /// Runs operation 4 with both criteria set to "0"; as with the other lookups, the rows stay
        /// in Globales.oQuery.Resultado and an empty result returns -1.
        /// </summary>
        public int ObtenerTodosLosPermisos()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "4";
            Parametros[Constantes.CriterioBusqueda] = "0";
            Parametros[Constantes.Criterio] = "0";
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
                        
            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }
                
            return -1;
        }

        /// <summary>
        /// Operation 2 grants idPermiso to idUsuario, and operation 3 in QuitarPermisoUsuario
        /// removes it. Both fields must be set first, and success also requires the procedure to
        /// return at least one row.
        /// </summary>
        public int AgregarPermisoUsuario()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "2";
            Parametros[Constantes.CriterioBusqueda] = idPermiso.ToString();
            Parametros[Constantes.Criterio] = idUsuario.ToString();
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();
                        
            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }
                
            return -1;
        }

        public int QuitarPermisoUsuario()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "3";
            Parametros[Constantes.CriterioBusqueda] = idPermiso.ToString();
            Parametros[Constantes.Criterio] = idUsuario.ToString();
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Saves the "reimprimir" setting in the executable's config and refreshes the cached
        /// section. The key must already exist in the file, or the indexer returns null and the
        /// assignment throws.
        /// </summary>
        private void cambiaConfig(string valor)
        {
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            configuration.AppSettings.Settings["reimprimir"].Value = valor;
            configuration.Save(ConfigurationSaveMode.Modified, true);
            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);
        }

        /// <summary>
        /// Método público que se encarga de Activar o Desactivar los botones de los menus y la barra de herramientas
        /// </summary>
        /// <param name="Formulario"></param>
        public void ActivarControles(Form Formulario)
        {
            // Holding permission "99999" writes "1" to "reimprimir", and any other permission set
            // writes "0". This runs on every call, so the config file is saved each time the
            // method runs.
            if (Globales.permisosUsuario.Contains("99999"))
            {
                cambiaConfig("1");
            }
            else 
            {
                cambiaConfig("0");
            }
            // Only controls placed directly on the form are examined; strips nested inside panels
            // or other containers keep their current state.
            foreach (Control c in Formulario.Controls)
            {
                // The comparison is on the exact type, so a class derived from MenuStrip is not
                // matched here, and a MenuStrip is not handled by the ToolStrip branch below
                // either.
                if (typeof(MenuStrip) == c.GetType())
                {
                    MenuStrip ms = (MenuStrip)c;
                    foreach (ToolStripMenuItem tsmi in ms.Items)
                    {
                        procesaMenus(tsmi);
                    }
                }

                if (typeof(ToolStrip) == c.GetType())
                {
                    ToolStrip ts = (ToolStrip)c;
                    for (int i = 0; i < ts.Items.Count; i++)
                    {
                        // Only plain ToolStripButton items are changed; separators, drop-down
                        // buttons and other item types keep their current Enabled state.
                        if (ts.Items[i].GetType() == typeof(ToolStripButton))
                        {
                            // A button with no Tag is always disabled; otherwise its Tag text must
                            // appear in Globales.permisosUsuario for it to be enabled.
                            if (ts.Items[i].Tag != null)
                            {
                                if (Globales.permisosUsuario.Contains(ts.Items[i].Tag.ToString()))
                                    ts.Items[i].Enabled = true;
                                else
                                    ts.Items[i].Enabled = false;
                            }
                            else
                                ts.Items[i].Enabled = false;
                        }
                    }

                }
            }
        }


        /// <summary>
        /// Método utilizado para obtener los permisos de un usuario logueado y almacenarlos en la variable global
        /// </summary>
        private void obtenerPermisosUsuarioLogueado()
        {
            // The list is replaced only when ObtenerPermisos returns 0; when it returns -1, the
            // list keeps whatever it held before.
            if (ObtenerPermisos() == 0)
            {
                Globales.permisosUsuario.Clear();
                foreach (DataRow dr in Globales.oQuery.Resultado.Rows)
                {
                    // Each row adds its first column as text, which is the value ActivarControles
                    // and DeshabilitaControl compare against control Tags.
                    Globales.permisosUsuario.Add(dr[0].ToString());                   
                }
            }
        }
        
        /// <summary>
        /// Invocado por el método ActivarControles utilizado para recorrer los menus de la barra de herramientas de un formulario de Mantenimiento
        /// </summary>
        /// <param name="menu"></param>
        private void procesaMenus(ToolStripMenuItem menu)
        {
            // Each item is evaluated before its children, and recursion descends only through
            // ToolStripMenuItem children, skipping separators and other item types.
            DeshabilitaControl(menu);
            if (menu.HasDropDownItems)
            {
                for (int i = 0; i< menu.DropDownItems.Count; i++)
                {
                    if (typeof(ToolStripMenuItem) == menu.DropDownItems[i].GetType())
                    {
                        procesaMenus(menu.DropDownItems[i] as ToolStripMenuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Invocado por el método procesaMenus utilizado para intercambiar los permisos de un menu
        /// </summary>
        /// <param name="menu"></param>
        private void DeshabilitaControl(ToolStripMenuItem menu)
        {
            
            // When no user is logged in (Globales.Usuario of 0 or less), menus are left exactly as
            // they are.
            if (Globales.Usuario > 0)
            {
                try
                {
                    
                    // Tag "0" marks a menu open to everyone, while a Tag such as "15" enables the
                    // menu only if "15" is in the permission list. A null or non-numeric Tag
                    // throws, and the catch disables the item.
                    if (Int32.Parse(menu.Tag.ToString()) == 0)
                        menu.Enabled = true;
                    else if (Globales.permisosUsuario.Contains(menu.Tag.ToString()))
                        menu.Enabled = true;
                    else
                        menu.Enabled = false;
                }
                catch
                {
                    menu.Enabled = false;
                }
            }

        }
        //Método público utilizado en los formularios donde se requiere una autorización para realizar un movimiento
        public int Autorizaciones(ref int idUsuarioAutoriza, string usuario, string password)
        {            
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "1";
            Parametros[Constantes.CriterioBusqueda] = usuario;
            Parametros[Constantes.Criterio] = password;
            // Unlike the other calls in this class, the branch code is upper-cased before it is
            // sent.
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString().ToUpper();
            Globales.oQuery.Limpiar();
            
            if (Globales.oQuery.EjecutarAccion("operacionesLogin", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {                
                //Esto permite verificar el tipo de inicio de Sesion realizado 
                switch (Globales.oQuery.Resultado.Rows[0][0].ToString())
                {
                    case "0":   //Inicio de sesion con exito
                        idUsuarioAutoriza = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                        return 0;                       
                    case "1":    //El usuario no existe o no coincide el Usuario y la Contraseña
                        MessageBox.Show("El Usuario especificado no se encontró.", "Seguridad");
                        return -1;                        
                    case "2":   //El rol del usuario no activo para llevar a cabo el inicio de sesión
                        MessageBox.Show("La contraseña especificada es incorrecta.", "Seguridad");
                        return -1;                       
                    // Status "3" is handled only here; IniciarSesion treats the same value as an
                    // unknown status and returns -1.
                    case "3":
                        MessageBox.Show("El usuario no esta Autorizado para este movimiento.", "Seguridad");
                        return -1;
                    default:    //Eror en la autenticación
                       MessageBox.Show("Error desconocido.", "Seguridad");
                        return -1;                            
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Operation 5 lists the parameters. ObtenerEstatusParametro (operation 6) reads the one
        /// named by the parametro field, and CambiarEstatusParametro (operation 7) sends estatus
        /// for it; all three leave their rows in Globales.oQuery.Resultado.
        /// </summary>
        public int ObtenerTodosLosParametros()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "5";
            Parametros[Constantes.CriterioBusqueda] = "0";
            Parametros[Constantes.Criterio] = "0";
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }

            return -1;
        }

        public int ObtenerEstatusParametro()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "6";
            Parametros[Constantes.CriterioBusqueda] = parametro.ToString();
            Parametros[Constantes.Criterio] = "0";
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }

            return -1;
        }

        public int CambiarEstatusParametro()
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "7";
            Parametros[Constantes.CriterioBusqueda] = parametro.ToString();
            Parametros[Constantes.Criterio] = estatus.ToString();
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQuery.Limpiar();

            if (Globales.oQuery.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQuery.Registros > 0)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Static lookup (operation 8) through Globales.oQueryParametros rather than
        /// Globales.oQuery, so it does not replace the rows another method left in Globales.oQuery.
        /// It returns false when the call fails or finds no row.
        /// </summary>
        public static bool obtenerEstatusParametro(int parametro)
        {
            string[] Parametros = new string[4];
            Parametros[Constantes.Operacion] = "8";
            Parametros[Constantes.CriterioBusqueda] = parametro.ToString();
            Parametros[Constantes.Criterio] = "0";
            Parametros[Constantes.AccionStoredProcedure] = ConfigurationManager.AppSettings["sucursal"].ToString();
            Globales.oQueryParametros.Limpiar();

            if (Globales.oQueryParametros.EjecutarAccion("accionesPermisos", Parametros) == 0 && Globales.oQueryParametros.Registros > 0)
            {
                // Only the first row's activo column is read, and its text must be true or false;
                // any other value, such as 1, makes bool.Parse throw FormatException.
                return bool.Parse(Globales.oQueryParametros.Resultado.Rows[0]["activo"].ToString().ToLower());
            }

            return false;
        }
    }
}
