-- Tablas de la base de datos de sucursal (ferreteria3).
-- Idempotente: CREATE TABLE IF NOT EXISTS (un cambio de columnas en una tabla ya creada necesita
-- ALTER TABLE ... ADD COLUMN IF NOT EXISTS en un archivo posterior, o borrar .db/).
-- Tipos: INT para todo lo que la aplicación lee con int.Parse, TINYINT(1) solo para
-- parametros.activo y pedidos.esFrente, DECIMAL para importes y cantidades.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE TABLE IF NOT EXISTS mensajesGenerales (
  codigo      VARCHAR(10)  NOT NULL,
  descripcion VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (codigo)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS configuracionImpresoras (
  nombreEquipo    VARCHAR(64)  NOT NULL,
  tipoImpresora   VARCHAR(40)  NOT NULL,
  nombreImpresora VARCHAR(255) NOT NULL DEFAULT '',
  idSucursal      INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (nombreEquipo, tipoImpresora)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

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
  idProducto           INT           NOT NULL AUTO_INCREMENT,
  idSucursal           INT           NOT NULL,
  codigoInterno        VARCHAR(50)   NOT NULL DEFAULT '',
  codigoBarra          VARCHAR(50)   NOT NULL DEFAULT '',
  descripcion          VARCHAR(255)  NOT NULL DEFAULT '',
  descripcion2         VARCHAR(255)  NOT NULL DEFAULT '',
  precioVenta          DECIMAL(12,2) NOT NULL DEFAULT 0,   -- incluye IVA
  precioCompra         DECIMAL(12,2) NOT NULL DEFAULT 0,
  iva                  DECIMAL(6,2)  NOT NULL DEFAULT 0,
  idLinea              INT           NOT NULL DEFAULT 0,
  idMarca              INT           NOT NULL DEFAULT 0,
  idProveedor          INT           NOT NULL DEFAULT 0,
  fechaAlta            DATE          NULL     DEFAULT (CURDATE()),
  reorden              DECIMAL(12,3) NOT NULL DEFAULT 0,
  ubicacion            VARCHAR(50)   NOT NULL DEFAULT '',    -- zona de conteo
  existencia           DECIMAL(12,3) NOT NULL DEFAULT 0,
  estatus              INT           NOT NULL DEFAULT 1,     -- 1 activo
  estatusProducto      INT           NOT NULL DEFAULT 1,
  productoReferencia   INT           NOT NULL DEFAULT 0,     -- idProducto que guarda la existencia (él mismo si no hay referencia)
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
  flujoProducto        INT           NOT NULL DEFAULT 0,     -- 0-5
  promedioVentaDiario  DECIMAL(12,3) NOT NULL DEFAULT 0,
  minimo               DECIMAL(12,3) NOT NULL DEFAULT 0,
  maximo               DECIMAL(12,3) NOT NULL DEFAULT 0,
  PRIMARY KEY (idProducto, idSucursal),
  KEY ixProductosCodigoInterno (codigoInterno, idSucursal),
  KEY ixProductosCodigoBarra (codigoBarra)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS pedidos (
  idPedido         INT           NOT NULL AUTO_INCREMENT,
  idSucursal       INT           NOT NULL,
  esFrente         TINYINT(1)    NOT NULL DEFAULT 0,
  idCliente        INT           NOT NULL DEFAULT 0,
  telefono         VARCHAR(30)   NOT NULL DEFAULT '',
  monto            DECIMAL(12,2) NOT NULL DEFAULT 0,
  descuento        DECIMAL(12,2) NOT NULL DEFAULT 0,
  idUsuario        INT           NOT NULL DEFAULT 0,
  nombreUsuario    VARCHAR(100)  NOT NULL DEFAULT '',
  direccionEntrega VARCHAR(255)  NOT NULL DEFAULT '',
  referencias      VARCHAR(255)  NOT NULL DEFAULT '',
  recibe           VARCHAR(100)  NOT NULL DEFAULT '',
  entrega          VARCHAR(100)  NOT NULL DEFAULT '',
  entreCalles      VARCHAR(255)  NOT NULL DEFAULT '',
  estatus          INT           NOT NULL DEFAULT 0,
  tipoNota         INT           NOT NULL DEFAULT 1,     -- 1 pedido, 2 crédito, 3 mayoreo, 4 nota sin envío
  fecha            DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  flete            DECIMAL(12,2) NOT NULL DEFAULT 0,
  impreso          INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (idPedido, idSucursal),
  KEY ixPedidosCliente (idCliente)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS informacionpedido (
  idPedido          INT          NOT NULL,
  idSucursalOrigen  INT          NOT NULL,
  idSucursalDestino INT          NOT NULL,
  fechaImpresion    DATETIME     NULL DEFAULT NULL,
  numeroImpresion   INT          NOT NULL DEFAULT 0,
  maquina           VARCHAR(64)  NOT NULL DEFAULT '',
  impresora         VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (idPedido, idSucursalOrigen, idSucursalDestino)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS municipios (
  idMunicipio      INT          NOT NULL AUTO_INCREMENT,
  descripcion      VARCHAR(100) NOT NULL DEFAULT '',
  idEstado         INT          NOT NULL DEFAULT 0,
  estatus          INT          NOT NULL DEFAULT 1,
  estatusMunicipio INT          NOT NULL DEFAULT 1,
  idSucursal       INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (idMunicipio),
  KEY ixMunicipiosEstado (idEstado)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS catalogogastos (
  idGasto      INT          NOT NULL AUTO_INCREMENT,
  descripcion  VARCHAR(150) NOT NULL DEFAULT '',
  estatus      INT          NOT NULL DEFAULT 1,
  idSucursal   INT          NOT NULL DEFAULT 0,
  estatusgasto INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idGasto)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS proveedores (
  idProveedor      INT          NOT NULL AUTO_INCREMENT,
  descripcion      VARCHAR(150) NOT NULL DEFAULT '',
  telefono         VARCHAR(30)  NOT NULL DEFAULT '',
  telefono2        VARCHAR(30)  NOT NULL DEFAULT '',
  fax              VARCHAR(30)  NOT NULL DEFAULT '',
  direccion        VARCHAR(255) NOT NULL DEFAULT '',
  estatus          INT          NOT NULL DEFAULT 1,
  nemonico         VARCHAR(30)  NOT NULL DEFAULT '',
  Observaciones    VARCHAR(255) NOT NULL DEFAULT '',
  contacto         VARCHAR(100) NOT NULL DEFAULT '',
  idSucursal       INT          NOT NULL DEFAULT 0,
  estatusProveedor INT          NOT NULL DEFAULT 0,
  condicion        INT          NOT NULL DEFAULT 0,
  email            VARCHAR(100) NOT NULL DEFAULT '',
  rfc              VARCHAR(20)  NOT NULL DEFAULT '',
  PRIMARY KEY (idProveedor),
  KEY ixProveedoresNemonico (nemonico)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS lineas (
  idLinea      INT          NOT NULL AUTO_INCREMENT,
  descripcion  VARCHAR(100) NOT NULL DEFAULT '',
  estatus      INT          NOT NULL DEFAULT 1,
  idSucursal   INT          NOT NULL DEFAULT 0,
  estatusLinea INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idLinea)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS marcas (
  idMarca      INT          NOT NULL AUTO_INCREMENT,
  descripcion  VARCHAR(100) NOT NULL DEFAULT '',
  estatus      INT          NOT NULL DEFAULT 1,
  idSucursal   INT          NOT NULL DEFAULT 0,
  estatusMarca INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idMarca)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS empleados (
  idEmpleado        INT          NOT NULL AUTO_INCREMENT,
  nombre            VARCHAR(60)  NOT NULL DEFAULT '',
  paterno           VARCHAR(60)  NOT NULL DEFAULT '',
  materno           VARCHAR(60)  NOT NULL DEFAULT '',
  idSucursal        INT          NOT NULL DEFAULT 0,
  estatus           INT          NOT NULL DEFAULT 1,
  fechaRegistro     DATE         NULL DEFAULT (CURDATE()),
  fechaModificacion DATE         NULL DEFAULT (CURDATE()),
  telefono          VARCHAR(30)  NOT NULL DEFAULT '',
  direccion         VARCHAR(255) NOT NULL DEFAULT '',
  idCategoria       INT          NOT NULL DEFAULT 1,
  estatusEmpleado   INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idEmpleado)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS usuarios (
  idUsuario      INT          NOT NULL AUTO_INCREMENT,
  usuario        VARCHAR(50)  NOT NULL,
  password       VARCHAR(100) NOT NULL DEFAULT '',        -- texto plano, como lo envía la aplicación
  estatus        INT          NOT NULL DEFAULT 1,         -- 1 activo
  intentos       INT          NOT NULL DEFAULT 0,
  idEmpleado     INT          NOT NULL DEFAULT 0,
  idRol          INT          NOT NULL DEFAULT 0,
  fechaRegistro  DATE         NULL DEFAULT (CURDATE()),
  idSucursal     INT          NOT NULL DEFAULT 0,
  estatusUsuario INT          NOT NULL DEFAULT 1,
  modificar      INT          NOT NULL DEFAULT 0,
  pdf            INT          NOT NULL DEFAULT 0,
  recibirPedidos INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (idUsuario),
  UNIQUE KEY uxUsuariosUsuario (usuario)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS colonias (
  idColonia      INT           NOT NULL AUTO_INCREMENT,
  descripcion    VARCHAR(100)  NOT NULL DEFAULT '',
  idMunicipio    INT           NOT NULL DEFAULT 0,
  estatus        INT           NOT NULL DEFAULT 1,
  flete          DECIMAL(12,2) NOT NULL DEFAULT 0,
  parametro      DECIMAL(12,2) NOT NULL DEFAULT 0,   -- subtotal a partir del cual no se cobra flete
  cp             VARCHAR(10)   NOT NULL DEFAULT '',
  fleteDomingo   DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursal     INT           NOT NULL DEFAULT 0,
  estatusColonia INT           NOT NULL DEFAULT 0,
  nemonico       VARCHAR(30)   NOT NULL DEFAULT '',
  PRIMARY KEY (idColonia),
  KEY ixColoniasMunicipio (idMunicipio)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS clientes (
  idCliente      INT           NOT NULL AUTO_INCREMENT,
  descripcion    VARCHAR(150)  NOT NULL DEFAULT '',
  telefono       VARCHAR(30)   NOT NULL DEFAULT '',
  celular        VARCHAR(30)   NOT NULL DEFAULT '',
  direccion      VARCHAR(255)  NOT NULL DEFAULT '',
  fechaRegistro  DATE          NULL DEFAULT (CURDATE()),
  tipoCliente    INT           NOT NULL DEFAULT 0,
  rfcCliente     VARCHAR(20)   NOT NULL DEFAULT '',
  estatus        INT           NOT NULL DEFAULT 1,     -- 2 deshabilitado
  referencias    VARCHAR(255)  NOT NULL DEFAULT '',
  recibe         VARCHAR(100)  NOT NULL DEFAULT '',
  fecha2         DATE          NULL DEFAULT (CURDATE()),
  idMunicipio    INT           NOT NULL DEFAULT 0,
  idColonia      INT           NOT NULL DEFAULT 0,
  idCp           INT           NOT NULL DEFAULT 0,
  alerta         VARCHAR(255)  NOT NULL DEFAULT '',
  entrecalles    VARCHAR(255)  NOT NULL DEFAULT '',
  estatusCliente INT           NOT NULL DEFAULT 0,
  idSucursal     INT           NOT NULL DEFAULT 0,
  email          VARCHAR(100)  NOT NULL DEFAULT '',
  limiteCredito  DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (idCliente),
  KEY ixClientesTelefono (telefono)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Exactamente 5 columnas en este orden: frmPresupuesto inserta sin lista de columnas.
CREATE TABLE IF NOT EXISTS productospresupuesto (
  idPresupuesto INT           NOT NULL,
  idProducto    INT           NOT NULL,
  precio        DECIMAL(12,4) NOT NULL DEFAULT 0,   -- precio unitario sin IVA
  cantidad      DECIMAL(12,3) NOT NULL DEFAULT 0,
  idSucursal    INT           NOT NULL,
  KEY ixProductosPresupuesto (idPresupuesto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Seguridad y configuración
CREATE TABLE IF NOT EXISTS roles (
  idRol       INT          NOT NULL,                 -- 0 = rol privilegiado
  descripcion VARCHAR(100) NOT NULL DEFAULT '',
  estatus     INT          NOT NULL DEFAULT 1,       -- 1 activo
  PRIMARY KEY (idRol)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS permisos (
  idPermiso   INT          NOT NULL,                 -- el código que se compara con el Tag de menús y botones
  descripcion VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (idPermiso)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS permisosUsuario (
  idUsuario  INT NOT NULL,
  idPermiso  INT NOT NULL,
  idSucursal INT NOT NULL DEFAULT 0,
  PRIMARY KEY (idUsuario, idPermiso)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS parametros (
  idParametro INT          NOT NULL,                 -- Globales.Parametros (1-16)
  descripcion VARCHAR(100) NOT NULL DEFAULT '',
  activo      TINYINT(1)   NOT NULL DEFAULT 0,
  idSucursal  INT          NOT NULL DEFAULT 0,
  PRIMARY KEY (idParametro)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS colorFondo (
  elemento INT         NOT NULL,                     -- Globales.ColorElemento (0-6)
  color    VARCHAR(11) NOT NULL DEFAULT '255,255,255',
  PRIMARY KEY (elemento)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
