SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- operacionesUsuarios del servidor central. QueryInternet manda cada valor entre comillas:
-- todos los parámetros son texto. Las altas centrales de usuarios las hace Usuario.GuardarUsuariosInternet
-- con su propio INSERT; aquí sólo queda la consulta '6': usuarios activos de la sucursal del lugar 7
-- (destinatarios de un envío).

DELIMITER $$

CREATE OR REPLACE PROCEDURE operacionesUsuarios(
  IN p_op VARCHAR(10), IN p_idUsuario VARCHAR(20), IN p_usuario VARCHAR(50), IN p_password VARCHAR(100),
  IN p_estatus VARCHAR(20), IN p_idEmpleado VARCHAR(20), IN p_idRol VARCHAR(20), IN p_idSucursal VARCHAR(20))
BEGIN
  IF TRIM(p_op) = '6' THEN
    SELECT u.idUsuario, u.usuario, TRIM(CONCAT_WS(' ', e.nombre, e.paterno, e.materno)) AS empleado, u.idSucursal
      FROM usuarios u
      LEFT JOIN empleados e ON e.idEmpleado = u.idEmpleado AND e.idSucursal = u.idSucursal
     WHERE u.idSucursal = CAST(NULLIF(TRIM(p_idSucursal), '') AS SIGNED) AND u.estatus = 1
     ORDER BY u.usuario;
  ELSE
    SELECT -1 AS resultado;
  END IF;
END$$

DELIMITER ;
