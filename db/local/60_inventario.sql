SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Inventario, compras y calendarios de conteo.
-- Las líneas de facturas y traspasos llegan como datos: "idProducto,cantidad,precio;idProducto,cantidad,precio"
-- (punto decimal); separarLineas (04_separarLineas.sql) las separa.

CREATE TABLE IF NOT EXISTS catalogoMovimientos (
  idCatalogoMovimiento INT          NOT NULL,
  descripcion          VARCHAR(100) NOT NULL DEFAULT '',
  tipo                 INT          NOT NULL DEFAULT 1,      -- 1 entrada, 2 salida
  PRIMARY KEY (idCatalogoMovimiento)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO catalogoMovimientos (idCatalogoMovimiento, descripcion, tipo) VALUES (1, 'ENTRADA', 1), (2, 'SALIDA', 2);

CREATE TABLE IF NOT EXISTS movimientos (
  idMovimiento         INT           NOT NULL AUTO_INCREMENT,
  idProducto           INT           NOT NULL,
  cantidad             DECIMAL(12,3) NOT NULL DEFAULT 0,
  descripcion          VARCHAR(255)  NOT NULL DEFAULT '',
  idSucursal           INT           NOT NULL,
  tipo                 INT           NOT NULL,               -- 1 entrada, 2 salida
  fecha                DATE          NOT NULL,
  origen               INT           NOT NULL DEFAULT 0,
  idUsuario            INT           NOT NULL DEFAULT 0,
  idCatalogoMovimiento INT           NOT NULL DEFAULT 0,
  existenciaAnterior   DECIMAL(12,3) NOT NULL DEFAULT 0,
  existencia           DECIMAL(12,3) NOT NULL DEFAULT 0,
  PRIMARY KEY (idMovimiento),
  KEY ixMovimientosFecha (idSucursal, fecha)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS facturas (
  idFactura        INT           NOT NULL AUTO_INCREMENT,
  idProveedor      INT           NOT NULL DEFAULT 0,
  factura          VARCHAR(50)   NOT NULL DEFAULT '',
  importe          DECIMAL(12,2) NOT NULL DEFAULT 0,
  condicionesPago  VARCHAR(100)  NOT NULL DEFAULT '',
  fechaFactura     DATE          NULL,
  fechaRevision    DATE          NULL,
  fechaVencimiento DATE          NULL,
  fechaPago        DATE          NULL,
  Observaciones    VARCHAR(255)  NOT NULL DEFAULT '',
  estatus          INT           NOT NULL DEFAULT 0,       -- 0 pendiente, 1 pagada
  origen           INT           NOT NULL DEFAULT 0,
  idSucursal       INT           NOT NULL,
  PRIMARY KEY (idFactura),
  UNIQUE KEY uxFacturas (idSucursal, idProveedor, factura)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS productosFactura (
  idFactura  INT           NOT NULL,
  idSucursal INT           NOT NULL,
  idProducto INT           NOT NULL,
  cantidad   DECIMAL(12,3) NOT NULL DEFAULT 0,
  costo      DECIMAL(12,2) NOT NULL DEFAULT 0,
  KEY ixProductosFactura (idFactura, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS traspasos (
  idTraspaso    INT           NOT NULL AUTO_INCREMENT,
  idSucursal    INT           NOT NULL,
  monto         DECIMAL(12,2) NOT NULL DEFAULT 0,
  idUsuario     INT           NOT NULL DEFAULT 0,
  nombreUsuario VARCHAR(100)  NOT NULL DEFAULT '',
  fecha         DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  estatus       INT           NOT NULL DEFAULT 0,          -- 0 pendiente, 2 cancelado
  PRIMARY KEY (idTraspaso)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS productosTraspaso (
  idTraspaso INT           NOT NULL,
  idSucursal INT           NOT NULL,
  idProducto INT           NOT NULL,
  cantidad   DECIMAL(12,3) NOT NULL DEFAULT 0,
  precio     DECIMAL(12,2) NOT NULL DEFAULT 0,
  KEY ixProductosTraspaso (idTraspaso, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS calendarioConteo (
  idCalendarioConteo INT          NOT NULL AUTO_INCREMENT,
  clave              VARCHAR(50)  NOT NULL,
  descripcion        VARCHAR(255) NOT NULL DEFAULT '',
  fecha              DATE         NOT NULL,
  parametro          INT          NOT NULL DEFAULT 0,      -- días entre conteos
  fechaRegistro      DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  idSucursal         INT          NOT NULL,
  estatus            INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idCalendarioConteo),
  UNIQUE KEY uxCalendarioConteo (clave, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Movimientos: 0 registra una ENTRADA (tipo 1) o SALIDA (tipo 2) y cambia la existencia del producto que la guarda
-- (productoReferencia), 1 lista los de fecha..fechaFin, 2 uno por idMovimiento.
CREATE OR REPLACE PROCEDURE accionesMovimientos(
  IN p_op INT, IN p_idMovimiento INT, IN p_idProducto INT, IN p_cantidad DOUBLE, IN p_descripcion VARCHAR(255),
  IN p_idSucursal INT, IN p_tipo INT, IN p_fecha DATE, IN p_origen INT, IN p_idUsuario INT, IN p_fechaFin DATE,
  IN p_idCatalogoMovimiento INT)
BEGIN
  DECLARE v_idExistencia INT DEFAULT NULL;
  DECLARE v_existencia DECIMAL(12,3) DEFAULT 0;
  IF p_op = 0 THEN
    SELECT IF(productoReferencia > 0, productoReferencia, idProducto) INTO v_idExistencia
      FROM productos WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal;
    SELECT existencia INTO v_existencia FROM productos WHERE idProducto = v_idExistencia AND idSucursal = p_idSucursal;
    IF v_idExistencia IS NULL OR p_cantidad <= 0 OR p_tipo NOT IN (1, 2) THEN
      SELECT 1 AS resultado;
    ELSE
      UPDATE productos SET existencia = existencia + IF(p_tipo = 1, p_cantidad, -p_cantidad)
       WHERE idProducto = v_idExistencia AND idSucursal = p_idSucursal;
      INSERT INTO movimientos (idProducto, cantidad, descripcion, idSucursal, tipo, fecha, origen, idUsuario,
                               idCatalogoMovimiento, existenciaAnterior, existencia)
      VALUES (p_idProducto, p_cantidad, IFNULL(p_descripcion, ''), p_idSucursal, p_tipo, p_fecha, p_origen, p_idUsuario,
              p_idCatalogoMovimiento, v_existencia, v_existencia + IF(p_tipo = 1, p_cantidad, -p_cantidad));
      SELECT 0 AS resultado, LAST_INSERT_ID() AS idMovimiento;
    END IF;
  ELSE
    SELECT m.idMovimiento, DATE_FORMAT(m.fecha, '%d/%m/%Y') AS fecha, p.codigoInterno AS codigo, p.descripcion AS producto,
           IF(m.tipo = 1, 'ENTRADA', 'SALIDA') AS tipo, IFNULL(c.descripcion, '') AS movimiento, m.cantidad,
           m.existenciaAnterior, m.existencia, m.descripcion, IFNULL(u.usuario, '') AS usuario
      FROM movimientos m
      JOIN productos p ON p.idProducto = m.idProducto AND p.idSucursal = m.idSucursal
      LEFT JOIN catalogoMovimientos c ON c.idCatalogoMovimiento = m.idCatalogoMovimiento
      LEFT JOIN usuarios u ON u.idUsuario = m.idUsuario
     WHERE m.idSucursal = p_idSucursal
       AND IF(p_op = 2, m.idMovimiento = p_idMovimiento, m.fecha BETWEEN p_fecha AND p_fechaFin)
     ORDER BY m.fecha, m.idMovimiento;
  END IF;
END$$

-- Kardex (accionesReporte 7): movimientos de FechaInicio..FechaFin; codigoBarra = un producto (código interno o de
-- barras; 11 columnas) o vacío = todos los productos con movimiento (13 columnas, con código y producto).
CREATE OR REPLACE PROCEDURE reporteMovimientos(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  DECLARE v_codigo VARCHAR(50) DEFAULT TRIM(IFNULL(p_codigoBarra, ''));
  CREATE OR REPLACE TEMPORARY TABLE tmpKardex AS
    SELECT DATE_FORMAT(m.fecha, '%d/%m/%Y') AS Fecha, p.codigoInterno AS Codigo, p.descripcion AS Producto,
           m.idMovimiento AS Folio, IF(m.tipo = 1, 'ENTRADA', 'SALIDA') AS Tipo, IFNULL(c.descripcion, '') AS Movimiento,
           m.descripcion AS Descripcion, m.origen AS Origen, m.existenciaAnterior AS `Existencia Anterior`,
           IF(m.tipo = 1, m.cantidad, 0) AS Entrada, IF(m.tipo = 2, m.cantidad, 0) AS Salida,
           m.existencia AS Existencia, IFNULL(u.usuario, '') AS Usuario
      FROM movimientos m
      JOIN productos p ON p.idProducto = m.idProducto AND p.idSucursal = m.idSucursal
      LEFT JOIN catalogoMovimientos c ON c.idCatalogoMovimiento = m.idCatalogoMovimiento
      LEFT JOIN usuarios u ON u.idUsuario = m.idUsuario
     WHERE m.idSucursal = p_idSucursal AND m.fecha BETWEEN p_fechaInicio AND p_fechaFin
       AND (v_codigo = '' OR p.codigoInterno = v_codigo OR p.codigoBarra = v_codigo)
     ORDER BY p.codigoInterno, m.fecha, m.idMovimiento;
  IF v_codigo = '' THEN
    SELECT * FROM tmpKardex;
  ELSE
    SELECT Fecha, Folio, Tipo, Movimiento, Descripcion, Origen, `Existencia Anterior`, Entrada, Salida, Existencia, Usuario
      FROM tmpKardex;
  END IF;
END$$

-- Facturas de proveedores: 1 lista (idProveedor, 0 = todos), 2 nueva, 3 modifica, 4 busca (idFactura, o número de
-- factura y proveedor). 2 y 3 devuelven '1' si el número ya existe para ese proveedor; si no, '0' e idFactura.
CREATE OR REPLACE PROCEDURE accionesFacturas(
  IN p_op INT, IN p_idFactura INT, IN p_idProveedor INT, IN p_factura VARCHAR(50), IN p_importe DOUBLE,
  IN p_condicionesPago VARCHAR(100), IN p_fechaFactura DATE, IN p_fechaRevision DATE, IN p_fechaVencimiento DATE,
  IN p_observaciones VARCHAR(255), IN p_estatus INT, IN p_origen INT, IN p_fechaPago DATE, IN p_idSucursal INT)
BEGIN
  IF p_op IN (2, 3) AND EXISTS (SELECT 1 FROM facturas WHERE idSucursal = p_idSucursal AND idProveedor = p_idProveedor
                                  AND factura = TRIM(p_factura) AND (p_op = 2 OR idFactura <> p_idFactura)) THEN
    SELECT 1 AS resultado, 0 AS idFactura;
  ELSEIF p_op = 2 THEN
    INSERT INTO facturas (idProveedor, factura, importe, condicionesPago, fechaFactura, fechaRevision, fechaVencimiento,
                          fechaPago, Observaciones, estatus, origen, idSucursal)
    VALUES (p_idProveedor, TRIM(p_factura), p_importe, IFNULL(p_condicionesPago, ''), p_fechaFactura, p_fechaRevision,
            p_fechaVencimiento, IF(p_estatus = 1, p_fechaPago, NULL), IFNULL(p_observaciones, ''), p_estatus, p_origen,
            p_idSucursal);
    SELECT 0 AS resultado, LAST_INSERT_ID() AS idFactura;
  ELSEIF p_op = 3 THEN
    UPDATE facturas SET idProveedor = p_idProveedor, factura = TRIM(p_factura), importe = p_importe,
           condicionesPago = IFNULL(p_condicionesPago, ''), fechaFactura = p_fechaFactura, fechaRevision = p_fechaRevision,
           fechaVencimiento = p_fechaVencimiento, fechaPago = IF(p_estatus = 1, p_fechaPago, NULL),
           Observaciones = IFNULL(p_observaciones, ''), estatus = p_estatus, origen = p_origen
     WHERE idFactura = p_idFactura AND idSucursal = p_idSucursal;
    SELECT 0 AS resultado, p_idFactura AS idFactura;
  ELSEIF p_op = 4 THEN
    SELECT f.idFactura, f.idProveedor, f.factura, f.importe, f.condicionesPago,
           DATE_FORMAT(f.fechaFactura, '%Y-%m-%d') AS fechaFactura, DATE_FORMAT(f.fechaRevision, '%Y-%m-%d') AS fechaRevision,
           DATE_FORMAT(f.fechaVencimiento, '%Y-%m-%d') AS fechaVencimiento, f.Observaciones, f.estatus, f.origen,
           IFNULL(pr.descripcion, '') AS Descripcion, IFNULL(DATE_FORMAT(f.fechaPago, '%Y-%m-%d'), '') AS fechaPago
      FROM facturas f LEFT JOIN proveedores pr ON pr.idProveedor = f.idProveedor
     WHERE f.idSucursal = p_idSucursal
       AND IF(p_idFactura > 0, f.idFactura = p_idFactura,
              f.factura = TRIM(p_factura) AND (p_idProveedor <= 0 OR f.idProveedor = p_idProveedor))
     LIMIT 1;
  ELSE
    SELECT f.idFactura, f.factura AS Factura, IFNULL(pr.descripcion, '') AS Proveedor, f.importe AS Importe,
           DATE_FORMAT(f.fechaFactura, '%d/%m/%Y') AS Fecha, DATE_FORMAT(f.fechaVencimiento, '%d/%m/%Y') AS Vencimiento,
           IFNULL(DATE_FORMAT(f.fechaPago, '%d/%m/%Y'), '') AS Pago, IF(f.estatus = 1, 'PAGADA', 'PENDIENTE') AS Estatus
      FROM facturas f LEFT JOIN proveedores pr ON pr.idProveedor = f.idProveedor
     WHERE f.idSucursal = p_idSucursal AND (p_idProveedor <= 0 OR f.idProveedor = p_idProveedor)
     ORDER BY f.estatus, f.fechaVencimiento, f.idFactura;
  END IF;
END$$

-- Productos de una factura: 0 lista, 1 guarda las líneas de la cadena, 2 borra todas.
CREATE OR REPLACE PROCEDURE accionesProductosFactura(
  IN p_op INT, IN p_idFactura INT, IN p_cadenaInsertar TEXT, IN p_idSucursal INT)
BEGIN
  IF p_op = 0 THEN
    SELECT pf.idProducto, p.codigoInterno AS codigo, p.descripcion, pf.cantidad, pf.costo, pf.cantidad * pf.costo AS importe
      FROM productosFactura pf
      LEFT JOIN productos p ON p.idProducto = pf.idProducto AND p.idSucursal = pf.idSucursal
     WHERE pf.idFactura = p_idFactura AND pf.idSucursal = p_idSucursal;
  ELSEIF p_op = 1 THEN
    CALL separarLineas(p_cadenaInsertar, ',');
    INSERT INTO productosFactura (idFactura, idSucursal, idProducto, cantidad, costo)
      SELECT p_idFactura, p_idSucursal, c1, c2, c3 FROM tmpLineas;
    SELECT 0 AS resultado;
  ELSE
    DELETE FROM productosFactura WHERE idFactura = p_idFactura AND idSucursal = p_idSucursal;
    SELECT 0 AS resultado;
  END IF;
END$$

-- Traspasos (órdenes de traspaso de frmOrdenCompra): 10 crea el encabezado y devuelve el folio, 11 guarda las
-- líneas de cadenaInsert, 2 las devuelve con el encabezado, 12 cancela (estatus 2).
CREATE OR REPLACE PROCEDURE accionesTraspasos(
  IN p_op INT, IN p_codigoBarra VARCHAR(50), IN p_idTraspaso INT, IN p_idSucursal INT, IN p_monto DOUBLE,
  IN p_descuento DOUBLE, IN p_idUsuario INT, IN p_cantidad DOUBLE, IN p_idCliente INT, IN p_telefono VARCHAR(30),
  IN p_direccionEntrega VARCHAR(255), IN p_referencias VARCHAR(255), IN p_precio DOUBLE, IN p_estatus INT,
  IN p_recibe VARCHAR(100), IN p_cadenaInsert TEXT, IN p_nombreUsuario VARCHAR(100), IN p_entrega VARCHAR(100),
  IN p_entreCalles VARCHAR(255))
BEGIN
  CASE p_op
    WHEN 10 THEN
      INSERT INTO traspasos (idSucursal, monto, idUsuario, nombreUsuario) VALUES (p_idSucursal, p_monto, p_idUsuario,
        IFNULL(p_nombreUsuario, ''));
      SELECT LAST_INSERT_ID() AS idTraspaso;
    WHEN 11 THEN
      CALL separarLineas(p_cadenaInsert, ',');
      INSERT INTO productosTraspaso (idTraspaso, idSucursal, idProducto, cantidad, precio)
        SELECT p_idTraspaso, p_idSucursal, c1, c2, c3 FROM tmpLineas;
      SELECT 0 AS resultado;
    WHEN 2 THEN
      SELECT t.idTraspaso, DATE_FORMAT(t.fecha, '%d/%m/%Y %H:%i') AS fecha, t.nombreUsuario, t.monto,
             IF(t.estatus = 2, 'CANCELADO', 'PENDIENTE') AS estatus, p.codigoInterno AS codigo, p.descripcion,
             l.cantidad, l.precio, l.cantidad * l.precio AS importe
        FROM traspasos t
        JOIN productosTraspaso l ON l.idTraspaso = t.idTraspaso AND l.idSucursal = t.idSucursal
        LEFT JOIN productos p ON p.idProducto = l.idProducto AND p.idSucursal = l.idSucursal
       WHERE t.idTraspaso = p_idTraspaso AND t.idSucursal = p_idSucursal;
    WHEN 12 THEN
      UPDATE traspasos SET estatus = 2 WHERE idTraspaso = p_idTraspaso AND idSucursal = p_idSucursal AND estatus <> 2;
      SELECT IF(ROW_COUNT() > 0, 0, 1) AS resultado;
    ELSE
      SELECT 1 AS resultado;
  END CASE;
END$$

-- accionesReporte 9. ordenamiento 0: traspasos guardados de FechaInicio..FechaFin. ordenamiento 1: orden sugerida,
-- productos con existencia en o bajo el mínimo y cantidad sugerida maximo - existencia; idPedido = idProveedor
-- (0 = todos los proveedores).
CREATE OR REPLACE PROCEDURE reporteOrdenCompra(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  IF p_ordenamiento = 1 THEN
    SELECT p.idProducto, p.codigoInterno AS codigo, p.descripcion, IFNULL(pr.descripcion, '') AS proveedor,
           p.existencia, p.minimo, p.maximo, p.maximo - p.existencia AS sugerido, p.precioCompra
      FROM productos p LEFT JOIN proveedores pr ON pr.idProveedor = p.idProveedor
     WHERE p.idSucursal = p_idSucursal AND p.estatus = 1 AND p.existencia <= p.minimo AND p.maximo > p.existencia
       AND (p_idPedido <= 0 OR p.idProveedor = p_idPedido)
     ORDER BY proveedor, p.descripcion;
  ELSE
    SELECT t.idTraspaso AS Folio, DATE_FORMAT(t.fecha, '%d/%m/%Y %H:%i') AS Fecha, t.nombreUsuario AS Usuario,
           COUNT(l.idProducto) AS Productos, t.monto AS Monto, IF(t.estatus = 2, 'CANCELADO', 'PENDIENTE') AS Estatus
      FROM traspasos t
      LEFT JOIN productosTraspaso l ON l.idTraspaso = t.idTraspaso AND l.idSucursal = t.idSucursal
     WHERE t.idSucursal = p_idSucursal AND DATE(t.fecha) BETWEEN p_fechaInicio AND p_fechaFin
     GROUP BY t.idTraspaso ORDER BY t.idTraspaso;
  END IF;
END$$

-- Calendarios de conteo y de compras: 0 zonas a contar (ubicaciones de los productos y las clases A y B), 1 guarda
-- la fecha y el intervalo de una clave, 2 los busca (fecha dd/MM/yyyy), 3 lista todas las claves programadas.
CREATE OR REPLACE PROCEDURE operacionesCalendarioConteo(
  IN p_opcion INT, IN p_idCalendarioConteo INT, IN p_descripcion VARCHAR(255), IN p_clave VARCHAR(50), IN p_fecha DATE,
  IN p_parametro INT, IN p_libre VARCHAR(50), IN p_idSucursal INT, IN p_libre2 VARCHAR(50))
BEGIN
  CASE p_opcion
    WHEN 0 THEN
      SELECT zona, clave FROM (
        SELECT 0 AS orden, 'PRODUCTOS A' AS zona, 'A' AS clave UNION ALL SELECT 0, 'PRODUCTOS B', 'B'
        UNION ALL SELECT DISTINCT 1, TRIM(ubicacion), TRIM(ubicacion) FROM productos
         WHERE idSucursal = p_idSucursal AND TRIM(ubicacion) <> '') z
       ORDER BY orden, zona;
    WHEN 1 THEN
      INSERT INTO calendarioConteo (clave, descripcion, fecha, parametro, idSucursal)
      VALUES (p_clave, IFNULL(p_descripcion, ''), p_fecha, p_parametro, p_idSucursal)
      ON DUPLICATE KEY UPDATE descripcion = VALUES(descripcion), fecha = VALUES(fecha), parametro = VALUES(parametro),
                              fechaRegistro = NOW();
      SELECT 0 AS resultado;
    WHEN 2 THEN
      SELECT DATE_FORMAT(fecha, '%d/%m/%Y') AS fecha, parametro FROM calendarioConteo
       WHERE clave = p_clave AND idSucursal = p_idSucursal;
    ELSE
      SELECT clave, descripcion, DATE_FORMAT(fecha, '%d/%m/%Y') AS fecha, parametro FROM calendarioConteo
       WHERE idSucursal = p_idSucursal ORDER BY clave;
  END CASE;
END$$

-- Hojas de conteo (accionesReporte 29 por zona, 30 por clase A/B; codigoBarra = la clave): 7 columnas.
CREATE OR REPLACE PROCEDURE reporteConteo(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT codigoInterno AS Codigo, codigoBarra AS `Codigo de Barras`, descripcion AS Descripcion, ubicacion AS Zona,
         existencia AS Sistema, '' AS Conteo, '' AS Diferencia
    FROM productos
   WHERE idSucursal = p_idSucursal AND estatus = 1
     AND IF(p_op = 30, clasificacion = TRIM(p_codigoBarra), TRIM(ubicacion) = TRIM(p_codigoBarra))
   ORDER BY descripcion;
END$$

DELIMITER ;
