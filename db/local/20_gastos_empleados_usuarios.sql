SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Catálogos de gastos, empleados y usuarios de la sucursal.
-- Cada operación termina con un SELECT; las búsquedas de un registro inexistente no devuelven renglones.

DELIMITER $$

-- Gastos.cs: '0' lista, '3' uno (descripción como Gasto), '1' alta, '2' cambio, '5' baja.
-- Alta y cambio: col 0 = estatus (0 bien, 1 rechazado), col 1 = idGasto.
CREATE OR REPLACE PROCEDURE accionesGastos(
  IN p_op VARCHAR(10), IN p_idGasto INT, IN p_descripcion VARCHAR(150), IN p_idSucursal INT)
BEGIN
  DECLARE v_descripcion VARCHAR(150) DEFAULT TRIM(IFNULL(p_descripcion, ''));
  CASE TRIM(p_op)
    WHEN '0' THEN
      SELECT idGasto, descripcion FROM catalogogastos
       WHERE estatus = 1 AND idSucursal = p_idSucursal ORDER BY descripcion;
    WHEN '3' THEN
      SELECT idGasto, descripcion AS Gasto FROM catalogogastos WHERE idGasto = p_idGasto AND estatus = 1;
    WHEN '1' THEN
      IF v_descripcion = '' THEN
        SELECT 1 AS resultado, 0 AS idGasto;
      ELSE
        INSERT INTO catalogogastos (descripcion, estatus, idSucursal, estatusgasto)
          VALUES (v_descripcion, 1, p_idSucursal, 1);
        SELECT 0 AS resultado, LAST_INSERT_ID() AS idGasto;
      END IF;
    WHEN '2' THEN
      IF v_descripcion = '' OR NOT EXISTS (SELECT 1 FROM catalogogastos WHERE idGasto = p_idGasto AND estatus = 1) THEN
        SELECT 1 AS resultado, p_idGasto AS idGasto;
      ELSE
        UPDATE catalogogastos SET descripcion = v_descripcion WHERE idGasto = p_idGasto;
        SELECT 0 AS resultado, p_idGasto AS idGasto;
      END IF;
    WHEN '5' THEN                                     -- baja lógica: los egresos conservan su tipo
      IF NOT EXISTS (SELECT 1 FROM catalogogastos WHERE idGasto = p_idGasto AND estatus = 1) THEN
        SELECT 1 AS resultado, p_idGasto AS idGasto;
      ELSE
        UPDATE catalogogastos SET estatus = 0 WHERE idGasto = p_idGasto;
        SELECT 0 AS resultado, p_idGasto AS idGasto;
      END IF;
    ELSE
      SELECT -1 AS resultado, 0 AS idGasto;
  END CASE;
END$$

-- Empleado.cs: '0' lista, '1' uno, '2' alta (col 0 = idEmpleado nuevo), '3' cambio. No hay baja.
CREATE OR REPLACE PROCEDURE accionesEmpleados(
  IN p_op VARCHAR(10), IN p_idEmpleado INT, IN p_nombre VARCHAR(60), IN p_paterno VARCHAR(60),
  IN p_materno VARCHAR(60), IN p_idSucursal INT, IN p_telefono VARCHAR(30), IN p_direccion VARCHAR(255),
  IN p_nombreCompleto VARCHAR(200))
BEGIN
  CASE TRIM(p_op)
    WHEN '0' THEN
      SELECT idEmpleado, TRIM(CONCAT_WS(' ', nombre, paterno, materno)) AS nombreCompleto, telefono
        FROM empleados WHERE estatus = 1 AND idSucursal = p_idSucursal ORDER BY nombre, paterno, materno;
    WHEN '1' THEN
      SELECT idEmpleado, nombre, paterno, materno, idSucursal, telefono, direccion,
             IFNULL(fechaRegistro, CURDATE()) AS fechaRegistro
        FROM empleados WHERE idEmpleado = p_idEmpleado;
    WHEN '2' THEN
      INSERT INTO empleados (nombre, paterno, materno, idSucursal, estatus, fechaRegistro, fechaModificacion,
                             telefono, direccion, idCategoria, estatusEmpleado)
        VALUES (TRIM(IFNULL(p_nombre, '')), TRIM(IFNULL(p_paterno, '')), TRIM(IFNULL(p_materno, '')), p_idSucursal,
                1, CURDATE(), CURDATE(), TRIM(IFNULL(p_telefono, '')), TRIM(IFNULL(p_direccion, '')), 1, 1);
      SELECT LAST_INSERT_ID() AS idEmpleado;
    WHEN '3' THEN
      UPDATE empleados SET nombre = TRIM(IFNULL(p_nombre, '')), paterno = TRIM(IFNULL(p_paterno, '')),
             materno = TRIM(IFNULL(p_materno, '')), telefono = TRIM(IFNULL(p_telefono, '')),
             direccion = TRIM(IFNULL(p_direccion, '')), fechaModificacion = CURDATE()
       WHERE idEmpleado = p_idEmpleado;
      SELECT p_idEmpleado AS idEmpleado;
    ELSE
      SELECT -1 AS idEmpleado;
  END CASE;
