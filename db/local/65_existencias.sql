SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Existencias: recálculo de mínimos y máximos (frmRecalculo), clasificación ABC de productos
-- (frmClasificarProductos, accionesReporte op 8) y lista de precios (frmActualizarPrecios).
-- Lo vendido sale de los tickets (10_productos.sql): ventas.tipoVenta 1 venta, 2 devolución;
-- estatus 2 = cancelado. Lo vendido de un producto es lo de sus ventas menos lo de sus devoluciones,
-- sin contar los tickets cancelados.

DELIMITER $$

-- Recalcula, para cada producto activo de la sucursal, con lo vendido entre las dos fechas (inclusive):
-- promedioVentaDiario = vendido / días, minimo = promedio x diasSeguridad,
-- maximo = minimo + promedio x cicloRevision. Devuelve sólo los productos cuyos valores cambiaron,
-- ya con los valores nuevos. Con la fecha final anterior a la inicial no cambia nada.
CREATE OR REPLACE PROCEDURE recalcularInventario(IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_idSucursal INT)
BEGIN
  DECLARE v_dias INT DEFAULT DATEDIFF(p_fechaFin, p_fechaInicio) + 1;
  DROP TEMPORARY TABLE IF EXISTS tmpRecalculo;
  CREATE TEMPORARY TABLE tmpRecalculo AS
  SELECT p.idProducto, p.codigoInterno, p.descripcion, IFNULL(s.vendido, 0) AS vendido,
         ROUND(IFNULL(s.vendido, 0) / v_dias, 3) AS promedio,
         ROUND(IFNULL(s.vendido, 0) / v_dias * p.diasSeguridad, 3) AS minimo,
         ROUND(IFNULL(s.vendido, 0) / v_dias * (p.diasSeguridad + p.cicloRevision), 3) AS maximo
    FROM productos p
    LEFT JOIN (SELECT d.idProducto, GREATEST(SUM(IF(v.tipoVenta = 2, -d.cantidad, d.cantidad)), 0) AS vendido
                 FROM ventas v
                 JOIN productosventa d ON d.idTicket = v.idTicket AND d.tipoVenta = v.tipoVenta AND d.idSucursal = v.idSucursal
                WHERE v.idSucursal = p_idSucursal AND v.estatus <> 2 AND DATE(v.fecha) BETWEEN p_fechaInicio AND p_fechaFin
                GROUP BY d.idProducto) s ON s.idProducto = p.idProducto
   WHERE p.idSucursal = p_idSucursal AND p.estatus = 1 AND v_dias > 0;
  DELETE t FROM tmpRecalculo t
    JOIN productos p ON p.idProducto = t.idProducto AND p.idSucursal = p_idSucursal
   WHERE p.promedioVentaDiario = t.promedio AND p.minimo = t.minimo AND p.maximo = t.maximo;
  UPDATE productos p
    JOIN tmpRecalculo t ON t.idProducto = p.idProducto
     SET p.promedioVentaDiario = t.promedio, p.minimo = t.minimo, p.maximo = t.maximo
   WHERE p.idSucursal = p_idSucursal;
  SELECT codigoInterno AS `Código`, descripcion AS `Descripción`, vendido AS Vendido, promedio AS `Promedio diario`,
         minimo AS `Mínimo`, maximo AS `Máximo`
    FROM tmpRecalculo ORDER BY descripcion, codigoInterno;
  DROP TEMPORARY TABLE tmpRecalculo;
END$$

-- 8: importe y cantidad vendidos por producto en el rango, con su participación en el importe total,
-- la participación acumulada (de mayor a menor importe) y la clase: A mientras lo acumulado antes del
-- producto no llega al 80 %, B mientras no llega al 95 %, C el resto. Columnas en el orden de
-- Globales.exportarExcelClasificacion: C importe, D cantidad, E participación, F acumulado, G clase.
CREATE OR REPLACE PROCEDURE reporteClasificacion(
  IN p_op INT, IN p_fechaInicio DATE, IN p_fechaFin DATE, IN p_usuario VARCHAR(100), IN p_idSucursal INT,
  IN p_idPedido INT, IN p_codigoBarra VARCHAR(50), IN p_ordenamiento INT, IN p_idLinea INT, IN p_soloPagados INT,
  IN p_idFormaPago INT)
BEGIN
  SELECT descripcion AS `Descripción`, codigoInterno AS `Código`, Importe, Cantidad,
         Importe / total AS `Participación`, acumulado / total AS Acumulado,
         CASE WHEN (acumulado - Importe) / total < 0.80 THEN 'A' WHEN (acumulado - Importe) / total < 0.95 THEN 'B'
              ELSE 'C' END AS Clase
    FROM (SELECT t.*, SUM(Importe) OVER () AS total,
                 SUM(Importe) OVER (ORDER BY Importe DESC, codigoInterno ROWS UNBOUNDED PRECEDING) AS acumulado
            FROM (SELECT p.codigoInterno, p.descripcion,
                         SUM(IF(v.tipoVenta = 2, -d.importe, d.importe)) AS Importe,
                         SUM(IF(v.tipoVenta = 2, -d.cantidad, d.cantidad)) AS Cantidad
                    FROM ventas v
                    JOIN productosventa d ON d.idTicket = v.idTicket AND d.tipoVenta = v.tipoVenta AND d.idSucursal = v.idSucursal
                    JOIN productos p ON p.idProducto = d.idProducto AND p.idSucursal = d.idSucursal
                   WHERE v.idSucursal = p_idSucursal AND v.estatus <> 2 AND DATE(v.fecha) BETWEEN p_fechaInicio AND p_fechaFin
                   GROUP BY p.idProducto, p.codigoInterno, p.descripcion
                  HAVING Importe > 0) t) c
   ORDER BY Importe DESC, codigoInterno;
END$$

-- Precios de los productos activos de la sucursal (p_idLinea <= 0 = todas las líneas), en las doce columnas
-- de Globales.exportarExcelPrecios: D y E los precios que se editan, I y J los mismos precios como estaban,
-- K y L las marcas de cambio (el libro pone ahí sus fórmulas).
CREATE OR REPLACE PROCEDURE preciosProductos(IN p_idLinea INT, IN p_idSucursal INT)
BEGIN
  SELECT p.idProducto, p.codigoInterno AS `Código`, p.descripcion AS `Descripción`, p.precioCompra AS `Precio compra`,
         p.precioVenta AS `Precio venta`, IFNULL(l.descripcion, '') AS `Línea`, IFNULL(m.descripcion, '') AS Marca,
         p.codigoBarra AS `Código de barras`, p.precioCompra AS `Compra anterior`, p.precioVenta AS `Venta anterior`,
         0 AS `Cambia compra`, 0 AS `Cambia venta`
    FROM productos p
    LEFT JOIN lineas l ON l.idLinea = p.idLinea
    LEFT JOIN marcas m ON m.idMarca = p.idMarca
   WHERE p.idSucursal = p_idSucursal AND p.estatus = 1 AND (p_idLinea <= 0 OR p.idLinea = p_idLinea)
   ORDER BY p.descripcion, p.codigoInterno;
END$$

DELIMITER ;
