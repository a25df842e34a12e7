-- Datos mínimos para arrancar la sucursal 1 (INSERT IGNORE: se puede cargar otra vez).
-- Inicio de sesión: usuario admin, contraseña admin.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION,NO_AUTO_VALUE_ON_ZERO';

INSERT IGNORE INTO sucursal (idSucursal, descripcion, telefono, fax, email, direccion, propietario, estatus,
                             tituloEmpresa, subTituloEmpresa, direccionEmpresa, municipioEmpresa, rfcEmpresa)
VALUES (1, 'M. Aleman', '8180000001', '', 'maleman@selbefen.mx', 'Av. Miguel Alemán 100', 'Propietario SelbeFen', 1,
        'Ferretería SelbeFen', 'Sucursal M. Aleman', 'Av. Miguel Alemán 100, Col. Centro', 'Guadalupe, N.L.', 'SEL000101AAA');

INSERT IGNORE INTO mensajesGenerales (codigo, descripcion) VALUES ('00001', 'SelbeFen');

INSERT IGNORE INTO roles (idRol, descripcion, estatus) VALUES (0, 'Administrador', 1);

INSERT IGNORE INTO empleados (idEmpleado, nombre, paterno, materno, idSucursal, estatus, telefono, direccion, idCategoria, estatusEmpleado)
VALUES (1, 'Administrador', 'Sistema', '', 1, 1, '', '', 1, 1);

INSERT IGNORE INTO usuarios (idUsuario, usuario, password, estatus, intentos, idEmpleado, idRol, idSucursal, estatusUsuario,
                             modificar, pdf, recibirPedidos)
VALUES (1, 'admin', 'admin', 1, 0, 1, 0, 1, 1, 1, 1, 0);

INSERT IGNORE INTO permisos (idPermiso, descripcion) VALUES
  (11, 'Pedido (barra de estado)'),
  (12, 'Crédito (barra de estado)'),
  (21, 'Clientes'),
  (22, 'Productos'),
  (23, 'Catálogos (menú 23)'),
  (24, 'Catálogos (menú 24)'),
  (25, 'Proveedores'),
  (221, 'Productos: nuevo'),
  (222, 'Productos: editar'),
  (223, 'Productos: borrar'),
  (224, 'Productos: editar precio de compra'),
  (666777, 'Tickets: pagar y ver pagos'),
  (9111999, 'Cambiar colores de los paneles'),
  (99999, 'Reimprimir');

INSERT IGNORE INTO permisosUsuario (idUsuario, idPermiso, idSucursal)
SELECT 1, idPermiso, 1 FROM permisos;

INSERT IGNORE INTO parametros (idParametro, descripcion, activo, idSucursal) VALUES
  (1, 'AFECTAR_INTERNET', 0, 1),
  (2, 'AFECTAR_INTERNET_PRODUCTOS', 0, 1),
  (3, 'AFECTAR_INTERNET_CLIENTES', 0, 1),
  (4, 'AFECTAR_INTERNET_COLONIAS', 0, 1),
  (5, 'AFECTAR_INTERNET_PROVEEDORES', 0, 1),
  (6, 'AFECTAR_INTERNET_EMPLEADOS', 0, 1),
  (7, 'AFECTAR_INTERNET_GASTOS', 0, 1),
  (8, 'AFECTAR_INTERNET_LINEAS', 0, 1),
  (9, 'AFECTAR_INTERNET_MARCAS', 0, 1),
  (10, 'AFECTAR_INTERNET_MUNICIPIOS', 0, 1),
  (11, 'AFECTAR_INTERNET_PROVEEDOR', 0, 1),
  (12, 'AFECTAR_INTERNET_SUCURSALES', 0, 1),
  (13, 'AFECTAR_INTERNET_USUARIOS', 0, 1),
  (14, 'ACTUALIZACION_AUTOMATICA', 0, 1),
  (15, 'FOLIO_DOBLE_EN_NOTA', 0, 1),
  (16, 'CONSULTAR_EXISTENCIA_DE_FRENTE', 0, 1);

-- Globales.ColorElemento: 0 PANEL_PRINCIPAL ... 6 PANEL_TICKETS
INSERT IGNORE INTO colorFondo (elemento, color) VALUES
  (0, '240,240,240'),
  (1, '220,230,241'),
  (2, '31,73,125'),
  (3, '255,255,255'),
  (4, '79,129,189'),
  (5, '198,217,241'),
  (6, '235,241,222');