END$$

-- Usuario.cs (operaciones locales): '5' lista, '1' uno, '0' alta, '2' cambio, '3' baja.
-- Alta y cambio: col 0 = 0 guardado, 1 nombre repetido (o nada que cambiar), 2 datos incompletos; col 1 = idUsuario.
CREATE OR REPLACE PROCEDURE operacionesUsuarios(
  IN p_op VARCHAR(10), IN p_idUsuario INT, IN p_usuario VARCHAR(50), IN p_password VARCHAR(100),
  IN p_estatus INT, IN p_idEmpleado INT, IN p_idRol INT, IN p_idSucursal INT)
BEGIN
  DECLARE v_usuario VARCHAR(50) DEFAULT TRIM(IFNULL(p_usuario, ''));
  CASE TRIM(p_op)
    WHEN '5' THEN
      SELECT u.idUsuario, u.usuario, TRIM(CONCAT_WS(' ', e.nombre, e.paterno, e.materno)) AS empleado, u.idRol
        FROM usuarios u LEFT JOIN empleados e ON e.idEmpleado = u.idEmpleado
       WHERE u.idSucursal = p_idSucursal ORDER BY u.usuario;
    WHEN '1' THEN
      SELECT idUsuario, usuario, password, idEmpleado, idRol FROM usuarios
       WHERE IF(p_idUsuario > 0, idUsuario = p_idUsuario, usuario = v_usuario);
    WHEN '0' THEN
      IF v_usuario = '' OR IFNULL(p_password, '') = '' THEN
        SELECT 2 AS resultado, 0 AS idUsuario;
      ELSEIF EXISTS (SELECT 1 FROM usuarios WHERE usuario = v_usuario) THEN
        SELECT 1 AS resultado, 0 AS idUsuario;
      ELSE
        INSERT INTO usuarios (usuario, password, estatus, intentos, idEmpleado, idRol, fechaRegistro, idSucursal,
                              estatusUsuario)
          VALUES (v_usuario, p_password, 1, 0, GREATEST(p_idEmpleado, 0), GREATEST(p_idRol, 0), CURDATE(),
                  p_idSucursal, 1);
        SELECT 0 AS resultado, LAST_INSERT_ID() AS idUsuario;
      END IF;
    WHEN '2' THEN
      IF v_usuario = '' OR IFNULL(p_password, '') = ''
         OR NOT EXISTS (SELECT 1 FROM usuarios WHERE idUsuario = p_idUsuario) THEN
        SELECT 2 AS resultado, p_idUsuario AS idUsuario;
      ELSEIF EXISTS (SELECT 1 FROM usuarios WHERE usuario = v_usuario AND idUsuario <> p_idUsuario) THEN
        SELECT 1 AS resultado, p_idUsuario AS idUsuario;
      ELSE
        UPDATE usuarios SET usuario = v_usuario, password = p_password, idEmpleado = GREATEST(p_idEmpleado, 0),
               idRol = GREATEST(p_idRol, 0)
         WHERE idUsuario = p_idUsuario;
        SELECT 0 AS resultado, p_idUsuario AS idUsuario;
      END IF;
    WHEN '3' THEN
      IF NOT EXISTS (SELECT 1 FROM usuarios WHERE idUsuario = p_idUsuario) THEN
        SELECT 1 AS resultado;
      ELSE
        DELETE FROM permisosUsuario WHERE idUsuario = p_idUsuario;
        DELETE FROM usuarios WHERE idUsuario = p_idUsuario;
        SELECT 0 AS resultado;
      END IF;
    ELSE
      SELECT -1 AS resultado;
  END CASE;
END$$

DELIMITER ;
