using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SelbeFen.Modulos;
using MySql.Data.MySqlClient;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Product of the branch. Every method fills the 29 positional parameters of
    /// "accionesProductos" (see Parametros) and returns 0 on success, 1 on failure.
    /// Operations: 0 list, 1 look up by barcode or internal code for a sale, 2 insert, 3 update,
    /// 4 read one by idProducto, 5 delete, 6 stock of a code.
    /// </summary>
    public class Productos
    {
        /// <summary>
        /// Colour of the product's row in frmProductos; the order is that of cboFlujoProducto.
        /// </summary>
        public enum FlujoProducto
        {
            NEGRO = 0,
            AZUL = 1,
            NARANJA = 2,
            AMARILLO = 3,
            ROJO = 4,
            VERDE = 5
        }

        public int idProducto;
        public string codigoInterno;
        public string codigoBarra;
        public string descripcion;
        public string descripcion2;
        public double precioVenta;
        public double precioCompra;
        public double iva;
        public int idLinea;
        public int idMarca;
        public int idProveedor;
        public string fechaAlta;
        public double reorden;
        public string ubicacion;
        public double cantidad;
        public double existencia;
        public int productoReferencia;
        public string productoReferenciadoCodigoInterno = "0";
        public double cantidadVenta;
        public string codigoCompuesto;
        public int esPropio;
        public int esEstacionario;
        public double diasEntregaProveedor;
        public double diasSeguridad;
        public double cicloRevision;
        public int disponibleEnSucursal;
        public string campoAux;
        public string clasificacion;
        public FlujoProducto flujoProducto;
        public double promedioVentaDiario;
        public double minimo;
        public double maximo;

        private string[] Parametros(int operacion)
        {
            return new string[29] { operacion.ToString(), idProducto.ToString(), codigoInterno, codigoBarra, descripcion, descripcion2,
                precioVenta.ToString(), precioCompra.ToString(), iva.ToString(), idLinea.ToString(), idMarca.ToString(), idProveedor.ToString(),
                fechaAlta, reorden.ToString(), ubicacion, cantidad.ToString(), productoReferencia.ToString(), cantidadVenta.ToString(),
                codigoCompuesto, esPropio.ToString(), esEstacionario.ToString(), diasEntregaProveedor.ToString(), diasSeguridad.ToString(),
                cicloRevision.ToString(), disponibleEnSucursal.ToString(), campoAux, clasificacion, ((int)flujoProducto).ToString(),
                ConfigurationManager.AppSettings["sucursal"].ToString() };
        }

        /// <summary>
        /// Runs the operation and reports whether at least one row came back.
        /// </summary>
        private bool Ejecutar(string[] parametros)
        {
            Globales.oQuery.Limpiar();
            try
            {
                return Globales.oQuery.EjecutarAccion("accionesProductos", parametros) == 0 && Globales.oQuery.Registros > 0;
            }
            catch
            {
                return false;
            }
        }

        private static double Numero(DataRow fila, string columna)
        {
            return double.Parse(fila[columna].ToString());
        }

        /// <summary>
        /// Products of the branch whose description starts with descripcion ("" = all). Rows stay in
        /// Globales.oQuery.Resultado: idProducto, codigoInterno, descripcion, precioVenta, flujoProducto.
        /// </summary>
        public int obtenerProductos()
        {
            return Ejecutar(Parametros(0)) ? 0 : 1;
        }

        /// <summary>
        /// Finds an active product whose barcode equals codigoBarra or whose internal code equals
        /// codigoInterno; existencia is the stock of the product that holds it (productoReferencia).
        /// </summary>
        public int BuscarProductoVenta()
        {
            if (!Ejecutar(Parametros(1))) return 1;
            DataRow fila = Globales.oQuery.Resultado.Rows[0];
            codigoInterno = fila["codigoInterno"].ToString();
            codigoBarra = fila["codigoBarra"].ToString();
            descripcion = fila["descripcion"].ToString();
            precioVenta = Numero(fila, "precioVenta");
            idProducto = int.Parse(fila["idProducto"].ToString());
            existencia = Numero(fila, "existencia");
            return 0;
        }

        public int BuscarProducto()
        {
            if (!Ejecutar(Parametros(4))) return 1;
            DataRow fila = Globales.oQuery.Resultado.Rows[0];
            idProducto = int.Parse(fila["idProducto"].ToString());
            codigoInterno = fila["codigoInterno"].ToString();
            codigoBarra = fila["codigoBarra"].ToString();
            descripcion = fila["descripcion"].ToString();
            descripcion2 = fila["descripcion2"].ToString();
            precioCompra = Numero(fila, "precioCompra");
            precioVenta = Numero(fila, "precioVenta");
            iva = Numero(fila, "iva");
            fechaAlta = fila["fechaAlta"].ToString();
            existencia = Numero(fila, "existencia");
            cantidad = existencia;
            reorden = Numero(fila, "reorden");
            ubicacion = fila["ubicacion"].ToString();
            idLinea = int.Parse(fila["idLinea"].ToString());
            idMarca = int.Parse(fila["idMarca"].ToString());
            idProveedor = int.Parse(fila["idProveedor"].ToString());
            esPropio = int.Parse(fila["esPropio"].ToString());
            esEstacionario = int.Parse(fila["esEstacionario"].ToString());
            codigoCompuesto = fila["codigoCompuesto"].ToString();
            cantidadVenta = Numero(fila, "cantidadVenta");
            clasificacion = fila["clasificacion"].ToString();
            promedioVentaDiario = Numero(fila, "promedioVentaDiario");
            diasEntregaProveedor = Numero(fila, "diasEntregaProveedor");
            diasSeguridad = Numero(fila, "diasSeguridad");
            cicloRevision = Numero(fila, "cicloRevision");
            minimo = Numero(fila, "minimo");
            maximo = Numero(fila, "maximo");
            disponibleEnSucursal = int.Parse(fila["disponibleEnSucursal"].ToString());
            flujoProducto = (FlujoProducto)int.Parse(fila["flujoProducto"].ToString());
            productoReferencia = int.Parse(fila["productoReferencia"].ToString());
            campoAux = fila["campoAux"].ToString();
            return 0;
        }

        /// <summary>
        /// Stock of the product whose internal code or barcode is in codigoInterno/codigoBarra.
        /// </summary>
        public int BuscarCantidadVenta()
        {
            if (!Ejecutar(Parametros(6))) return 1;
            existencia = Numero(Globales.oQuery.Resultado.Rows[0], "existencia");
            return 0;
        }

        /// <summary>
        /// Inserts (Globales.Accion == Globales.Nuevo) or updates the product. The result row is status (0 ok,
        /// 1 refused: the internal code is already in use) and the idProducto. Under parameter 2
        /// the product is mirrored on the central server and queued for the other branches.
        /// </summary>
        public int GuardarProducto()
        {
            string[] parametros = Parametros(Globales.Accion == Globales.Nuevo ? 2 : 3);
            if (!Ejecutar(parametros)) return 1;
            if (Globales.oQuery.Resultado.Rows[0][0].ToString() != "0")
            {
                MessageBox.Show("No se pudo guardar el producto. Verifique que el código interno no exista.", "Productos");
                return 1;
            }
            idProducto = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
            parametros[1] = idProducto.ToString();
            if (Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_PRODUCTOS))
                GuardarProductoInternet(parametros, parametros[0] == "2" ? 1 : 2, parametros[0] == "2" ? TextoAlta(parametros) : TextoCambio(parametros));
            return 0;
        }

        /// <summary>
        /// Deletes the product (estatus 0; its internal code gets the suffix "-EL" so it can be used
        /// again). The result row is status and the former internal code.
        /// </summary>
        public int EliminarProductos()
        {
            string[] parametros = Parametros(5);
            if (!Ejecutar(parametros) || Globales.oQuery.Resultado.Rows[0][0].ToString() != "0") return 1;
            parametros[2] = Globales.oQuery.Resultado.Rows[0][1].ToString();
            if (Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_PRODUCTOS))
                GuardarProductoInternet(parametros, 2, string.Format("update productos set estatus=0,codigoInterno=concat(codigoInterno,'-EL') where codigoInterno='{0}';", Texto(parametros[2])));
            return 0;
        }

        /// <summary>
        /// Central procedure "accionesProductosInternet": the same 29 values, then tipoAccion, the
        /// queued text (quotes stored as ´, the format frmCambiosSucursales reads) and the machine.
        /// </summary>
        private void GuardarProductoInternet(string[] parametros, int tipoAccion, string accion)
        {
            string[] p = new string[32];
            parametros.CopyTo(p, 0);
            p[29] = tipoAccion.ToString();
            p[30] = accion.Replace("'", "´");
            p[31] = Environment.MachineName;
            Globales.oQueryInternet.Limpiar();
            Globales.oQueryInternet.EjecutarAccion("accionesProductosInternet", p);
        }

        private static string Texto(string valor)
        {
            return MySqlHelper.EscapeString(valor ?? "");
        }

        private static string Numero(string valor)
        {
            return double.Parse(valor).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Tuple for productos(idProducto,codigoInterno,codigoBarra,descripcion,precioVenta,iva,idLinea,
        /// idMarca,idProveedor,precioCompra,fechaAlta,descripcion2,reorden,ubicacion,existencia,estatus,
        /// idSucursal,estatusProducto,productoReferencia,cantidadVenta,codigoCompuesto); the receiving
        /// branch puts its own id, branch and referenced product in the placeholders, and starts at 0 stock.
        /// </summary>
        private string TextoAlta(string[] p)
        {
            return string.Format("('idProductoNuevo','{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}','0','1','sucursalProductoNuevo','1','@@@productoReferenciadoCodigoInterno={13}@@@@','{14}','{15}')",
                Texto(p[2]), Texto(p[3]), Texto(p[4]), Numero(p[6]), Numero(p[8]), p[9], p[10], p[11], Numero(p[7]), Texto(p[12]),
                Texto(p[5]), Numero(p[13]), Texto(p[14]), Texto(productoReferenciadoCodigoInterno ?? "0"), Numero(p[17]), Texto(p[18]));
        }

        /// <summary>
        /// Update matched by internal code; productoReferencia carries the referenced product's
        /// internal code (its own when it references none) and must stay right before "where".
        /// </summary>
        private string TextoCambio(string[] p)
        {
            string referencia = productoReferenciadoCodigoInterno == null || productoReferenciadoCodigoInterno == "0" ? p[2] : productoReferenciadoCodigoInterno;
            return string.Format("update productos set descripcion='{0}',precioVenta='{1}',codigoBarra='{2}',descripcion2='{3}',precioCompra='{4}',idLinea='{5}',idMarca='{6}',idProveedor='{7}',reorden='{8}',ubicacion='{9}',cantidadVenta='{10}',codigoCompuesto='{11}',productoReferencia='{12}' where codigoInterno='{13}';",
                Texto(p[4]), Numero(p[6]), Texto(p[3]), Texto(p[5]), Numero(p[7]), p[9], p[10], p[11], Numero(p[13]), Texto(p[14]),
                Numero(p[17]), Texto(p[18]), Texto(referencia), Texto(p[2]));
        }
    }
}
