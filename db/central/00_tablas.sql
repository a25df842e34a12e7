-- Tablas del servidor central (base de datos central, conexion2): los catálogos que las sucursales
-- copian (Guardar…Internet, frmCambiosSucursales), la cola de sincronización y las notificaciones.
-- Las sucursales envían sus propios ids, así que los catálogos tienen llave (id, idSucursal).
-- Mismas columnas que en la sucursal (db/local/00_tablas.sql). Idempotente.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE TABLE IF NOT EXISTS mensajesGenerales (
  codigo      VARCHAR(10)  NOT NULL,
  descripcion VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (codigo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- La alta central (Sucursal.cs) no manda id: AUTO_INCREMENT. fax recibe el texto 'False'.
CREATE TABLE IF NOT EXISTS sucursal (
  idSucursal       INT          NOT NULL AUTO_INCREMENT,
  descripcion      VARCHAR(100) NOT NULL DEFAULT '',
  telefono         VARCHAR(30)  NOT NULL DEFAULT '',
  fax              VARCHAR(30)  NOT NULL DEFAULT '',
  email            VARCHAR(100) NOT NULL DEFAULT '',
  direccion        VARCHAR(255) NOT NULL DEFAULT '',
  propietario      VARCHAR(100) NOT NULL DEFAULT '',
  estatus          INT          NOT NULL DEFAULT 1,
  tituloEmpresa    VARCHAR(255) NOT NULL DEFAULT '',
  subTituloEmpresa VARCHAR(255) NOT NULL DEFAULT '',
  direccionEmpresa VARCHAR(255) NOT NULL DEFAULT '',
  municipioEmpresa VARCHAR(255) NOT NULL DEFAULT '',
  rfcEmpresa       VARCHAR(20)  NOT NULL DEFAULT '',
  PRIMARY KEY (idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS productos (
  idProducto           INT           NOT NULL,
  idSucursal           INT           NOT NULL,
  codigoInterno        VARCHAR(50)   NOT NULL DEFAULT '',
  codigoBarra          VARCHAR(50)   NOT NULL DEFAULT '',
  descripcion          VARCHAR(255)  NOT NULL DEFAULT '',
  descripcion2         VARCHAR(255)  NOT NULL DEFAULT '',
  precioVenta          DECIMAL(12,2) NOT NULL DEFAULT 0,
  precioCompra         DECIMAL(12,2) NOT NULL DEFAULT 0,
  iva                  DECIMAL(6,2)  NOT NULL DEFAULT 0,
  idLinea              INT           NOT NULL DEFAULT 0,
  idMarca              INT           NOT NULL DEFAULT 0,
  idProveedor          INT           NOT NULL DEFAULT 0,
  fechaAlta            DATE          NULL     DEFAULT (CURDATE()),
  reorden              DECIMAL(12,3) NOT NULL DEFAULT 0,
  ubicacion            VARCHAR(50)   NOT NULL DEFAULT '',
  existencia           DECIMAL(12,3) NOT NULL DEFAULT 0,
  estatus              INT           NOT NULL DEFAULT 1,
  estatusProducto      INT           NOT NULL DEFAULT 1,
  productoReferencia   INT           NOT NULL DEFAULT 0,
  cantidadVenta        DECIMAL(12,3) NOT NULL DEFAULT 1,
  codigoCompuesto      VARCHAR(20)   NOT NULL DEFAULT '000-000-0000',
  esPropio             INT           NOT NULL DEFAULT 0,
  esEstacionario       INT           NOT NULL DEFAULT 0,
  diasEntregaProveedor DECIMAL(8,2)  NOT NULL DEFAULT 0,
  diasSeguridad        DECIMAL(8,2)  NOT NULL DEFAULT 0,
  cicloRevision        DECIMAL(8,2)  NOT NULL DEFAULT 0,
  disponibleEnSucursal INT           NOT NULL DEFAULT 1,
  campoAux             VARCHAR(255)  NOT NULL DEFAULT '',
  clasificacion        VARCHAR(5)    NOT NULL DEFAULT '',
  flujoProducto        INT           NOT NULL DEFAULT 0,
  promedioVentaDiario  DECIMAL(12,3) NOT NULL DEFAULT 0,
  minimo               DECIMAL(12,3) NOT NULL DEFAULT 0,
  maximo               DECIMAL(12,3) NOT NULL DEFAULT 0,
  PRIMARY KEY (idProducto, idSucursal),
  KEY ixProductosCodigoInterno (codigoInterno, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS municipios (
  idMunicipio      INT          NOT NULL,
  idSucursal       INT          NOT NULL,
  descripcion      VARCHAR(100) NOT NULL DEFAULT '',
  idEstado         INT          NOT NULL DEFAULT 0,
  estatus          INT          NOT NULL DEFAULT 1,
  estatusMunicipio INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idMunicipio, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS catalogogastos (
  idGasto      INT          NOT NULL,
  idSucursal   INT          NOT NULL,
  descripcion  VARCHAR(150) NOT NULL DEFAULT '',
  estatus      INT          NOT NULL DEFAULT 1,
  estatusgasto INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idGasto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS proveedores (
  idProveedor      INT          NOT NULL,
  idSucursal       INT          NOT NULL,
  descripcion      VARCHAR(150) NOT NULL DEFAULT '',
  telefono         VARCHAR(30)  NOT NULL DEFAULT '',
  telefono2        VARCHAR(30)  NOT NULL DEFAULT '',
  fax              VARCHAR(30)  NOT NULL DEFAULT '',
  direccion        VARCHAR(255) NOT NULL DEFAULT '',
  estatus          INT          NOT NULL DEFAULT 1,
  nemonico         VARCHAR(30)  NOT NULL DEFAULT '',    -- los cambios centrales buscan por nemonico
  Observaciones    VARCHAR(255) NOT NULL DEFAULT '',
  contacto         VARCHAR(100) NOT NULL DEFAULT '',
  estatusProveedor INT          NOT NULL DEFAULT 0,
  condicion        INT          NOT NULL DEFAULT 0,
  email            VARCHAR(100) NOT NULL DEFAULT '',
  rfc              VARCHAR(20)  NOT NULL DEFAULT '',
  PRIMARY KEY (idProveedor, idSucursal),
  KEY ixProveedoresNemonico (nemonico)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS lineas (
  idLinea      INT          NOT NULL,
  idSucursal   INT          NOT NULL,
  descripcion  VARCHAR(100) NOT NULL DEFAULT '',
  estatus      INT          NOT NULL DEFAULT 1,
  estatusLinea INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idLinea, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS marcas (
  idMarca      INT          NOT NULL,
  idSucursal   INT          NOT NULL,
  descripcion  VARCHAR(100) NOT NULL DEFAULT '',
  estatus      INT          NOT NULL DEFAULT 1,
  estatusMarca INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idMarca, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS empleados (
  idEmpleado        INT          NOT NULL,
  idSucursal        INT          NOT NULL,
  nombre            VARCHAR(60)  NOT NULL DEFAULT '',
  paterno           VARCHAR(60)  NOT NULL DEFAULT '',
  materno           VARCHAR(60)  NOT NULL DEFAULT '',
  estatus           INT          NOT NULL DEFAULT 1,
  fechaRegistro     DATE         NULL DEFAULT (CURDATE()),
  fechaModificacion DATE         NULL DEFAULT (CURDATE()),
  telefono          VARCHAR(30)  NOT NULL DEFAULT '',
  direccion         VARCHAR(255) NOT NULL DEFAULT '',
  idCategoria       INT          NOT NULL DEFAULT 1,
  estatusEmpleado   INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idEmpleado, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Los nombres de usuario se repiten entre sucursales: sin UNIQUE en usuario.
CREATE TABLE IF NOT EXISTS usuarios (
  idUsuario      INT          NOT NULL,
  idSucursal     INT          NOT NULL,
  usuario        VARCHAR(50)  NOT NULL DEFAULT '',
  password       VARCHAR(100) NOT NULL DEFAULT '',
  estatus        INT          NOT NULL DEFAULT 1,
  intentos       INT          NOT NULL DEFAULT 0,
  idEmpleado     INT          NOT NULL DEFAULT 0,
  idRol          INT          NOT NULL DEFAULT 0,
  fechaRegistro  DATE         NULL DEFAULT (CURDATE()),
  estatusUsuario INT          NOT NULL DEFAULT 1,
  modificar      INT          NOT NULL DEFAULT 0,
  pdf            INT          NOT NULL DEFAULT 0,
  recibirPedidos INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (idUsuario, idSucursal),
  KEY ixUsuariosUsuario (usuario)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS colonias (
  idColonia      INT           NOT NULL,
  idSucursal     INT           NOT NULL,
  descripcion    VARCHAR(100)  NOT NULL DEFAULT '',
  idMunicipio    INT           NOT NULL DEFAULT 0,
  estatus        INT           NOT NULL DEFAULT 1,
  flete          DECIMAL(12,2) NOT NULL DEFAULT 0,
  parametro      DECIMAL(12,2) NOT NULL DEFAULT 0,
  cp             VARCHAR(10)   NOT NULL DEFAULT '',
  fleteDomingo   DECIMAL(12,2) NOT NULL DEFAULT 0,
  estatusColonia INT           NOT NULL DEFAULT 0,
  nemonico       VARCHAR(30)   NOT NULL DEFAULT '',
  PRIMARY KEY (idColonia, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS clientes (
  idCliente      INT           NOT NULL,
  idSucursal     INT           NOT NULL,
  descripcion    VARCHAR(150)  NOT NULL DEFAULT '',
  telefono       VARCHAR(30)   NOT NULL DEFAULT '',
  celular        VARCHAR(30)   NOT NULL DEFAULT '',
  direccion      VARCHAR(255)  NOT NULL DEFAULT '',
  fechaRegistro  DATE          NULL DEFAULT (CURDATE()),
  tipoCliente    INT           NOT NULL DEFAULT 0,
  rfcCliente     VARCHAR(20)   NOT NULL DEFAULT '',
  estatus        INT           NOT NULL DEFAULT 1,
  referencias    VARCHAR(255)  NOT NULL DEFAULT '',
  recibe         VARCHAR(100)  NOT NULL DEFAULT '',
  fecha2         DATE          NULL DEFAULT (CURDATE()),
  idMunicipio    INT           NOT NULL DEFAULT 0,
  idColonia      INT           NOT NULL DEFAULT 0,
  idCp           INT           NOT NULL DEFAULT 0,
  alerta         VARCHAR(255)  NOT NULL DEFAULT '',
  entrecalles    VARCHAR(255)  NOT NULL DEFAULT '',
  estatusCliente INT           NOT NULL DEFAULT 0,
  email          VARCHAR(100)  NOT NULL DEFAULT '',
  limiteCredito  DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (idCliente, idSucursal),
  KEY ixClientesTelefono (telefono)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Cola de cambios entre sucursales. accion guarda fragmentos SQL con ´ en lugar de comillas
-- (formato que lee frmCambiosSucursales).
CREATE TABLE IF NOT EXISTS accionesejecutar (
  idAccion   INT         NOT NULL AUTO_INCREMENT,
  tipoAccion INT         NOT NULL DEFAULT 0,           -- 1-8
  accion     TEXT        CHARACTER SET utf8mb4 NOT NULL,
  idSucursal INT         NOT NULL DEFAULT 0,           -- sucursal de origen
  maquina    VARCHAR(64) NOT NULL DEFAULT '',
  fecha      DATETIME    NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (idAccion),
  KEY ixAccionesTipo (tipoAccion, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Acciones ya aplicadas por cada sucursal (puede repetirse un par; por eso llave propia).
CREATE TABLE IF NOT EXISTS accionesSucursal (
  idAccionSucursal INT         NOT NULL AUTO_INCREMENT,
  idSucursal       INT         NOT NULL DEFAULT 0,
  idAccion         INT         NOT NULL DEFAULT 0,
  fecha            DATETIME    NOT NULL DEFAULT CURRENT_TIMESTAMP,
  maquina          VARCHAR(64) NOT NULL DEFAULT '',
  PRIMARY KEY (idAccionSucursal),
  KEY ixAccionesSucursal (idSucursal, idAccion)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS notificaciones (
  idNotificacion INT          NOT NULL AUTO_INCREMENT,
  tipo           VARCHAR(50)  NOT NULL DEFAULT '',
  descripcion    VARCHAR(500) NOT NULL DEFAULT '',
  usuario        VARCHAR(100) NOT NULL DEFAULT '',
  fechaHora      DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  sucursal       INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (idNotificacion),
  KEY ixNotificacionesSucursal (sucursal, fechaHora)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
