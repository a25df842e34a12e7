-- accionesReporte (Reporte.ReporteTickets): cada Operacion la atiende su propio procedimiento, con los mismos
-- once parámetros, en el archivo del área que lo usa:
--   1 reporteListaVenta, 2 reporteCancelaciones, 3 reportePedidoCliente, 4 reporteProductosVendidos,
--   5 reporteListaProductos, 6 reporteFormasPago, 7 reporteMovimientos, 8 reporteClasificacion,
--   9 reporteOrdenCompra, 29 y 30 reporteConteo (hojas de conteo por zona y por clase de producto).
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER $$
CREATE OR REPLACE PROCEDURE accionesReporte(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  CASE p_op
    WHEN 1 THEN CALL reporteListaVenta(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 2 THEN CALL reporteCancelaciones(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 3 THEN CALL reportePedidoCliente(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 4 THEN CALL reporteProductosVendidos(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 5 THEN CALL reporteListaProductos(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 6 THEN CALL reporteFormasPago(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 7 THEN CALL reporteMovimientos(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 8 THEN CALL reporteClasificacion(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 9 THEN CALL reporteOrdenCompra(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 29 THEN CALL reporteConteo(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    WHEN 30 THEN CALL reporteConteo(p_op, p_fechaInicio, p_fechaFin, p_usuario, p_idSucursal, p_idPedido, p_codigoBarra, p_ordenamiento, p_idLinea, p_soloPagados, p_idFormaPago);
    ELSE SELECT 'Operación de reporte desconocida' AS mensaje FROM DUAL WHERE FALSE;
  END CASE;
END$$
DELIMITER ;
