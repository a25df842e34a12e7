-- Procedimientos de seguridad: inicio de sesión y autorizaciones, permisos y parámetros, colores.
-- Cada operación termina con un SELECT que devuelve al menos un renglón.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER $$

-- p_op '0' inicio de sesión, '1' autorización de un movimiento.
-- p_idSucursal: AppSettings sucursal (no restringe el inicio de sesión; la sucursal devuelta es la del usuario).
CREATE OR REPLACE PROCEDURE operacionesLogin(
  IN p_op VARCHAR(10), IN p_usuario VARCHAR(50), IN p_password VARCHAR(100), IN p_idSucursal INT)
BEGIN
  DECLARE v_idUsuario INT DEFAULT NULL;
  DECLARE v_password VARCHAR(100) DEFAULT NULL;
  DECLARE v_estatus INT DEFAULT 0;
  DECLARE v_idRol INT DEFAULT NULL;
  DECLARE v_rolActivo INT DEFAULT 0;

  SELECT u.idUsuario, u.password, u.estatus, u.idRol
    INTO v_idUsuario, v_password, v_estatus, v_idRol
    FROM usuarios u WHERE u.usuario = TRIM(p_usuario) LIMIT 1;
  SELECT COUNT(*) INTO v_rolActivo FROM roles r WHERE r.idRol = v_idRol AND r.estatus = 1;

  IF TRIM(p_op) = '0' THEN
    IF v_idUsuario IS NULL OR v_estatus <> 1 OR BINARY v_password <> BINARY IFNULL(p_password, '') THEN
      SELECT '1' AS resultado;                        -- usuario inexistente o contraseña incorrecta
    ELSEIF v_rolActivo = 0 THEN
      SELECT '2' AS resultado;                        -- rol no activo
    ELSE
      SELECT '0' AS resultado, u.idUsuario, u.usuario AS nombreUsuario, u.idSucursal, u.idRol,
             u.modificar, u.pdf, u.recibirPedidos
        FROM usuarios u WHERE u.idUsuario = v_idUsuario;
    END IF;
  ELSEIF TRIM(p_op) = '1' THEN
    IF v_idUsuario IS NULL THEN
      SELECT '1' AS resultado, 0 AS idUsuario;        -- usuario no encontrado
    ELSEIF BINARY v_password <> BINARY IFNULL(p_password, '') THEN
      SELECT '2' AS resultado, 0 AS idUsuario;        -- contraseña incorrecta
    ELSEIF v_estatus <> 1 OR v_rolActivo = 0 THEN
      SELECT '3' AS resultado, 0 AS idUsuario;        -- usuario inactivo: no autorizado
    ELSE
      SELECT '0' AS resultado, v_idUsuario AS idUsuario;
    END IF;
  ELSE
    SELECT '-1' AS resultado;                         -- operación desconocida
  END IF;
END$$

-- p_criterioBusqueda: idPermiso (ops 2, 3) o idParametro (ops 6, 7, 8); p_criterio: idUsuario (ops 1-3)
-- o estatus (op 7).
CREATE OR REPLACE PROCEDURE accionesPermisos(
  IN p_op VARCHAR(10), IN p_criterioBusqueda INT, IN p_criterio INT, IN p_idSucursal INT)
BEGIN
  DECLARE v_activo BOOLEAN DEFAULT FALSE;
  CASE TRIM(p_op)
    WHEN '1' THEN                                     -- permisos de un usuario: col 0 = código
      SELECT p.idPermiso, p.descripcion
        FROM permisosUsuario pu JOIN permisos p ON p.idPermiso = pu.idPermiso
       WHERE pu.idUsuario = p_criterio ORDER BY p.idPermiso;
    WHEN '2' THEN                                     -- dar un permiso
      IF EXISTS (SELECT 1 FROM permisos WHERE idPermiso = p_criterioBusqueda)
         AND EXISTS (SELECT 1 FROM usuarios WHERE idUsuario = p_criterio) THEN
        INSERT IGNORE INTO permisosUsuario (idUsuario, idPermiso, idSucursal)
          VALUES (p_criterio, p_criterioBusqueda, IF(p_idSucursal < 0, 0, p_idSucursal));
        SELECT '0' AS resultado;
      ELSE
        SELECT '1' AS resultado;
      END IF;
    WHEN '3' THEN                                     -- quitar un permiso
      DELETE FROM permisosUsuario WHERE idUsuario = p_criterio AND idPermiso = p_criterioBusqueda;
      SELECT '0' AS resultado;
    WHEN '4' THEN                                     -- todos los permisos
      SELECT idPermiso, descripcion FROM permisos ORDER BY idPermiso;
    WHEN '5' THEN                                     -- todos los parámetros
      SELECT idParametro, descripcion, activo FROM parametros ORDER BY idParametro;
    WHEN '6' THEN                                     -- un parámetro
      IF EXISTS (SELECT 1 FROM parametros WHERE idParametro = p_criterioBusqueda) THEN
        SELECT idParametro, descripcion, activo FROM parametros WHERE idParametro = p_criterioBusqueda;
      ELSE
        SELECT p_criterioBusqueda AS idParametro, '' AS descripcion, v_activo AS activo;
      END IF;
    WHEN '7' THEN                                     -- cambiar el estatus de un parámetro
      IF EXISTS (SELECT 1 FROM parametros WHERE idParametro = p_criterioBusqueda) THEN
        UPDATE parametros SET activo = (p_criterio = 1) WHERE idParametro = p_criterioBusqueda;
        SELECT '0' AS resultado;
      ELSE
        SELECT '1' AS resultado;
      END IF;
    WHEN '8' THEN                                     -- columna activo (BOOL) de un parámetro
      SELECT activo INTO v_activo FROM parametros WHERE idParametro = p_criterioBusqueda;
      SELECT v_activo AS activo;
    ELSE
      SELECT '-1' AS resultado;
  END CASE;
END$$

-- Cualquier operación distinta de '1' lista los colores (la aplicación la llama con la operación vacía).
CREATE OR REPLACE PROCEDURE accionesColorFondo(IN p_op VARCHAR(10), IN p_elemento INT, IN p_color VARCHAR(20))
BEGIN
  IF TRIM(IFNULL(p_op, '')) = '1' THEN
    IF p_elemento BETWEEN 0 AND 6 AND TRIM(p_color) REGEXP '^[0-9]{1,3},[0-9]{1,3},[0-9]{1,3}$' THEN
      INSERT INTO colorFondo (elemento, color) VALUES (p_elemento, TRIM(p_color))
        ON DUPLICATE KEY UPDATE color = VALUES(color);
      SELECT '0' AS resultado;
    ELSE
      SELECT '1' AS resultado;                        -- elemento o color no válido
    END IF;
  ELSE
    SELECT elemento, color FROM colorFondo ORDER BY elemento;
  END IF;
END$$

DELIMITER ;
