using System;
using System.Data;
using System.Configuration;
using SelbeFen.Modulos;

namespace SelbeFen.Clases
{
    /// <summary>
    /// Catálogo de clientes (procedimiento accionesClientes, 19 valores): 0 lista, 1 un cliente, 2 alta, 3 cambios.
    /// Con el parámetro 3 (AFECTAR_INTERNET_CLIENTES) cada alta o cambio se copia al servidor central y se
    /// deja en accionesejecutar (tipoAccion 7 alta, 8 cambio) para las demás sucursales.
    /// </summary>
    public class Clientes
    {
        public int idCliente;
        public string descripcion;
        public string telefono;
        /// <summary>Teléfono con el que se cargó el cliente: las demás sucursales lo buscan por él en un cambio.</summary>
        public string telefonoAnterior;
        public string celular;
        public string direccion;
        public int tipoCliente;
        public string rfcCliente;
        public int estatus;
        public string referencias;
        public string recibe;
        public int idMunicipio;
        public int idColonia;
        public int idCp;
        public string alerta;
        public string entrecalles;
        public string email;
        public double limiteCredito;
        public int idEstado;

        private string[] Parametros(string operacion)
        {
            return new string[19] { operacion, idCliente.ToString(), descripcion, telefono, celular, direccion, tipoCliente.ToString(),
                rfcCliente, estatus.ToString(), referencias, recibe, idMunicipio.ToString(), idColonia.ToString(), idCp.ToString(),
                alerta, entrecalles, email, limiteCredito.ToString(), ConfigurationManager.AppSettings["sucursal"].ToString() };
        }

        /// <summary>Todos los clientes (idCliente, descripcion, telefono) quedan en Globales.oQuery.Resultado.</summary>
        public int ObtenerClientes()
        {
            Globales.oQuery.Limpiar();
            if (Globales.oQuery.EjecutarAccion("accionesClientes", Parametros("0")) == 0 && Globales.oQuery.Registros > 0) return 0;
            return 1;
        }

        public int BuscarCliente()
        {
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesClientes", Parametros("1")) == 0 && Globales.oQuery.Registros > 0)
                {
                    DataRow row = Globales.oQuery.Resultado.Rows[0];
                    descripcion = row["descripcion"].ToString();
                    telefono = telefonoAnterior = row["telefono"].ToString();
                    celular = row["celular"].ToString();
                    direccion = row["direccion"].ToString();
                    tipoCliente = int.Parse(row["tipoCliente"].ToString());
                    rfcCliente = row["rfcCliente"].ToString();
                    estatus = int.Parse(row["estatus"].ToString());
                    referencias = row["referencias"].ToString();
                    recibe = row["recibe"].ToString();
                    idMunicipio = int.Parse(row["idMunicipio"].ToString());
                    idColonia = int.Parse(row["idColonia"].ToString());
                    idCp = int.Parse(row["idCp"].ToString());
                    alerta = row["alerta"].ToString();
                    entrecalles = row["entrecalles"].ToString();
                    email = row["email"].ToString();
                    limiteCredito = double.Parse(row["limiteCredito"].ToString());
                    idEstado = int.Parse(row["idEstado"].ToString());
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }

        /// <summary>Globales.Accion 2 da de alta (idCliente recibe el nuevo), cualquier otro valor guarda cambios.</summary>
        public int GuardarCliente()
        {
            string[] parametros = Parametros(Globales.Accion == Globales.Nuevo ? "2" : "3");
            Globales.oQuery.Limpiar();
            try
            {
                if (Globales.oQuery.EjecutarAccion("accionesClientes", parametros) == 0 && Globales.oQuery.Registros > 0
                    && Globales.oQuery.Resultado.Rows[0][0].ToString() == "0")
                {
                    idCliente = int.Parse(Globales.oQuery.Resultado.Rows[0][1].ToString());
                    if (Globales.estatusParametro((int)Globales.Parametros.AFECTAR_INTERNET_CLIENTES))
                        GuardarClienteInternet(parametros[0] == "2" ? "7" : "8", parametros[18]);
                    telefonoAnterior = telefono;
                    return 0;
                }
            }
            catch { return 1; }
            return 1;
        }

        /// <summary>
        /// El procedimiento central recibe los valores y arma él mismo el texto de accionesejecutar en el formato
        /// que lee frmCambiosSucursales.
        /// </summary>
        private void GuardarClienteInternet(string tipoAccion, string sucursal)
        {
            string[] parametros = { tipoAccion, idCliente.ToString(), descripcion, telefono, celular, direccion, tipoCliente.ToString(),
                rfcCliente, estatus.ToString(), referencias, recibe, idMunicipio.ToString(), idColonia.ToString(), idCp.ToString(),
                alerta, entrecalles, sucursal, Environment.MachineName, telefonoAnterior };
            Globales.oQueryInternet.Limpiar();
            Globales.oQueryInternet.EjecutarAccion("sincronizarClientes", parametros);
        }
    }
}
