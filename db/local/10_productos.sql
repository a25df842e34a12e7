-- Productos, líneas, marcas, proveedores y tickets de venta (Clases/Productos.cs, Venta.cs, Lineas.cs,
-- Marcas.cs, Proveedor.cs). Las respuestas de estado son enteros: 0 = hecho, 1 = rechazado.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

-- Encabezado del ticket. tipoVenta 1 = venta, 2 = devolución (cada una con su propia numeración).
-- estatus 1 impreso/guardado, 2 cancelado, 3 pagado.
CREATE TABLE IF NOT EXISTS ventas (
  idTicket          INT           NOT NULL,
  tipoVenta         INT           NOT NULL DEFAULT 1,
  idSucursal        INT           NOT NULL,
  fecha             DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  monto             DECIMAL(12,2) NOT NULL DEFAULT 0,
  descuento         DECIMAL(12,2) NOT NULL DEFAULT 0,
  idUsuario         INT           NOT NULL DEFAULT 0,
  nombreUsuario     VARCHAR(100)  NOT NULL DEFAULT '',
  idTipoPago        INT           NOT NULL DEFAULT 1,
  estatus           INT           NOT NULL DEFAULT 1,
  motivoCancelacion VARCHAR(255)  NOT NULL DEFAULT '',
  idUsuarioCancela  INT           NOT NULL DEFAULT 0,
  fechaCancelacion  DATETIME      NULL,
  fechaPago         DATETIME      NULL,
  idUsuarioPago     INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (idTicket, tipoVenta, idSucursal),
  KEY ixVentasFecha (idSucursal, fecha)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Renglones del ticket (de Venta.cadenaInsert).
CREATE TABLE IF NOT EXISTS productosventa (
  idTicket   INT           NOT NULL,
  tipoVenta  INT           NOT NULL DEFAULT 1,
  idSucursal INT           NOT NULL,
  renglon    INT           NOT NULL,
  idProducto INT           NOT NULL,
  cantidad   DECIMAL(12,3) NOT NULL DEFAULT 0,
  precio     DECIMAL(12,2) NOT NULL DEFAULT 0,   -- con IVA
  importe    DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (idTicket, tipoVenta, idSucursal, renglon),
  KEY ixProductosVentaProducto (idProducto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Último número dado por sucursal y tipo de documento.
CREATE TABLE IF NOT EXISTS foliosventa (
  idSucursal INT NOT NULL,
  tipoVenta  INT NOT NULL,
  ultimo     INT NOT NULL DEFAULT 0,
  PRIMARY KEY (idSucursal, tipoVenta)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Marcas de venta atípica (tipo 1 = ticket de venta; folio y fecha del documento).
CREATE TABLE IF NOT EXISTS ventasatipicas (
  tipo          INT          NOT NULL,
  folio         INT          NOT NULL,
  fecha         DATE         NOT NULL,
  idSucursal    INT          NOT NULL,
  observacion   VARCHAR(255) NOT NULL DEFAULT '',
  idUsuario     INT          NOT NULL DEFAULT 0,
  fechaRegistro DATETIME     NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (tipo, folio, fecha, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Slots (Productos.Parametros): 0 op, 1 idProducto, 2 codigoInterno, 3 codigoBarra, 4 descripcion,
-- 5 descripcion2, 6 precioVenta, 7 precioCompra, 8 iva, 9 idLinea, 10 idMarca, 11 idProveedor,
-- 12 fechaAlta, 13 reorden, 14 ubicacion, 15 cantidad (existencia al dar de alta), 16 productoReferencia
-- (0 = él mismo), 17 cantidadVenta, 18 codigoCompuesto, 19 esPropio, 20 esEstacionario,
-- 21 diasEntregaProveedor, 22 diasSeguridad, 23 cicloRevision, 24 disponibleEnSucursal, 25 campoAux,
-- 26 clasificacion, 27 flujoProducto, 28 idSucursal.
-- op 0 lista, 1 búsqueda para venta, 2 alta, 3 cambio, 4 uno por id, 5 baja, 6 existencia de un código.
CREATE OR REPLACE PROCEDURE accionesProductos(
  IN p_op INT, IN p_idProducto INT, IN p_codigoInterno VARCHAR(50), IN p_codigoBarra VARCHAR(50),
  IN p_descripcion VARCHAR(255), IN p_descripcion2 VARCHAR(255), IN p_precioVenta DOUBLE, IN p_precioCompra DOUBLE,
  IN p_iva DOUBLE, IN p_idLinea INT, IN p_idMarca INT, IN p_idProveedor INT, IN p_fechaAlta DATE, IN p_reorden DOUBLE,
  IN p_ubicacion VARCHAR(50), IN p_cantidad DOUBLE, IN p_productoReferencia INT, IN p_cantidadVenta DOUBLE,
  IN p_codigoCompuesto VARCHAR(20), IN p_esPropio INT, IN p_esEstacionario INT, IN p_diasEntregaProveedor DOUBLE,
  IN p_diasSeguridad DOUBLE, IN p_cicloRevision DOUBLE, IN p_disponibleEnSucursal INT, IN p_campoAux VARCHAR(255),
  IN p_clasificacion VARCHAR(5), IN p_flujoProducto INT, IN p_idSucursal INT)
BEGIN
  DECLARE v_id INT;
  DECLARE v_codigo VARCHAR(50);
  SET p_codigoInterno = IFNULL(p_codigoInterno, ''), p_codigoBarra = IFNULL(p_codigoBarra, '');

  IF p_op = 0 THEN
    SELECT idProducto, codigoInterno, descripcion, precioVenta, flujoProducto
      FROM productos
     WHERE idSucursal = p_idSucursal AND estatus = 1 AND descripcion LIKE CONCAT(IFNULL(p_descripcion, ''), '%')
     ORDER BY descripcion;

  ELSEIF p_op IN (1, 6) THEN
    -- La existencia es la del producto que la guarda (productoReferencia).
    SELECT p.idProducto, p.codigoInterno, p.codigoBarra, p.descripcion, p.precioVenta,
           IFNULL(r.existencia, p.existencia) AS existencia
      FROM productos p
      LEFT JOIN productos r ON r.idProducto = p.productoReferencia AND r.idSucursal = p.idSucursal
     WHERE p.idSucursal = p_idSucursal AND p.estatus = 1
       AND (p.codigoInterno = NULLIF(p_codigoInterno, '') OR p.codigoBarra = NULLIF(p_codigoBarra, ''))
     ORDER BY p.codigoInterno = p_codigoInterno DESC
     LIMIT 1;

  ELSEIF p_op IN (2, 3) THEN
    IF EXISTS (SELECT 1 FROM productos WHERE idSucursal = p_idSucursal AND estatus = 1
                AND codigoInterno = p_codigoInterno AND (p_op = 2 OR idProducto <> p_idProducto))
       OR (p_op = 3 AND NOT EXISTS (SELECT 1 FROM productos WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal)) THEN
      SELECT 1 AS estatus, 0 AS idProducto;
    ELSE
      IF p_op = 2 THEN
        INSERT INTO productos (idSucursal, codigoInterno, codigoBarra, descripcion, descripcion2, precioVenta, precioCompra,
               iva, idLinea, idMarca, idProveedor, fechaAlta, reorden, ubicacion, existencia, estatus, estatusProducto,
               productoReferencia, cantidadVenta, codigoCompuesto, esPropio, esEstacionario, diasEntregaProveedor,
               diasSeguridad, cicloRevision, disponibleEnSucursal, campoAux, clasificacion, flujoProducto)
        VALUES (p_idSucursal, p_codigoInterno, p_codigoBarra, IFNULL(p_descripcion, ''), IFNULL(p_descripcion2, ''),
               p_precioVenta, p_precioCompra, p_iva, p_idLinea, p_idMarca, p_idProveedor, p_fechaAlta, p_reorden,
               IFNULL(p_ubicacion, ''), p_cantidad, 1, 1, GREATEST(p_productoReferencia, 0), p_cantidadVenta,
               IF(IFNULL(p_codigoCompuesto, '') = '', '000-000-0000', p_codigoCompuesto), p_esPropio, p_esEstacionario,
               p_diasEntregaProveedor, p_diasSeguridad, p_cicloRevision, p_disponibleEnSucursal, IFNULL(p_campoAux, ''),
               IFNULL(p_clasificacion, ''), p_flujoProducto);
        SET v_id = LAST_INSERT_ID();
      ELSE
        SET v_id = p_idProducto;
        UPDATE productos
           SET codigoInterno = p_codigoInterno, codigoBarra = p_codigoBarra, descripcion = IFNULL(p_descripcion, ''),
               descripcion2 = IFNULL(p_descripcion2, ''), precioVenta = p_precioVenta, precioCompra = p_precioCompra,
               iva = p_iva, idLinea = p_idLinea, idMarca = p_idMarca, idProveedor = p_idProveedor, reorden = p_reorden,
               ubicacion = IFNULL(p_ubicacion, ''), productoReferencia = GREATEST(p_productoReferencia, 0),
               cantidadVenta = p_cantidadVenta,
               codigoCompuesto = IF(IFNULL(p_codigoCompuesto, '') = '', '000-000-0000', p_codigoCompuesto),
               esPropio = p_esPropio, esEstacionario = p_esEstacionario, diasEntregaProveedor = p_diasEntregaProveedor,
               diasSeguridad = p_diasSeguridad, cicloRevision = p_cicloRevision,
               disponibleEnSucursal = p_disponibleEnSucursal, campoAux = IFNULL(p_campoAux, ''),
               clasificacion = IFNULL(p_clasificacion, ''), flujoProducto = p_flujoProducto
         WHERE idProducto = v_id AND idSucursal = p_idSucursal;
      END IF;
      -- Sin producto de referencia, la existencia es la suya.
      UPDATE productos SET productoReferencia = v_id
       WHERE idProducto = v_id AND idSucursal = p_idSucursal AND productoReferencia = 0;
      SELECT 0 AS estatus, v_id AS idProducto;
    END IF;

  ELSEIF p_op = 4 THEN
    SELECT idProducto, codigoInterno, codigoBarra, descripcion, descripcion2, precioVenta, precioCompra, iva, idLinea,
           idMarca, idProveedor, DATE_FORMAT(fechaAlta, '%Y-%m-%d') AS fechaAlta, reorden, ubicacion, existencia,
           productoReferencia, cantidadVenta, codigoCompuesto, esPropio, esEstacionario, diasEntregaProveedor,
           diasSeguridad, cicloRevision, disponibleEnSucursal, campoAux, clasificacion, flujoProducto,
           promedioVentaDiario, minimo, maximo
      FROM productos
     WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal;

  ELSEIF p_op = 5 THEN
    SELECT codigoInterno INTO v_codigo FROM productos
     WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal AND estatus = 1;
    IF v_codigo IS NULL THEN
      SELECT 1 AS estatus, '' AS codigoInterno;
    ELSE
      -- Baja lógica; el código queda libre con el sufijo -EL (el mismo texto que se encola).
      UPDATE productos SET estatus = 0, codigoInterno = CONCAT(codigoInterno, '-EL')
       WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal;
      SELECT 0 AS estatus, v_codigo AS codigoInterno;
    END IF;

  ELSE
    SELECT 1 AS estatus;
  END IF;
END$$

-- Líneas: 0 op, 1 idLinea, 2 descripcion, 3 idSucursal. op 0 lista (col 0 id, col 1 descripción),
-- 3 una (idLinea, Linea), 1 alta / 2 cambio (estatus, idLinea), 5 baja (estatus).
CREATE OR REPLACE PROCEDURE accionesLineas(IN p_op INT, IN p_idLinea INT, IN p_descripcion VARCHAR(100), IN p_idSucursal INT)
BEGIN
  IF p_op = 0 THEN
    SELECT idLinea, descripcion FROM lineas
     WHERE estatus = 1 AND descripcion LIKE CONCAT(IFNULL(p_descripcion, ''), '%') ORDER BY descripcion;
  ELSEIF p_op = 3 THEN
    SELECT idLinea, descripcion AS Linea FROM lineas WHERE idLinea = p_idLinea;
  ELSEIF p_op = 1 THEN
    INSERT INTO lineas (descripcion, estatus, idSucursal, estatusLinea) VALUES (IFNULL(p_descripcion, ''), 1, p_idSucursal, 1);
    SELECT 0 AS estatus, LAST_INSERT_ID() AS idLinea;
  ELSEIF p_op = 2 THEN
    UPDATE lineas SET descripcion = IFNULL(p_descripcion, '') WHERE idLinea = p_idLinea;
    SELECT IF(EXISTS (SELECT 1 FROM lineas WHERE idLinea = p_idLinea), 0, 1) AS estatus, p_idLinea AS idLinea;
  ELSEIF p_op = 5 THEN
    UPDATE lineas SET estatus = 0 WHERE idLinea = p_idLinea AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, 0, 1) AS estatus;
  ELSE
    SELECT 1 AS estatus;
  END IF;
END$$

-- Marcas: mismos slots. Marcas.cs lee row[0][0] de alta como el id nuevo y "1" como falla
-- el alta devuelve el id en la columna 0 y los ids empiezan en 2.
CREATE OR REPLACE PROCEDURE accionesMarcas(IN p_op INT, IN p_idMarca INT, IN p_descripcion VARCHAR(100), IN p_idSucursal INT)
BEGIN
  DECLARE v_id INT;
  IF p_op = 0 THEN
    SELECT idMarca, descripcion FROM marcas
     WHERE estatus = 1 AND descripcion LIKE CONCAT(IFNULL(p_descripcion, ''), '%') ORDER BY descripcion;
  ELSEIF p_op = 3 THEN
    SELECT idMarca, descripcion AS Marca FROM marcas WHERE idMarca = p_idMarca;
  ELSEIF p_op = 1 THEN
    SELECT GREATEST(IFNULL(MAX(idMarca), 0) + 1, 2) INTO v_id FROM marcas;
    INSERT INTO marcas (idMarca, descripcion, estatus, idSucursal, estatusMarca) VALUES (v_id, IFNULL(p_descripcion, ''), 1, p_idSucursal, 1);
    SELECT v_id AS idMarca;
  ELSEIF p_op = 2 THEN
    UPDATE marcas SET descripcion = IFNULL(p_descripcion, '') WHERE idMarca = p_idMarca;
    SELECT IF(EXISTS (SELECT 1 FROM marcas WHERE idMarca = p_idMarca), 0, 1) AS estatus;
  ELSEIF p_op = 5 THEN
    UPDATE marcas SET estatus = 0 WHERE idMarca = p_idMarca AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, 0, 1) AS estatus;
  ELSE
    SELECT 1 AS estatus;
  END IF;
END$$

-- Proveedores: 0 op, 1 idProveedor, 2 descripcion, 3 telefono, 4 telefono2, 5 fax, 6 direccion, 7 nemonico,
-- 8 Observaciones, 9 contacto, 10 idSucursal, 11 condicion, 12 email, 13 rfc.
-- op 0 lista (col 0 id, col 1 descripción), 1 lista completa, 4 uno, 2 alta (col 0 = id nuevo, nunca 1),
-- 3 cambio (0), 5 baja (0); 1 = falla.
CREATE OR REPLACE PROCEDURE accionesProveedores(
  IN p_op INT, IN p_idProveedor INT, IN p_descripcion VARCHAR(150), IN p_telefono VARCHAR(30), IN p_telefono2 VARCHAR(30),
  IN p_fax VARCHAR(30), IN p_direccion VARCHAR(255), IN p_nemonico VARCHAR(30), IN p_Observaciones VARCHAR(255),
  IN p_contacto VARCHAR(100), IN p_idSucursal INT, IN p_condicion INT, IN p_email VARCHAR(100), IN p_rfc VARCHAR(20))
BEGIN
  DECLARE v_id INT;
  IF p_op IN (0, 1) THEN
    SELECT idProveedor, descripcion, telefono, direccion, estatus, telefono2, nemonico, Observaciones, contacto, fax,
           condicion, email, rfc
      FROM proveedores
     WHERE estatus = 1 AND descripcion LIKE CONCAT(IFNULL(p_descripcion, ''), '%') ORDER BY descripcion;
  ELSEIF p_op = 4 THEN
    SELECT idProveedor, descripcion, telefono, direccion, estatus, telefono2, nemonico, Observaciones, contacto, fax,
           condicion, email, rfc
      FROM proveedores WHERE idProveedor = p_idProveedor;
  ELSEIF p_op = 2 THEN
    SELECT GREATEST(IFNULL(MAX(idProveedor), 0) + 1, 2) INTO v_id FROM proveedores;
    INSERT INTO proveedores (idProveedor, descripcion, telefono, telefono2, fax, direccion, estatus, nemonico, Observaciones,
           contacto, idSucursal, estatusProveedor, condicion, email, rfc)
    VALUES (v_id, IFNULL(p_descripcion, ''), IFNULL(p_telefono, ''), IFNULL(p_telefono2, ''), IFNULL(p_fax, ''),
           IFNULL(p_direccion, ''), 1, IFNULL(p_nemonico, ''), IFNULL(p_Observaciones, ''), IFNULL(p_contacto, ''),
           p_idSucursal, 0, GREATEST(p_condicion, 0), IFNULL(p_email, ''), IFNULL(p_rfc, ''));
    SELECT v_id AS idProveedor;
  ELSEIF p_op = 3 THEN
    UPDATE proveedores
       SET descripcion = IFNULL(p_descripcion, ''), telefono = IFNULL(p_telefono, ''), telefono2 = IFNULL(p_telefono2, ''),
           fax = IFNULL(p_fax, ''), direccion = IFNULL(p_direccion, ''), nemonico = IFNULL(p_nemonico, ''),
           Observaciones = IFNULL(p_Observaciones, ''), contacto = IFNULL(p_contacto, ''),
           condicion = GREATEST(p_condicion, 0), email = IFNULL(p_email, ''), rfc = IFNULL(p_rfc, '')
     WHERE idProveedor = p_idProveedor;
    SELECT IF(EXISTS (SELECT 1 FROM proveedores WHERE idProveedor = p_idProveedor), 0, 1) AS estatus;
  ELSEIF p_op = 5 THEN
    UPDATE proveedores SET estatus = 0 WHERE idProveedor = p_idProveedor AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, 0, 1) AS estatus;
  ELSE
    SELECT 1 AS estatus;
  END IF;
END$$

-- Mueve la existencia por los renglones de un ticket: p_signo -1 saca (venta), +1 regresa.
CREATE OR REPLACE PROCEDURE moverExistenciaVenta(IN p_idTicket INT, IN p_tipoVenta INT, IN p_idSucursal INT, IN p_signo INT)
BEGIN
  UPDATE productos s
    JOIN (SELECT IF(p.productoReferencia > 0, p.productoReferencia, p.idProducto) AS idReferencia, SUM(v.cantidad) AS cantidad
            FROM productosventa v
            JOIN productos p ON p.idProducto = v.idProducto AND p.idSucursal = v.idSucursal
           WHERE v.idTicket = p_idTicket AND v.tipoVenta = p_tipoVenta AND v.idSucursal = p_idSucursal
           GROUP BY idReferencia) t ON s.idProducto = t.idReferencia AND s.idSucursal = p_idSucursal
     SET s.existencia = s.existencia + p_signo * t.cantidad;
END$$

-- Slots (Venta.cs): 0 Operacion, 1 idTicket, 2 monto, 3 descuento, 4 idUsuario, 5 idSucursal, 6 idTipoPago
-- (tipo de la marca en 40/41), 7 nombreUsuario, 8 fecha del ticket, 9 cadenaInsert (renglones
-- "idProducto|cantidad|precio|importe;" o el motivo de cancelación o la observación de la marca).
CREATE OR REPLACE PROCEDURE accionesVentas(
  IN p_op INT, IN p_idTicket INT, IN p_monto DOUBLE, IN p_descuento DOUBLE, IN p_idUsuario INT, IN p_idSucursal INT,
  IN p_idTipoPago INT, IN p_nombreUsuario VARCHAR(100), IN p_fecha DATE, IN p_cadena TEXT)
BEGIN
  DECLARE v_tipo INT DEFAULT IF(p_op IN (20, 21, 23), 2, 1);
  DECLARE EXIT HANDLER FOR SQLEXCEPTION
  BEGIN
    ROLLBACK;
    SELECT 1 AS estatus;
  END;

  IF p_op IN (10, 20) THEN
    INSERT INTO foliosventa (idSucursal, tipoVenta, ultimo) VALUES (p_idSucursal, v_tipo, LAST_INSERT_ID(1))
      ON DUPLICATE KEY UPDATE ultimo = LAST_INSERT_ID(ultimo + 1);
    SELECT LAST_INSERT_ID() AS idTicket;

  ELSEIF p_op IN (1, 21) THEN
    IF p_idTicket <= 0 OR EXISTS (SELECT 1 FROM ventas WHERE idTicket = p_idTicket AND tipoVenta = v_tipo AND idSucursal = p_idSucursal) THEN
      SELECT 1 AS estatus;
    ELSE
      START TRANSACTION;
      INSERT INTO ventas (idTicket, tipoVenta, idSucursal, fecha, monto, descuento, idUsuario, nombreUsuario, idTipoPago, estatus)
      VALUES (p_idTicket, v_tipo, p_idSucursal, NOW(), p_monto, GREATEST(p_descuento, 0), p_idUsuario,
              IFNULL(p_nombreUsuario, ''), GREATEST(p_idTipoPago, 1), 1);
      CALL separarLineas(p_cadena, '|');
      INSERT INTO productosventa (idTicket, tipoVenta, idSucursal, renglon, idProducto, cantidad, precio, importe)
        SELECT p_idTicket, v_tipo, p_idSucursal, renglon, c1, c2, c3, c4 FROM tmpLineas;
      CALL moverExistenciaVenta(p_idTicket, v_tipo, p_idSucursal, IF(v_tipo = 1, -1, 1));
      COMMIT;
      SELECT 0 AS estatus;
    END IF;

  ELSEIF p_op IN (12, 23) THEN
    IF NOT EXISTS (SELECT 1 FROM ventas WHERE idTicket = p_idTicket AND tipoVenta = v_tipo AND idSucursal = p_idSucursal AND estatus <> 2) THEN
      SELECT 1 AS estatus;
    ELSE
      START TRANSACTION;
      UPDATE ventas SET estatus = 2, motivoCancelacion = LEFT(IFNULL(p_cadena, ''), 255), idUsuarioCancela = p_idUsuario,
             fechaCancelacion = NOW()
       WHERE idTicket = p_idTicket AND tipoVenta = v_tipo AND idSucursal = p_idSucursal;
      CALL moverExistenciaVenta(p_idTicket, v_tipo, p_idSucursal, IF(v_tipo = 1, 1, -1));
      COMMIT;
      SELECT 0 AS estatus;
    END IF;

  ELSEIF p_op = 24 THEN
    UPDATE ventas SET estatus = 3, fechaPago = NOW(), idUsuarioPago = GREATEST(p_idUsuario, 0)
     WHERE idTicket = p_idTicket AND tipoVenta = 1 AND idSucursal = p_idSucursal AND DATE(fecha) = p_fecha AND estatus = 1;
    SELECT IF(ROW_COUNT() > 0, 0, 1) AS estatus;

  ELSEIF p_op = 3 THEN
    SELECT v.idTicket, DATE_FORMAT(v.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, v.monto, v.descuento, v.idUsuario, v.nombreUsuario,
           v.idTipoPago, v.estatus, v.motivoCancelacion, v.idUsuarioCancela,
           IF(EXISTS (SELECT 1 FROM ventasatipicas a WHERE a.tipo = 1 AND a.folio = v.idTicket AND a.fecha = DATE(v.fecha)
                      AND a.idSucursal = v.idSucursal), 1, 0) AS atipica,
           d.idProducto, p.codigoInterno, p.codigoBarra, p.descripcion, d.cantidad, d.precio, d.importe
      FROM ventas v
      LEFT JOIN productosventa d ON d.idTicket = v.idTicket AND d.tipoVenta = v.tipoVenta AND d.idSucursal = v.idSucursal
      LEFT JOIN productos p ON p.idProducto = d.idProducto AND p.idSucursal = d.idSucursal
     WHERE v.idTicket = p_idTicket AND v.tipoVenta = 1 AND v.idSucursal = p_idSucursal AND DATE(v.fecha) = p_fecha
     ORDER BY d.renglon;

  ELSEIF p_op = 40 THEN
    SELECT IF(EXISTS (SELECT 1 FROM ventasatipicas WHERE tipo = p_idTipoPago AND folio = p_idTicket AND fecha = p_fecha
                      AND idSucursal = p_idSucursal), 1, 0) AS atipica;

  ELSEIF p_op = 41 THEN
    INSERT INTO ventasatipicas (tipo, folio, fecha, idSucursal, observacion, idUsuario)
    VALUES (p_idTipoPago, p_idTicket, p_fecha, p_idSucursal, LEFT(IFNULL(p_cadena, ''), 255), p_idUsuario)
      ON DUPLICATE KEY UPDATE observacion = VALUES(observacion), idUsuario = VALUES(idUsuario), fechaRegistro = NOW();
    SELECT 0 AS estatus;

  ELSE
    SELECT 1 AS estatus;
  END IF;
END$$

DELIMITER ;
