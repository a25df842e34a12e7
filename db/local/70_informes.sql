-- Reportes de ventas: los procedimientos que accionesReporte (03_reporte.sql) llama para las
-- operaciones 1-6. Cada uno recibe los once filtros de Reporte.ReporteTickets; los enteros en 0 (o -7,
-- vacío) no filtran. Sin filas, Reporte.ReporteTickets regresa 1 y la ventana avisa que no hay información.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER $$

-- Tickets (10_productos.sql): ventas.tipoVenta 1 venta, 2 devolución; estatus 1 impreso, 2 cancelado, 3 pagado.

-- 1: tickets de venta del rango (sin los cancelados, que están en el reporte 2); usuario opcional: el que
-- atendió o el usuario que registró el ticket.
CREATE OR REPLACE PROCEDURE reporteListaVenta(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT v.idTicket AS Ticket, DATE_FORMAT(v.fecha, '%Y-%m-%d %H:%i') AS Fecha, v.nombreUsuario AS `Atendió`,
         IFNULL(u.usuario, '') AS Usuario, v.descuento AS Descuento, v.monto AS Importe,
         IF(v.estatus = 3, 'Pagado', 'Impreso') AS Estatus
    FROM ventas v LEFT JOIN usuarios u ON u.idUsuario = v.idUsuario
   WHERE v.idSucursal = p_idSucursal AND v.tipoVenta = 1 AND v.estatus <> 2
     AND DATE(v.fecha) BETWEEN p_fechaInicio AND p_fechaFin
     AND (IFNULL(p_usuario, '') = '' OR u.usuario = p_usuario OR v.nombreUsuario LIKE CONCAT('%', p_usuario, '%'))
   ORDER BY v.fecha, v.idTicket;
END$$

-- 2: tickets de venta cancelados (por fecha de cancelación) y devoluciones vigentes (por su fecha).
CREATE OR REPLACE PROCEDURE reporteCancelaciones(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT IF(v.tipoVenta = 1, 'Cancelación', 'Devolución') AS Tipo, v.idTicket AS Ticket,
         DATE_FORMAT(IF(v.tipoVenta = 1, v.fechaCancelacion, v.fecha), '%Y-%m-%d %H:%i') AS Fecha,
         v.nombreUsuario AS `Atendió`, IFNULL(u.usuario, '') AS `Autorizó`, v.motivoCancelacion AS Motivo,
         v.monto AS Importe
    FROM ventas v LEFT JOIN usuarios u ON u.idUsuario = v.idUsuarioCancela
   WHERE v.idSucursal = p_idSucursal
     AND ((v.tipoVenta = 1 AND v.estatus = 2 AND DATE(v.fechaCancelacion) BETWEEN p_fechaInicio AND p_fechaFin)
       OR (v.tipoVenta = 2 AND v.estatus <> 2 AND DATE(v.fecha) BETWEEN p_fechaInicio AND p_fechaFin))
   ORDER BY 3, 2;
END$$

-- 4: cantidad e importe vendidos por producto en el rango (ventas menos devoluciones, sin cancelados);
-- código (interno o de barras) y familia opcionales.
CREATE OR REPLACE PROCEDURE reporteProductosVendidos(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT p.codigoInterno AS `Código`, p.descripcion AS `Descripción`, IFNULL(l.descripcion, '') AS Familia,
         SUM(IF(v.tipoVenta = 2, -d.cantidad, d.cantidad)) AS Cantidad,
         SUM(IF(v.tipoVenta = 2, -d.importe, d.importe)) AS Importe
    FROM ventas v
    JOIN productosventa d ON d.idTicket = v.idTicket AND d.tipoVenta = v.tipoVenta AND d.idSucursal = v.idSucursal
    JOIN productos p ON p.idProducto = d.idProducto AND p.idSucursal = d.idSucursal
    LEFT JOIN lineas l ON l.idLinea = p.idLinea
   WHERE v.idSucursal = p_idSucursal AND v.estatus <> 2 AND DATE(v.fecha) BETWEEN p_fechaInicio AND p_fechaFin
     AND (IFNULL(p_codigoBarra, '') = '' OR p.codigoInterno = p_codigoBarra OR p.codigoBarra = p_codigoBarra)
     AND (p_idLinea <= 0 OR p.idLinea = p_idLinea)
   GROUP BY p.idProducto, p.codigoInterno, p.descripcion, l.descripcion
   ORDER BY p.descripcion;
END$$

-- 6: ventas del rango por día y forma de pago (ventas.idTipoPago); sólo pagados y forma de pago opcionales.
CREATE OR REPLACE PROCEDURE reporteFormasPago(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT DATE_FORMAT(v.fecha, '%Y-%m-%d') AS Fecha,
         CASE v.idTipoPago WHEN 1 THEN 'Efectivo' WHEN 2 THEN 'Tarjeta' WHEN 3 THEN 'Transferencia'
              WHEN 4 THEN 'Cheque' ELSE CONCAT('Tipo ', v.idTipoPago) END AS `Forma de pago`,
         COUNT(*) AS Tickets, COUNT(IF(v.estatus = 3, 1, NULL)) AS Pagados, SUM(v.monto) AS Importe
    FROM ventas v
   WHERE v.idSucursal = p_idSucursal AND v.tipoVenta = 1 AND v.estatus <> 2
     AND DATE(v.fecha) BETWEEN p_fechaInicio AND p_fechaFin
     AND (p_soloPagados <> 1 OR v.estatus = 3) AND (p_idFormaPago <= 0 OR v.idTipoPago = p_idFormaPago)
   GROUP BY DATE(v.fecha), v.idTipoPago
   ORDER BY 1, 2;
END$$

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

-- 5: productos de la sucursal con precio y existencia (la del producto que la guarda); familia opcional;
-- orden 0 código, 1 descripción, 2 existencia (de mayor a menor).
CREATE OR REPLACE PROCEDURE reporteListaProductos(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT p.codigoInterno AS `Código`, p.codigoBarra AS `Código de barras`, p.descripcion AS `Descripción`,
         IFNULL(l.descripcion, '') AS Familia, p.precioVenta AS Precio, IFNULL(r.existencia, p.existencia) AS Existencia
    FROM productos p LEFT JOIN lineas l ON l.idLinea = p.idLinea
    LEFT JOIN productos r ON r.idProducto = p.productoReferencia AND r.idSucursal = p.idSucursal
   WHERE p.idSucursal = p_idSucursal AND p.estatus = 1 AND (p_idLinea <= 0 OR p.idLinea = p_idLinea)
   ORDER BY CASE WHEN p_ordenamiento = 1 THEN p.descripcion ELSE '' END,
            CASE WHEN p_ordenamiento = 2 THEN -IFNULL(r.existencia, p.existencia) ELSE 0 END,
            p.codigoInterno;
END$$

DELIMITER ;
