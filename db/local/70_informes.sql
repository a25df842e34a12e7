-- Reportes de ventas (issue 8): los procedimientos que accionesReporte (03_reporte.sql) llama para las
-- operaciones 1-6. Cada uno recibe los once filtros de Reporte.ReporteTickets; los enteros en 0 (o -7,
-- vacío) no filtran. Sin filas, Reporte.ReporteTickets regresa 1 y la ventana avisa que no hay información.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER $$

-- 3: pedidos, créditos y notas de un cliente. Con folio: todas las notas del cliente de ese folio (sólo ese
-- folio si no tiene cliente), en cualquier fecha; sin folio: las notas del rango de fechas.
CREATE OR REPLACE PROCEDURE reportePedidoCliente(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  DECLARE v_cliente INT DEFAULT 0;
  IF p_idPedido > 0 THEN
    SELECT idCliente INTO v_cliente FROM pedidos WHERE idPedido = p_idPedido AND idSucursal = p_idSucursal LIMIT 1;
  END IF;
  SELECT p.idPedido AS Folio, DATE_FORMAT(p.fecha, '%Y-%m-%d %H:%i') AS Fecha,
         CASE p.tipoNota WHEN 1 THEN 'Pedido' WHEN 2 THEN 'Crédito' WHEN 3 THEN 'Mayoreo' ELSE 'Nota sin envío' END AS Tipo,
         IFNULL(c.descripcion, '') AS Cliente, p.telefono AS `Teléfono`, p.monto AS Importe,
         CASE p.estatus WHEN 2 THEN 'Cancelado' ELSE 'Vigente' END AS Estatus
    FROM pedidos p LEFT JOIN clientes c ON c.idCliente = p.idCliente
   WHERE p.idSucursal = p_idSucursal
     AND IF(p_idPedido > 0, p.idPedido = p_idPedido OR (v_cliente > 0 AND p.idCliente = v_cliente),
            DATE(p.fecha) BETWEEN p_fechaInicio AND p_fechaFin)
   ORDER BY p.fecha, p.idPedido;
END$$

-- 5: productos de la sucursal con precio y existencia; familia opcional; orden 0 código, 1 descripción,
-- 2 existencia (de mayor a menor).
CREATE OR REPLACE PROCEDURE reporteListaProductos(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT p.codigoInterno AS `Código`, p.codigoBarra AS `Código de barras`, p.descripcion AS `Descripción`,
         IFNULL(l.descripcion, '') AS Familia, p.precioVenta AS Precio, p.existencia AS Existencia
    FROM productos p LEFT JOIN lineas l ON l.idLinea = p.idLinea
   WHERE p.idSucursal = p_idSucursal AND p.estatus = 1 AND (p_idLinea <= 0 OR p.idLinea = p_idLinea)
   ORDER BY CASE WHEN p_ordenamiento = 1 THEN p.descripcion ELSE '' END,
            CASE WHEN p_ordenamiento = 2 THEN -p.existencia ELSE 0 END,
            p.codigoInterno;
END$$

DELIMITER ;
