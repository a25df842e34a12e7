SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Clientes, direcciones de entrega, presupuestos y notas (pedido, crédito, mayoreo, nota sin envío).
-- Existencia de las notas: guardar una nota no mueve existencia. Al marcarla como frente
-- (Globales.crearFrentePedido y luego Pedido.GuardarDatosEnvio, op 30) salen sus productos de la
-- sucursal; al desmarcar el frente o cancelar la nota que es frente (RegresarInventarioFrenteCancelado,
-- op 31) regresan. pedidos.descargado recuerda si la salida ya se hizo. Los pedidos que viajan entre
-- sucursales mueven existencia con accionesEnvios (ops 100/101).

ALTER TABLE pedidos ADD COLUMN IF NOT EXISTS esRecepcion INT NOT NULL DEFAULT 0;
ALTER TABLE pedidos ADD COLUMN IF NOT EXISTS descargado INT NOT NULL DEFAULT 0;

CREATE TABLE IF NOT EXISTS presupuestos (
  idPresupuesto    INT           NOT NULL AUTO_INCREMENT,
  idSucursal       INT           NOT NULL,
  idCliente        INT           NOT NULL DEFAULT 0,
  telefono         VARCHAR(30)   NOT NULL DEFAULT '',
  monto            DECIMAL(12,2) NOT NULL DEFAULT 0,   -- con IVA
  flete            DECIMAL(12,2) NOT NULL DEFAULT 0,   -- llega en el lugar de descuento
  idUsuario        INT           NOT NULL DEFAULT 0,
  nombreUsuario    VARCHAR(100)  NOT NULL DEFAULT '',
  direccionEntrega VARCHAR(255)  NOT NULL DEFAULT '',
  referencias      VARCHAR(255)  NOT NULL DEFAULT '',
  recibe           VARCHAR(100)  NOT NULL DEFAULT '',
  entrega          VARCHAR(100)  NOT NULL DEFAULT '',
  fecha            DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  estatus          INT           NOT NULL DEFAULT 1,   -- 2 cancelado
  impreso          INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (idPresupuesto, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS productospedido (
  idPedido   INT           NOT NULL,
  idProducto INT           NOT NULL,
  precio     DECIMAL(12,4) NOT NULL DEFAULT 0,   -- sin IVA
  cantidad   DECIMAL(12,3) NOT NULL DEFAULT 0,
  idSucursal INT           NOT NULL,
  KEY ixProductosPedido (idPedido, idSucursal)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS direccionesCliente (
  idDireccion INT          NOT NULL AUTO_INCREMENT,
  idCliente   INT          NOT NULL,
  idMunicipio INT          NOT NULL DEFAULT 0,
  idColonia   INT          NOT NULL DEFAULT 0,
  idCp        INT          NOT NULL DEFAULT 0,
  referencias VARCHAR(255) NOT NULL DEFAULT '',
  recibe      VARCHAR(100) NOT NULL DEFAULT '',
  entrecalles VARCHAR(255) NOT NULL DEFAULT '',
  direccion   VARCHAR(255) NOT NULL DEFAULT '',
  idSucursal  INT          NOT NULL DEFAULT 0,
  estatus     INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idDireccion),
  KEY ixDireccionesCliente (idCliente)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Datos de entrega del cliente por teléfono (op 0 de presupuestos y notas). Sin renglón = no existe.
CREATE OR REPLACE PROCEDURE datosClienteNota(IN pTelefono VARCHAR(30))
BEGIN
  SELECT c.idCliente, c.descripcion, c.rfcCliente, c.celular, c.direccion, c.referencias, c.recibe,
         IFNULL(co.flete, 0) AS flete, IFNULL(co.parametro, 0) AS parametro, c.estatus AS Estatus, c.alerta,
         IFNULL(co.fleteDomingo, 0) AS fleteDomingo, c.entrecalles,
         IFNULL(NULLIF(co.cp, ''), IF(c.idCp > 0, c.idCp, '')) AS cp, c.email,
         c.limiteCredito - IFNULL((SELECT SUM(p.monto) FROM pedidos p
                                    WHERE p.idCliente = c.idCliente AND p.tipoNota = 2 AND p.estatus <> 2), 0) AS creditoDisponible
    FROM clientes c LEFT JOIN colonias co ON co.idColonia = c.idColonia
   WHERE c.telefono = pTelefono
   ORDER BY c.idCliente LIMIT 1;
END$$

CREATE OR REPLACE PROCEDURE accionesPresupuestos(
  IN pOp INT, IN pCodigoBarra VARCHAR(50), IN pId INT, IN pSucursal INT, IN pMonto DOUBLE, IN pDescuento DOUBLE,
  IN pIdUsuario INT, IN pCantidad DOUBLE, IN pIdCliente INT, IN pTelefono VARCHAR(30), IN pDireccion VARCHAR(255),
  IN pReferencias VARCHAR(255), IN pPrecio DOUBLE, IN pEstatus INT, IN pRecibe VARCHAR(100), IN pCadena TEXT,
  IN pNombreUsuario VARCHAR(100), IN pEntrega VARCHAR(100))
BEGIN
  CASE pOp
  WHEN 0 THEN CALL datosClienteNota(pTelefono);
  WHEN 10 THEN
    INSERT INTO presupuestos (idSucursal, idCliente, telefono, monto, flete, idUsuario, nombreUsuario, direccionEntrega,
                              referencias, recibe, entrega)
    VALUES (pSucursal, pIdCliente, pTelefono, pMonto, pDescuento, pIdUsuario, pNombreUsuario,
            pDireccion, pReferencias, pRecibe, pEntrega);
    SELECT LAST_INSERT_ID() AS idPresupuesto;
  WHEN 11 THEN
    -- frmPresupuesto.obtenerCadena manda el texto "insert into productospresupuesto values(…),(…)" que
    -- puede terminar en "," o ";": se recorta y se ejecuta como una sola sentencia.
    SET @sqlPresupuesto = TRIM(pCadena);
    WHILE RIGHT(@sqlPresupuesto, 1) IN (',', ';') DO
      SET @sqlPresupuesto = TRIM(LEFT(@sqlPresupuesto, CHAR_LENGTH(@sqlPresupuesto) - 1));
    END WHILE;
    IF LOWER(@sqlPresupuesto) LIKE 'insert into productospresupuesto values(%' THEN
      PREPARE sentencia FROM @sqlPresupuesto;
      EXECUTE sentencia;
      DEALLOCATE PREPARE sentencia;
      SELECT 0 AS resultado;
    ELSE
      SELECT 1 AS resultado;
    END IF;
  WHEN 2 THEN
    SELECT pr.idCliente AS idcliente, pr.telefono, IFNULL(c.descripcion, '') AS cliente, pr.nombreUsuario AS nombeUsuario,
           pr.recibe AS Recibe, pr.direccionEntrega, pr.referencias, pr.idPresupuesto, pr.flete,
           IFNULL(co.parametro, 0) AS parametro, pr.impreso, pr.entrega, IFNULL(c.celular, '') AS celular,
           IFNULL(c.rfcCliente, '') AS rfcCliente, IFNULL(c.email, '') AS email, IFNULL(co.cp, '') AS cp,
           DATE_FORMAT(pr.fecha, '%Y-%m-%d %H:%i:%s') AS fecha, pr.estatus,
           IFNULL(l.cantidad, 0) AS cantidad, IFNULL(p.codigoInterno, '') AS codigoInterno,
           IFNULL(p.descripcion, '') AS producto, IFNULL(l.precio, 0) AS precio, IFNULL(p.iva, 0) AS iva,
           IFNULL(l.idProducto, 0) AS idProducto, IFNULL(p.precioVenta, 0) AS precioVenta,
           IFNULL(p.codigoBarra, '') AS codigoBarra
      FROM presupuestos pr
      LEFT JOIN clientes c ON c.idCliente = pr.idCliente
      LEFT JOIN colonias co ON co.idColonia = c.idColonia
      LEFT JOIN productospresupuesto l ON l.idPresupuesto = pr.idPresupuesto AND l.idSucursal = pr.idSucursal
      LEFT JOIN productos p ON p.idProducto = l.idProducto AND p.idSucursal = l.idSucursal
     WHERE pr.idPresupuesto = pId AND pr.idSucursal = pSucursal;
  WHEN 12 THEN
    UPDATE presupuestos SET estatus = 2 WHERE idPresupuesto = pId AND idSucursal = pSucursal;
    SELECT IF(ROW_COUNT() > 0, 0, 1) AS resultado;
  WHEN 4 THEN
    UPDATE presupuestos SET impreso = 1 WHERE idPresupuesto = pId AND idSucursal = pSucursal;
    SELECT 0 AS resultado;
  WHEN 13 THEN  -- el idProducto llega en el lugar de idCliente
    UPDATE productospresupuesto SET cantidad = pCantidad
     WHERE idPresupuesto = pId AND idSucursal = pSucursal AND idProducto = pIdCliente;
    UPDATE presupuestos SET monto = pMonto WHERE idPresupuesto = pId AND idSucursal = pSucursal;
    SELECT 0 AS resultado;
  WHEN 14 THEN
    UPDATE productospresupuesto SET cantidad = pCantidad, precio = pPrecio
     WHERE idPresupuesto = pId AND idSucursal = pSucursal AND idProducto = pIdCliente;
    UPDATE presupuestos SET monto = pMonto WHERE idPresupuesto = pId AND idSucursal = pSucursal;
    SELECT 0 AS resultado;
  ELSE SELECT 1 AS resultado;
  END CASE;
END$$

-- Suma (signo 1) o resta (signo -1) a la existencia los productos de la nota; la existencia vive en el
-- producto de referencia.
CREATE OR REPLACE PROCEDURE moverExistenciaNota(IN pId INT, IN pSucursal INT, IN pSigno INT)
BEGIN
  UPDATE productos p
    JOIN (SELECT IF(pr.productoReferencia > 0, pr.productoReferencia, pr.idProducto) AS idProducto, SUM(l.cantidad) AS cantidad
            FROM productospedido l JOIN productos pr ON pr.idProducto = l.idProducto AND pr.idSucursal = l.idSucursal
           WHERE l.idPedido = pId AND l.idSucursal = pSucursal
           GROUP BY 1) m ON m.idProducto = p.idProducto
     SET p.existencia = p.existencia + pSigno * m.cantidad
   WHERE p.idSucursal = pSucursal;
END$$

-- Notas. pCadena (ops 11/15/17/19) trae los renglones como datos "idProducto,precio,cantidad;…".
CREATE OR REPLACE PROCEDURE accionesPedidos(
  IN pOp INT, IN pCodigoBarra VARCHAR(50), IN pId INT, IN pSucursal INT, IN pMonto DOUBLE, IN pDescuento DOUBLE,
  IN pIdUsuario INT, IN pCantidad DOUBLE, IN pIdCliente INT, IN pTelefono VARCHAR(30), IN pDireccion VARCHAR(255),
  IN pReferencias VARCHAR(255), IN pPrecio DOUBLE, IN pEstatus INT, IN pRecibe VARCHAR(100), IN pCadena TEXT,
  IN pNombreUsuario VARCHAR(100), IN pEntrega VARCHAR(100), IN pEntreCalles VARCHAR(255))
BEGIN
  DECLARE vDescargado INT;
  CASE
  WHEN pOp = 0 THEN CALL datosClienteNota(pTelefono);
  WHEN pOp = 10 THEN  -- el encabezado; estatus trae Globales.esRecepcion
    INSERT INTO pedidos (idSucursal, idCliente, telefono, monto, descuento, idUsuario, nombreUsuario, direccionEntrega,
                         referencias, recibe, entrega, entreCalles, flete, esRecepcion)
    VALUES (pSucursal, pIdCliente, pTelefono, pMonto, 0, pIdUsuario, pNombreUsuario,
            pDireccion, pReferencias, pRecibe, pEntrega,
            pEntreCalles, pDescuento, IF(pEstatus = 1, 1, 0));
    SELECT LAST_INSERT_ID() AS idPedido;
  WHEN pOp IN (11, 15, 17, 19) THEN
    UPDATE pedidos SET tipoNota = CASE pOp WHEN 11 THEN 1 WHEN 15 THEN 2 WHEN 17 THEN 3 ELSE 4 END,
                       monto = IF(pMonto > 0, pMonto, monto)
     WHERE idPedido = pId AND idSucursal = pSucursal;
    IF NOT EXISTS (SELECT 1 FROM pedidos WHERE idPedido = pId AND idSucursal = pSucursal) THEN
      SELECT 1 AS resultado;
    ELSE
      CALL separarLineas(pCadena, ',');
      INSERT INTO productospedido (idPedido, idProducto, precio, cantidad, idSucursal)
        SELECT pId, c1, c2, c3, pSucursal FROM tmpLineas;
      SELECT 0 AS resultado;
    END IF;
  WHEN pOp IN (2, 16, 18, 20) THEN
    SELECT pe.idCliente, pe.telefono, IFNULL(c.descripcion, '') AS cliente, pe.nombreUsuario, pe.recibe,
           pe.direccionEntrega, pe.referencias, pe.entreCalles, pe.idPedido, pe.flete, IFNULL(co.parametro, 0) AS parametro,
           pe.impreso, pe.estatus, pe.entrega, IFNULL(c.celular, '') AS celular, IFNULL(c.rfcCliente, '') AS rfcCliente,
           IFNULL(c.email, '') AS email, IFNULL(co.cp, '') AS cp, IFNULL(c.alerta, '') AS alerta,
           DATE_FORMAT(pe.fecha, '%Y-%m-%d') AS fecha, DATE_FORMAT(pe.fecha, '%H:%i:%s') AS hora,
           pe.esFrente + 0 AS esFrente, pe.tipoNota,
           IFNULL(l.cantidad, 0) AS cantidad, IFNULL(p.codigoInterno, '') AS codigoInterno,
           IFNULL(p.codigoBarra, '') AS codigoBarra, IFNULL(p.descripcion, '') AS producto, IFNULL(l.precio, 0) AS precio,
           IFNULL(l.idProducto, 0) AS idProducto, IFNULL(p.precioVenta, 0) AS precioVenta, pe.monto
      FROM pedidos pe
      LEFT JOIN clientes c ON c.idCliente = pe.idCliente
      LEFT JOIN colonias co ON co.idColonia = c.idColonia
      LEFT JOIN productospedido l ON l.idPedido = pe.idPedido AND l.idSucursal = pe.idSucursal
      LEFT JOIN productos p ON p.idProducto = l.idProducto AND p.idSucursal = l.idSucursal
     WHERE pe.idPedido = pId AND pe.idSucursal = pSucursal
       AND pe.tipoNota = CASE pOp WHEN 2 THEN 1 WHEN 16 THEN 2 WHEN 18 THEN 3 ELSE 4 END;
  WHEN pOp = 12 THEN
    UPDATE pedidos SET estatus = 2 WHERE idPedido = pId AND idSucursal = pSucursal AND estatus <> 2;
    SELECT IF(ROW_COUNT() > 0, 0, 1) AS resultado;
  WHEN pOp = 4 THEN
    UPDATE pedidos SET impreso = 1 WHERE idPedido = pId AND idSucursal = pSucursal;
    SELECT 0 AS resultado;
  WHEN pOp IN (13, 14) THEN  -- el idProducto llega en el lugar de idCliente; 14 cambia además el precio
    SELECT descargado INTO vDescargado FROM pedidos WHERE idPedido = pId AND idSucursal = pSucursal;
    IF vDescargado = 1 THEN CALL moverExistenciaNota(pId, pSucursal, 1); END IF;
    UPDATE productospedido SET cantidad = pCantidad, precio = IF(pOp = 14, pPrecio, precio)
     WHERE idPedido = pId AND idSucursal = pSucursal AND idProducto = pIdCliente;
    IF vDescargado = 1 THEN CALL moverExistenciaNota(pId, pSucursal, -1); END IF;
    UPDATE pedidos SET monto = pMonto WHERE idPedido = pId AND idSucursal = pSucursal;
    SELECT 0 AS resultado;
  WHEN pOp IN (30, 31) THEN  -- aquí la sucursal es el campo idSucursal, la de la existencia
    SELECT descargado INTO vDescargado FROM pedidos WHERE idPedido = pId AND idSucursal = pSucursal;
    IF pOp = 30 AND vDescargado = 0 THEN
      CALL moverExistenciaNota(pId, pSucursal, -1);
      UPDATE pedidos SET descargado = 1 WHERE idPedido = pId AND idSucursal = pSucursal;
    ELSEIF pOp = 31 AND vDescargado = 1 THEN
      CALL moverExistenciaNota(pId, pSucursal, 1);
      UPDATE pedidos SET descargado = 0 WHERE idPedido = pId AND idSucursal = pSucursal;
    END IF;
    SELECT 0 AS resultado;
  ELSE SELECT 1 AS resultado;
  END CASE;
END$$

-- Direcciones de entrega: 0 lista las del cliente, 1 guarda (nueva si idDireccion <= 0), 2 la da de baja.
CREATE OR REPLACE PROCEDURE accionesDirecciones(
  IN pOpcion INT, IN pIdDireccion INT, IN pIdCliente VARCHAR(20), IN pIdMunicipio INT, IN pIdColonia INT, IN pIdCp INT,
  IN pReferencias VARCHAR(255), IN pRecibe VARCHAR(100), IN pEntrecalles VARCHAR(255), IN pSucursal INT,
  IN pEstatus INT, IN pDireccion VARCHAR(255))
BEGIN
  IF pOpcion = 0 THEN
    SELECT d.idDireccion, d.direccion, d.recibe, d.entrecalles, d.referencias, d.idMunicipio, d.idColonia, d.idCp,
           IFNULL(m.descripcion, '') AS municipio, IFNULL(co.descripcion, '') AS colonia
      FROM direccionesCliente d
      LEFT JOIN municipios m ON m.idMunicipio = d.idMunicipio
      LEFT JOIN colonias co ON co.idColonia = d.idColonia
     WHERE d.idCliente = pIdCliente AND d.estatus = 1 ORDER BY d.idDireccion;
  ELSEIF pOpcion = 1 AND IFNULL(pIdDireccion, 0) <= 0 THEN
    INSERT INTO direccionesCliente (idCliente, idMunicipio, idColonia, idCp, referencias, recibe, entrecalles, direccion, idSucursal)
    VALUES (pIdCliente, pIdMunicipio, pIdColonia, pIdCp, pReferencias, pRecibe,
            pEntrecalles, pDireccion, pSucursal);
    SELECT 0 AS resultado, LAST_INSERT_ID() AS idDireccion;
  ELSEIF pOpcion = 1 THEN
    UPDATE direccionesCliente SET idMunicipio = pIdMunicipio, idColonia = pIdColonia, idCp = pIdCp,
           referencias = pReferencias, recibe = pRecibe, entrecalles = pEntrecalles,
           direccion = pDireccion
     WHERE idDireccion = pIdDireccion;
    SELECT 0 AS resultado, pIdDireccion AS idDireccion;
  ELSE
    UPDATE direccionesCliente SET estatus = 0 WHERE idDireccion = pIdDireccion;
    SELECT 0 AS resultado, pIdDireccion AS idDireccion;
  END IF;
END$$

-- Clientes: 0 lista, 1 un cliente, 2 alta (regresa estado y el idCliente nuevo), 3 cambios.
CREATE OR REPLACE PROCEDURE accionesClientes(
  IN pOp INT, IN pIdCliente INT, IN pDescripcion VARCHAR(150), IN pTelefono VARCHAR(30), IN pCelular VARCHAR(30),
  IN pDireccion VARCHAR(255), IN pTipoCliente INT, IN pRfc VARCHAR(20), IN pEstatus INT, IN pReferencias VARCHAR(255),
  IN pRecibe VARCHAR(100), IN pIdMunicipio INT, IN pIdColonia INT, IN pIdCp INT, IN pAlerta VARCHAR(255),
  IN pEntrecalles VARCHAR(255), IN pEmail VARCHAR(100), IN pLimiteCredito DOUBLE, IN pSucursal INT)
BEGIN
  IF pOp = 0 THEN
    SELECT idCliente, descripcion, telefono FROM clientes ORDER BY descripcion;
  ELSEIF pOp = 1 THEN
    SELECT c.*, IFNULL(m.idEstado, 0) AS idEstado
      FROM clientes c LEFT JOIN municipios m ON m.idMunicipio = c.idMunicipio
     WHERE c.idCliente = pIdCliente;
  ELSEIF pOp = 2 THEN
    INSERT INTO clientes (descripcion, telefono, celular, direccion, fechaRegistro, tipoCliente, rfcCliente, estatus,
                          referencias, recibe, fecha2, idMunicipio, idColonia, idCp, alerta, entrecalles, estatusCliente,
                          idSucursal, email, limiteCredito)
    VALUES (pDescripcion, pTelefono, pCelular, pDireccion, CURDATE(),
            pTipoCliente, pRfc, IF(pEstatus = 2, 2, 1), pReferencias,
            pRecibe, CURDATE(), pIdMunicipio, pIdColonia, pIdCp,
            pAlerta, pEntrecalles, 0, pSucursal, pEmail, pLimiteCredito);
    SELECT 0 AS resultado, LAST_INSERT_ID() AS idCliente;
  ELSE
    UPDATE clientes SET descripcion = pDescripcion, telefono = pTelefono,
           celular = pCelular, direccion = pDireccion, tipoCliente = pTipoCliente,
           rfcCliente = pRfc, estatus = IF(pEstatus = 2, 2, 1), referencias = pReferencias,
           recibe = pRecibe, idMunicipio = pIdMunicipio, idColonia = pIdColonia,
           idCp = pIdCp, alerta = pAlerta, entrecalles = pEntrecalles,
           email = pEmail, limiteCredito = pLimiteCredito
     WHERE idCliente = pIdCliente;
    SELECT 0 AS resultado, pIdCliente AS idCliente;
  END IF;
END$$

DELIMITER ;
