-- Envíos entre sucursales (servidor central) y la cola de cambios que lee frmCambiosSucursales. Idempotente.
-- QueryInternet manda cada valor entre comillas: todos los parámetros son VARCHAR.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

-- Envíos de notas entre sucursales, vistos por las dos sucursales. Estatus del envío (colores de la ventana
-- principal): 1 enviado, 2 cancelado, 3 en camino (salida registrada), 4 recibido.
CREATE TABLE IF NOT EXISTS envios (
  idPedido           INT           NOT NULL,
  idSucursalOrigen   INT           NOT NULL,
  idUsuarioOrigen    INT           NOT NULL DEFAULT 0,
  idUsuarioDestino   INT           NOT NULL DEFAULT 0,
  idSucursalDestino  INT           NOT NULL DEFAULT 0,
  descripcion        VARCHAR(255)  NOT NULL DEFAULT '',
  envia              VARCHAR(100)  NOT NULL DEFAULT '',
  recibe             VARCHAR(100)  NOT NULL DEFAULT '',
  cliente            VARCHAR(150)  NOT NULL DEFAULT '',
  entrega            VARCHAR(255)  NOT NULL DEFAULT '',
  total              DECIMAL(12,2) NOT NULL DEFAULT 0,
  pagado             INT           NOT NULL DEFAULT 0,     -- 0 por cobrar, 1 pago parcial, 2 pagado, 3 por firma
  tipo               INT           NOT NULL DEFAULT 1,     -- Globales.TipoNota
  fecha              DATETIME      NOT NULL DEFAULT CURRENT_TIMESTAMP,
  chofer             VARCHAR(100)  NOT NULL DEFAULT '',
  checador           VARCHAR(100)  NOT NULL DEFAULT '',
  horaSalida         VARCHAR(20)   NOT NULL DEFAULT '',
  observacionSalida  VARCHAR(255)  NOT NULL DEFAULT '',
  horaEntrega        VARCHAR(20)   NOT NULL DEFAULT '',
  observacionEntrega VARCHAR(255)  NOT NULL DEFAULT '',
  estatusEnvio       INT           NOT NULL DEFAULT 1,
  fechaPago          DATE          NULL,
  montoAbono         DECIMAL(12,2) NOT NULL DEFAULT 0,
  montoRestante      DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursalPago     INT           NOT NULL DEFAULT 0,
  vecesImpreso       INT           NOT NULL DEFAULT 0,
  PRIMARY KEY (idPedido, idSucursalOrigen),
  KEY ixEnviosDestino (idSucursalDestino, fecha)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Renglones de la nota enviada: frmEnviar los publica al enviarla (op 17) y la op 3 los lista para la sucursal
-- destino.
CREATE TABLE IF NOT EXISTS enviosproductos (
  idPedido         INT           NOT NULL,
  idSucursalOrigen INT           NOT NULL,
  tipo             INT           NOT NULL DEFAULT 1,
  codigoInterno    VARCHAR(50)   NOT NULL,
  descripcion      VARCHAR(255)  NOT NULL DEFAULT '',
  cantidad         DECIMAL(12,3) NOT NULL DEFAULT 0,
  precio           DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (idPedido, idSucursalOrigen, codigoInterno)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- Acciones.ObtenerAcciones: acciones de otras sucursales del grupo (0 productos 1-2, 1 proveedores 3-4,
-- 2 colonias 5-6, 3 clientes 7-8) que la sucursal aún no registra en accionesSucursal.
CREATE OR REPLACE PROCEDURE accionesPendientes(IN pGrupo VARCHAR(10), IN pSucursal VARCHAR(10))
BEGIN
  SELECT a.idAccion, a.tipoAccion, a.accion
    FROM accionesejecutar a
   WHERE a.tipoAccion IN (CAST(pGrupo AS SIGNED) * 2 + 1, CAST(pGrupo AS SIGNED) * 2 + 2)
     AND a.idSucursal <> CAST(pSucursal AS SIGNED)
     AND NOT EXISTS (SELECT 1 FROM accionesSucursal s
                      WHERE s.idAccion = a.idAccion AND s.idSucursal = CAST(pSucursal AS SIGNED))
   ORDER BY a.idAccion;
END$$

-- Envio.cs, lado central (todos los valores llegan como texto). 1 ObtenerEnvios (recibido = 1 si la sucursal
-- es el destino), 2 ObtenerInformacionEnvio, 3 ObtenerInformacionEnvioProductos, 10 GuardarEnvioInternet,
-- 11 CambiarEstatusLocal (no manda ids: no hay envío que tocar, responde 2), 12 CambiarEstatusInternet y
-- 13 AumentarContadorImpresion (códigos que elige frmEnviar), 15 ValidaEnvioExistenteCancelacion (cuantos),
-- 16 CancelarPedidoEnviadoInternet, 17 GuardarEnvioProductosInternet (renglones de la nota como datos en el lugar
-- de pDescripcion: uno por salto de línea, "cantidad|precio|codigoInterno|descripcion"; se separan aquí).
-- Respuesta de las escrituras: 0 bien, 2 no se hizo.
CREATE OR REPLACE PROCEDURE accionesEnvios(
  IN pOpcion VARCHAR(10), IN pIdPedido VARCHAR(20), IN pIdUsuarioOrigen VARCHAR(20), IN pIdSucursalOrigen VARCHAR(20),
  IN pIdUsuarioDestino VARCHAR(20), IN pIdSucursalDestino VARCHAR(20), IN pDescripcion VARCHAR(16000),
  IN pEnvia VARCHAR(100), IN pRecibe VARCHAR(100), IN pCliente VARCHAR(150), IN pEntrega VARCHAR(255),
  IN pTotal VARCHAR(30), IN pPagado VARCHAR(10), IN pTipo VARCHAR(10), IN pFechaInicial VARCHAR(30),
  IN pFechaFinal VARCHAR(30), IN pChofer VARCHAR(100), IN pChecador VARCHAR(100), IN pHoraSalida VARCHAR(20),
  IN pObservacionSalida VARCHAR(255), IN pHoraEntrega VARCHAR(20), IN pObservacionEntrega VARCHAR(255),
  IN pEstatus VARCHAR(10), IN pFechaPago VARCHAR(30), IN pMontoAbono VARCHAR(30), IN pMontoRestante VARCHAR(30),
  IN pIdSucursalPago VARCHAR(20))
BEGIN
  DECLARE vPedido INT DEFAULT CAST(NULLIF(pIdPedido, '') AS SIGNED);
  DECLARE vOrigen INT DEFAULT CAST(NULLIF(pIdSucursalOrigen, '') AS SIGNED);
  DECLARE vDestino INT DEFAULT CAST(NULLIF(pIdSucursalDestino, '') AS SIGNED);
  DECLARE vExiste INT DEFAULT 0;
  DECLARE vResto VARCHAR(16000);
  DECLARE vFila VARCHAR(600);
  SELECT COUNT(*) INTO vExiste FROM envios WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen;
  IF pOpcion = '1' THEN
    SELECT IF(idSucursalDestino = vDestino, 1, 0) AS recibido, idPedido, descripcion, idUsuarioOrigen, idSucursalOrigen,
           idUsuarioDestino, idSucursalDestino, tipo, estatusEnvio, DATE_FORMAT(fecha, '%Y-%m-%d %H:%i') AS fecha,
           pagado, chofer, total AS importe, DATE_FORMAT(IFNULL(fechaPago, fecha), '%Y-%m-%d') AS fechaPago,
           montoAbono, montoRestante, idSucursalPago
      FROM envios
     WHERE (idSucursalOrigen = vOrigen OR idSucursalDestino = vDestino)
       AND DATE(fecha) BETWEEN pFechaInicial AND pFechaFinal
     ORDER BY fecha DESC;
  ELSEIF pOpcion = '2' THEN
    SELECT idPedido, idUsuarioOrigen, idSucursalOrigen, idUsuarioDestino, idSucursalDestino, descripcion, envia, recibe,
           cliente, entrega, total, pagado, tipo, DATE_FORMAT(fecha, '%Y-%m-%d %H:%i') AS fecha, chofer, checador,
           horaSalida, observacionSalida, horaEntrega, observacionEntrega, estatusEnvio, vecesImpreso
      FROM envios WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen;
  ELSEIF pOpcion = '3' THEN
    SELECT codigoInterno, descripcion, cantidad, precio, ROUND(cantidad * precio, 2) AS importe
      FROM enviosproductos
     WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen AND tipo = CAST(NULLIF(pTipo, '') AS SIGNED)
     ORDER BY codigoInterno;
  ELSEIF pOpcion = '10' THEN
    IF vExiste > 0 THEN
      SELECT 2 AS estatus;
    ELSE
      INSERT INTO envios (idPedido, idSucursalOrigen, idUsuarioOrigen, idUsuarioDestino, idSucursalDestino, descripcion,
                          envia, recibe, cliente, entrega, total, pagado, tipo, chofer, checador, horaSalida,
                          observacionSalida, estatusEnvio, fechaPago, montoAbono, montoRestante, idSucursalPago)
      VALUES (vPedido, vOrigen, IFNULL(CAST(NULLIF(pIdUsuarioOrigen, '') AS SIGNED), 0),
              IFNULL(CAST(NULLIF(pIdUsuarioDestino, '') AS SIGNED), 0), vDestino, pDescripcion, pEnvia, pRecibe,
              pCliente, pEntrega, IFNULL(CAST(NULLIF(pTotal, '') AS DECIMAL(12,2)), 0),
              IFNULL(CAST(NULLIF(pPagado, '') AS SIGNED), 0), IFNULL(CAST(NULLIF(pTipo, '') AS SIGNED), 1), pChofer,
              pChecador, pHoraSalida, pObservacionSalida, 1, CAST(NULLIF(pFechaPago, '') AS DATE),
              IFNULL(CAST(NULLIF(pMontoAbono, '') AS DECIMAL(12,2)), 0),
              IFNULL(CAST(NULLIF(pMontoRestante, '') AS DECIMAL(12,2)), 0),
              IFNULL(CAST(NULLIF(pIdSucursalPago, '') AS SIGNED), 0));
      SELECT 0 AS estatus;
    END IF;
  ELSEIF pOpcion = '12' AND vExiste > 0 THEN
    -- Cambio de estatus: 3 registra la salida (chofer, checador, hora y observación de salida),
    -- 4 la recepción (hora y observación de entrega), 2 la cancelación (observación).
    UPDATE envios
       SET estatusEnvio = CAST(pEstatus AS SIGNED),
           chofer = IF(pChofer = '', chofer, pChofer), checador = IF(pChecador = '', checador, pChecador),
           horaSalida = IF(pEstatus = '3', pHoraSalida, horaSalida),
           observacionSalida = IF(pObservacionSalida = '', observacionSalida, pObservacionSalida),
           horaEntrega = IF(pEstatus = '4', pHoraEntrega, horaEntrega),
           observacionEntrega = IF(pObservacionEntrega = '', observacionEntrega, pObservacionEntrega)
     WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen;
    SELECT 0 AS estatus;
  ELSEIF pOpcion = '13' AND vExiste > 0 THEN
    UPDATE envios SET vecesImpreso = vecesImpreso + 1 WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen;
    SELECT 0 AS estatus;
  ELSEIF pOpcion = '15' THEN
    SELECT COUNT(*) AS cuantos FROM envios
     WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen AND estatusEnvio <> 2;
  ELSEIF pOpcion = '16' AND vExiste > 0 THEN
    UPDATE envios SET estatusEnvio = 2, observacionEntrega = pObservacionEntrega
     WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen;
    SELECT 0 AS estatus;
  ELSEIF pOpcion = '17' AND vExiste > 0 THEN
    DELETE FROM enviosproductos WHERE idPedido = vPedido AND idSucursalOrigen = vOrigen;
    SET vResto = pDescripcion;
    WHILE CHAR_LENGTH(vResto) > 0 DO
      SET vFila = SUBSTRING_INDEX(vResto, '\n', 1);
      SET vResto = SUBSTRING(vResto, CHAR_LENGTH(vFila) + 2);
      IF CHAR_LENGTH(vFila) > 0 THEN
        INSERT INTO enviosproductos (idPedido, idSucursalOrigen, tipo, codigoInterno, descripcion, cantidad, precio)
        VALUES (vPedido, vOrigen, CAST(pTipo AS SIGNED), SUBSTRING_INDEX(SUBSTRING_INDEX(vFila, '|', 3), '|', -1),
                SUBSTRING(vFila, CHAR_LENGTH(SUBSTRING_INDEX(vFila, '|', 3)) + 2),
                CAST(SUBSTRING_INDEX(vFila, '|', 1) AS DECIMAL(12,3)),
                CAST(SUBSTRING_INDEX(SUBSTRING_INDEX(vFila, '|', 2), '|', -1) AS DECIMAL(12,2)))
        ON DUPLICATE KEY UPDATE cantidad = cantidad + VALUES(cantidad);
      END IF;
    END WHILE;
    SELECT 0 AS estatus;
  ELSE
    SELECT 2 AS estatus;
  END IF;
END$$

DELIMITER ;
