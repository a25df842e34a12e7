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
-- varias llamadas seguidas (frmCambiosSucursales pide los folios antes de insertar) den ids distintos.
CREATE OR REPLACE PROCEDURE obtenerFolio(IN pFoliador VARCHAR(60))
BEGIN
  DECLARE vMaximo INT DEFAULT NULL;
  SET vMaximo = CASE pFoliador
    WHEN 'Foliador para Productos'   THEN (SELECT MAX(idProducto)  FROM productos)
    WHEN 'Foliador para Proveedores' THEN (SELECT MAX(idProveedor) FROM proveedores)
    WHEN 'Foliador para Colonias'    THEN (SELECT MAX(idColonia)   FROM colonias)
    WHEN 'Foliador para Clientes'    THEN (SELECT MAX(idCliente)   FROM clientes)
  END;
  IF pFoliador NOT IN ('Foliador para Productos','Foliador para Proveedores','Foliador para Colonias','Foliador para Clientes') THEN
    SELECT '' AS folio;
  ELSE
    INSERT INTO folios (descripcion, ultimo) VALUES (pFoliador, IFNULL(vMaximo, 0) + 1)
      ON DUPLICATE KEY UPDATE ultimo = GREATEST(ultimo, IFNULL(vMaximo, 0)) + 1;
    SELECT ultimo AS folio FROM folios WHERE descripcion = pFoliador;
  END IF;
END$$

DELIMITER ;
