-- Lado central de Productos.GuardarProducto / EliminarProductos bajo el parámetro 2
-- (AFECTAR_INTERNET_PRODUCTOS): refleja el producto de la sucursal y encola en accionesejecutar el texto
-- que lee frmCambiosSucursales (tipoAccion 1 alta, 2 cambio o baja "-EL"; comillas guardadas como ´).
-- Slots 0-28 como accionesProductos de la sucursal (0 op: 2 alta, 3 cambio, 5 baja; 1 idProducto ya
-- asignado en la sucursal; 2 codigoInterno, en la baja el anterior), 29 tipoAccion, 30 accion, 31 maquina.
-- QueryInternet manda todo entre comillas: todos los parámetros son VARCHAR.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER $$
CREATE OR REPLACE PROCEDURE accionesProductosInternet(
  IN p_op VARCHAR(5), IN p_idProducto VARCHAR(20), IN p_codigoInterno VARCHAR(50), IN p_codigoBarra VARCHAR(50),
  IN p_descripcion VARCHAR(255), IN p_descripcion2 VARCHAR(255), IN p_precioVenta VARCHAR(30), IN p_precioCompra VARCHAR(30),
  IN p_iva VARCHAR(30), IN p_idLinea VARCHAR(20), IN p_idMarca VARCHAR(20), IN p_idProveedor VARCHAR(20),
  IN p_fechaAlta VARCHAR(20), IN p_reorden VARCHAR(30), IN p_ubicacion VARCHAR(50), IN p_cantidad VARCHAR(30),
  IN p_productoReferencia VARCHAR(20), IN p_cantidadVenta VARCHAR(30), IN p_codigoCompuesto VARCHAR(20),
  IN p_esPropio VARCHAR(5), IN p_esEstacionario VARCHAR(5), IN p_diasEntregaProveedor VARCHAR(30),
  IN p_diasSeguridad VARCHAR(30), IN p_cicloRevision VARCHAR(30), IN p_disponibleEnSucursal VARCHAR(5),
  IN p_campoAux VARCHAR(255), IN p_clasificacion VARCHAR(5), IN p_flujoProducto VARCHAR(5), IN p_idSucursal VARCHAR(20),
  IN p_tipoAccion VARCHAR(5), IN p_accion TEXT, IN p_maquina VARCHAR(64))
BEGIN
  DECLARE v_referencia INT DEFAULT IF(CAST(p_productoReferencia AS SIGNED) > 0, CAST(p_productoReferencia AS SIGNED), CAST(p_idProducto AS SIGNED));
  IF p_op = '2' THEN
    INSERT INTO productos (idProducto, idSucursal, codigoInterno, codigoBarra, descripcion, descripcion2, precioVenta,
           precioCompra, iva, idLinea, idMarca, idProveedor, fechaAlta, reorden, ubicacion, existencia, estatus,
           estatusProducto, productoReferencia, cantidadVenta, codigoCompuesto, esPropio, esEstacionario,
           diasEntregaProveedor, diasSeguridad, cicloRevision, disponibleEnSucursal, campoAux, clasificacion, flujoProducto)
    VALUES (p_idProducto, p_idSucursal, p_codigoInterno, p_codigoBarra, p_descripcion, p_descripcion2, p_precioVenta,
           p_precioCompra, p_iva, p_idLinea, p_idMarca, p_idProveedor, p_fechaAlta, p_reorden, p_ubicacion, p_cantidad, 1,
           1, v_referencia, p_cantidadVenta, p_codigoCompuesto, p_esPropio, p_esEstacionario,
           p_diasEntregaProveedor, p_diasSeguridad, p_cicloRevision, p_disponibleEnSucursal, p_campoAux, p_clasificacion,
           p_flujoProducto)
    ON DUPLICATE KEY UPDATE codigoInterno = VALUES(codigoInterno), descripcion = VALUES(descripcion), estatus = 1;
  ELSEIF p_op = '3' THEN
    UPDATE productos
       SET codigoBarra = p_codigoBarra, descripcion = p_descripcion, descripcion2 = p_descripcion2,
           precioVenta = p_precioVenta, precioCompra = p_precioCompra, iva = p_iva, idLinea = p_idLinea,
           idMarca = p_idMarca, idProveedor = p_idProveedor, reorden = p_reorden, ubicacion = p_ubicacion,
           productoReferencia = v_referencia, cantidadVenta = p_cantidadVenta, codigoCompuesto = p_codigoCompuesto,
           esPropio = p_esPropio, esEstacionario = p_esEstacionario, diasEntregaProveedor = p_diasEntregaProveedor,
           diasSeguridad = p_diasSeguridad, cicloRevision = p_cicloRevision,
           disponibleEnSucursal = p_disponibleEnSucursal, campoAux = p_campoAux, clasificacion = p_clasificacion,
           flujoProducto = p_flujoProducto
     WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal;
  ELSEIF p_op = '5' THEN
    UPDATE productos SET estatus = 0, codigoInterno = CONCAT(codigoInterno, '-EL')
     WHERE idProducto = p_idProducto AND idSucursal = p_idSucursal AND estatus = 1;
  END IF;
  INSERT INTO accionesejecutar (tipoAccion, accion, idSucursal, maquina) VALUES (p_tipoAccion, p_accion, p_idSucursal, p_maquina);
  SELECT 0 AS estatus;
END$$
DELIMITER ;
