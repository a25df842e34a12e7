-- Envíos entre sucursales (lado sucursal) y folios de frmCambiosSucursales. Idempotente.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

-- Último id entregado por cada foliador (Acciones.ObtenerFolio).
CREATE TABLE IF NOT EXISTS folios (
  descripcion VARCHAR(60) NOT NULL,
  ultimo      INT         NOT NULL DEFAULT 0,
  PRIMARY KEY (descripcion)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Siguiente id libre de productos/proveedores/colonias/clientes. Se guarda el último entregado para que
-- varias llamadas seguidas (frmCambiosSucursales pide los folios antes de insertar) den ids distintos, y se
-- adelanta el AUTO_INCREMENT de la tabla para que un alta normal no tome ese id antes que la copia.
CREATE OR REPLACE PROCEDURE obtenerFolio(IN pFoliador VARCHAR(60))
BEGIN
  DECLARE vTabla VARCHAR(20) DEFAULT CASE pFoliador
    WHEN 'Foliador para Productos' THEN 'productos' WHEN 'Foliador para Proveedores' THEN 'proveedores'
    WHEN 'Foliador para Colonias' THEN 'colonias' WHEN 'Foliador para Clientes' THEN 'clientes' END;
  DECLARE vMaximo INT DEFAULT CASE vTabla
    WHEN 'productos' THEN (SELECT MAX(idProducto) FROM productos)
    WHEN 'proveedores' THEN (SELECT MAX(idProveedor) FROM proveedores)
    WHEN 'colonias' THEN (SELECT MAX(idColonia) FROM colonias)
    WHEN 'clientes' THEN (SELECT MAX(idCliente) FROM clientes) END;
  DECLARE vFolio INT;
  IF vTabla IS NULL THEN
    SELECT '' AS folio;
  ELSE
    INSERT INTO folios (descripcion, ultimo) VALUES (pFoliador, IFNULL(vMaximo, 0) + 1)
      ON DUPLICATE KEY UPDATE ultimo = GREATEST(ultimo, IFNULL(vMaximo, 0)) + 1;
    SELECT ultimo INTO vFolio FROM folios WHERE descripcion = pFoliador;
    SET @folioAlter = CONCAT('ALTER TABLE ', vTabla, ' AUTO_INCREMENT = ', vFolio + 1);
    PREPARE sentencia FROM @folioAlter;
    EXECUTE sentencia;
    DEALLOCATE PREPARE sentencia;
    SELECT vFolio AS folio;
  END IF;
END$$

DELIMITER ;

-- Envíos de notas entre sucursales. Una fila por nota enviada (origen, op 0); la sucursal destino marca aquí
-- que ya tomó la mercancía de su existencia (op 101). Los renglones son los de la nota: productospedido en el
-- origen, los que publica el central en el destino.
-- Estatus del envío (colores de la ventana principal): 1 enviado, 2 cancelado, 3 en camino, 4 recibido.
CREATE TABLE IF NOT EXISTS envios (
  idPedido             INT           NOT NULL,
  idSucursalOrigen     INT           NOT NULL,
  idUsuarioOrigen      INT           NOT NULL DEFAULT 0,
  idUsuarioDestino     INT           NOT NULL DEFAULT 0,
  idSucursalDestino    INT           NOT NULL DEFAULT 0,
  descripcion          VARCHAR(255)  NOT NULL DEFAULT '',
  envia                VARCHAR(100)  NOT NULL DEFAULT '',
  recibe               VARCHAR(100)  NOT NULL DEFAULT '',
  cliente              VARCHAR(150)  NOT NULL DEFAULT '',
  entrega              VARCHAR(255)  NOT NULL DEFAULT '',
  total                DECIMAL(12,2) NOT NULL DEFAULT 0,
  pagado               INT           NOT NULL DEFAULT 0,
  tipo                 INT           NOT NULL DEFAULT 1,
  fecha                DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  chofer               VARCHAR(100)  NOT NULL DEFAULT '',
  checador             VARCHAR(100)  NOT NULL DEFAULT '',
  horaSalida           VARCHAR(20)   NOT NULL DEFAULT '',
  observacionSalida    VARCHAR(255)  NOT NULL DEFAULT '',
  horaEntrega          VARCHAR(20)   NOT NULL DEFAULT '',
  observacionEntrega   VARCHAR(255)  NOT NULL DEFAULT '',
  estatusEnvio         INT           NOT NULL DEFAULT 1,
  fechaPago            DATE          NULL,
  montoAbono           DECIMAL(12,2) NOT NULL DEFAULT 0,
  montoRestante        DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursalPago       INT           NOT NULL DEFAULT 0,
  vecesImpreso         INT           NOT NULL DEFAULT 0,
  inventarioDescargado INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (idPedido, idSucursalOrigen)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Envio.cs, lado sucursal: 0 GuardarEnvio, 20 ValidaEnvioExistente (1 = la nota ya se envió),
-- 100 RegresarInvetarioPedidoEnvio: la nota la surte el destino, así que si el origen ya había sacado su
-- mercancía (pedidos.descargado, como el frente) la regresa; 101 DescargarInventarioPedidoRecibido: el destino
-- toma de su existencia los renglones del envío que le dio el central (op 3), que llegan como datos en el lugar
-- de pDescripcion, "codigoInterno|cantidad;…" (por codigoInterno, en el producto que guarda la existencia).
-- Respuesta: 0 bien, 2 no se hizo (nota desconocida, envío ya registrado, mercancía ya tomada o ningún
-- renglón con producto en el destino).
CREATE OR REPLACE PROCEDURE accionesEnvios(
  IN pOpcion INT, IN pIdPedido INT, IN pIdUsuarioOrigen INT, IN pIdSucursalOrigen INT, IN pIdUsuarioDestino INT,
  IN pIdSucursalDestino INT, IN pDescripcion TEXT, IN pEnvia VARCHAR(100), IN pRecibe VARCHAR(100),
  IN pCliente VARCHAR(150), IN pEntrega VARCHAR(255), IN pTotal DOUBLE, IN pPagado INT, IN pTipo INT,
  IN pFechaInicial DATE, IN pFechaFinal DATE, IN pChofer VARCHAR(100), IN pChecador VARCHAR(100),
  IN pHoraSalida VARCHAR(20), IN pObservacionSalida VARCHAR(255), IN pHoraEntrega VARCHAR(20),
  IN pObservacionEntrega VARCHAR(255), IN pEstatus INT, IN pFechaPago DATE, IN pMontoAbono DOUBLE,
  IN pMontoRestante DOUBLE, IN pIdSucursalPago INT)
BEGIN
  DECLARE vExiste INT DEFAULT 0;
  SELECT COUNT(*) INTO vExiste FROM envios WHERE idPedido = pIdPedido AND idSucursalOrigen = pIdSucursalOrigen;
  IF pOpcion = 0 AND vExiste = 0 THEN
    INSERT INTO envios (idPedido, idSucursalOrigen, idUsuarioOrigen, idUsuarioDestino, idSucursalDestino, descripcion,
                        envia, recibe, cliente, entrega, total, pagado, tipo, chofer, checador, horaSalida,
                        observacionSalida, observacionEntrega, fechaPago, montoAbono, montoRestante, idSucursalPago)
    VALUES (pIdPedido, pIdSucursalOrigen, pIdUsuarioOrigen, pIdUsuarioDestino, pIdSucursalDestino, IFNULL(pDescripcion, ''),
            IFNULL(pEnvia, ''), IFNULL(pRecibe, ''), IFNULL(pCliente, ''), IFNULL(pEntrega, ''), GREATEST(pTotal, 0),
            GREATEST(pPagado, 0), pTipo, IFNULL(pChofer, ''), IFNULL(pChecador, ''), IFNULL(pHoraSalida, ''),
            IFNULL(pObservacionSalida, ''), IFNULL(pObservacionEntrega, ''), pFechaPago, GREATEST(pMontoAbono, 0),
            GREATEST(pMontoRestante, 0), GREATEST(pIdSucursalPago, 0));
    SELECT 0 AS estatus;
  ELSEIF pOpcion = 20 THEN
    SELECT IF(vExiste > 0, 1, 0) AS existe;
  ELSEIF pOpcion = 100 AND EXISTS (SELECT 1 FROM pedidos WHERE idPedido = pIdPedido AND idSucursal = pIdSucursalOrigen) THEN
    IF EXISTS (SELECT 1 FROM pedidos WHERE idPedido = pIdPedido AND idSucursal = pIdSucursalOrigen AND descargado = 1) THEN
      CALL moverExistenciaNota(pIdPedido, pIdSucursalOrigen, 1);
      UPDATE pedidos SET descargado = 0 WHERE idPedido = pIdPedido AND idSucursal = pIdSucursalOrigen;
    END IF;
    SELECT 0 AS estatus;
  ELSEIF pOpcion = 101 AND NOT EXISTS (SELECT 1 FROM envios WHERE idPedido = pIdPedido
                                         AND idSucursalOrigen = pIdSucursalOrigen AND inventarioDescargado = 1) THEN
    CALL separarLineas(pDescripcion, '|');
    UPDATE productos r
      JOIN (SELECT IF(d.productoReferencia > 0, d.productoReferencia, d.idProducto) AS idReferencia, SUM(l.c2) AS cantidad
              FROM tmpLineas l
              JOIN productos d ON d.codigoInterno = l.c1 AND d.idSucursal = pIdSucursalDestino
             GROUP BY 1) x ON r.idProducto = x.idReferencia AND r.idSucursal = pIdSucursalDestino
       SET r.existencia = r.existencia - x.cantidad;
    IF ROW_COUNT() = 0 THEN
      SELECT 2 AS estatus;
    ELSE
      INSERT INTO envios (idPedido, idSucursalOrigen, idSucursalDestino, inventarioDescargado)
      VALUES (pIdPedido, pIdSucursalOrigen, pIdSucursalDestino, 1)
      ON DUPLICATE KEY UPDATE inventarioDescargado = 1;
      SELECT 0 AS estatus;
    END IF;
  ELSE
    SELECT 2 AS estatus;
  END IF;
END$$

DELIMITER ;
