-- Envíos entre sucursales (servidor central) y la cola de cambios que lee frmCambiosSucursales. Idempotente.
-- QueryInternet manda cada valor entre comillas: todos los parámetros son VARCHAR.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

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

DELIMITER ;
