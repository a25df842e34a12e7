SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Sucursales, estados, municipios y colonias, egresos y datos de la empresa.
-- Cada operación termina con un SELECT que devuelve al menos un renglón (las listas pueden venir vacías).

CREATE TABLE IF NOT EXISTS estados (
  idEstado    INT          NOT NULL,
  descripcion VARCHAR(100) NOT NULL DEFAULT '',
  pais        CHAR(2)      NOT NULL DEFAULT 'MX',
  estatus     INT          NOT NULL DEFAULT 1,
  PRIMARY KEY (idEstado)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT IGNORE INTO estados (idEstado, descripcion, pais, estatus) VALUES
  (5, 'Coahuila', 'MX', 1),
  (9, 'Ciudad de México', 'MX', 1),
  (14, 'Jalisco', 'MX', 1),
  (19, 'Nuevo León', 'MX', 1),
  (24, 'San Luis Potosí', 'MX', 1),
  (28, 'Tamaulipas', 'MX', 1);

CREATE TABLE IF NOT EXISTS egresos (
  idEgreso    INT           NOT NULL AUTO_INCREMENT,
  idGasto     INT           NOT NULL,
  fecha       DATE          NOT NULL,
  monto       DECIMAL(12,2) NOT NULL DEFAULT 0,
  idSucursal  INT           NOT NULL,
  descripcion VARCHAR(255)  NOT NULL DEFAULT '',
  fechaEgreso DATE          NOT NULL,
  referencia  VARCHAR(100)  NOT NULL DEFAULT '',
  PRIMARY KEY (idEgreso),
  KEY ixEgresosFecha (idSucursal, fechaEgreso)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Permisos de las barras de herramientas de los catálogos de esta área.
INSERT IGNORE INTO permisos (idPermiso, descripcion) VALUES
  (41, 'Sucursales: nuevo, editar y borrar'),
  (42, 'Municipios: nuevo y editar'),
  (43, 'Colonias: nuevo y editar');
INSERT IGNORE INTO permisosUsuario (idUsuario, idPermiso, idSucursal) VALUES (1, 41, 1), (1, 42, 1), (1, 43, 1);

DELIMITER $$

-- Slots (Constantes): 0 op, 1 idSucursal, 2 descripcion, 3 propietario, 4 telefono, 5 fax, 6 email, 7 direccion.
-- 0 lista, 1 alta (col 1 = id nuevo), 2 consulta, 3 cambio, 4 baja (estatus 0).
CREATE OR REPLACE PROCEDURE operacionesSucursales(
  IN p_op VARCHAR(10), IN p_idSucursal INT, IN p_descripcion VARCHAR(100), IN p_propietario VARCHAR(100),
  IN p_telefono VARCHAR(30), IN p_fax VARCHAR(30), IN p_email VARCHAR(100), IN p_direccion VARCHAR(255))
BEGIN
  CASE TRIM(p_op)
    WHEN '0' THEN
      SELECT idSucursal, descripcion, telefono, fax, email, direccion, propietario
        FROM sucursal WHERE estatus = 1 ORDER BY idSucursal;
    WHEN '1' THEN
      IF TRIM(IFNULL(p_descripcion, '')) = '' THEN
        SELECT '1' AS resultado, 0 AS idSucursal;
      ELSE
        INSERT INTO sucursal (descripcion, propietario, telefono, fax, email, direccion, estatus)
        VALUES (TRIM(p_descripcion), IFNULL(p_propietario, ''), IFNULL(p_telefono, ''), IFNULL(p_fax, ''),
                IFNULL(p_email, ''), IFNULL(p_direccion, ''), 1);
        SELECT '0' AS resultado, LAST_INSERT_ID() AS idSucursal;
      END IF;
    WHEN '2' THEN
      SELECT idSucursal, descripcion, telefono, fax, direccion, propietario, email
        FROM sucursal WHERE idSucursal = p_idSucursal;
    WHEN '3' THEN
      IF TRIM(IFNULL(p_descripcion, '')) = '' OR NOT EXISTS (SELECT 1 FROM sucursal WHERE idSucursal = p_idSucursal) THEN
        SELECT '1' AS resultado, p_idSucursal AS idSucursal;
      ELSE
        UPDATE sucursal SET descripcion = TRIM(p_descripcion), propietario = IFNULL(p_propietario, ''),
               telefono = IFNULL(p_telefono, ''), fax = IFNULL(p_fax, ''), email = IFNULL(p_email, ''),
               direccion = IFNULL(p_direccion, '')
         WHERE idSucursal = p_idSucursal;
        SELECT '0' AS resultado, p_idSucursal AS idSucursal;
      END IF;
    WHEN '4' THEN
      UPDATE sucursal SET estatus = 0 WHERE idSucursal = p_idSucursal;
      SELECT IF(ROW_COUNT() > 0, '0', '1') AS resultado, p_idSucursal AS idSucursal;
    ELSE
      SELECT '-1' AS resultado;
  END CASE;
END$$

-- Datos de la empresa de una sucursal (los que lee Globales.cargarMensajesConfiguracion). 0 consulta, 1 guarda.
CREATE OR REPLACE PROCEDURE accionesDatosEmpresa(
  IN p_op VARCHAR(10), IN p_idSucursal INT, IN p_tituloEmpresa VARCHAR(255), IN p_subTituloEmpresa VARCHAR(255),
  IN p_direccionEmpresa VARCHAR(255), IN p_municipioEmpresa VARCHAR(255), IN p_rfcEmpresa VARCHAR(20),
  IN p_propietario VARCHAR(100), IN p_telefono VARCHAR(30))
BEGIN
  IF TRIM(p_op) = '1' THEN
    IF TRIM(IFNULL(p_tituloEmpresa, '')) = '' OR NOT EXISTS (SELECT 1 FROM sucursal WHERE idSucursal = p_idSucursal) THEN
      SELECT '1' AS resultado;
    ELSE
      UPDATE sucursal SET tituloEmpresa = TRIM(p_tituloEmpresa), subTituloEmpresa = IFNULL(p_subTituloEmpresa, ''),
             direccionEmpresa = IFNULL(p_direccionEmpresa, ''), municipioEmpresa = IFNULL(p_municipioEmpresa, ''),
             rfcEmpresa = IFNULL(p_rfcEmpresa, ''), propietario = IFNULL(p_propietario, ''),
             telefono = IFNULL(p_telefono, '')
       WHERE idSucursal = p_idSucursal;
      SELECT '0' AS resultado;
    END IF;
  ELSE
    SELECT tituloEmpresa, subTituloEmpresa, direccionEmpresa, municipioEmpresa, rfcEmpresa, propietario, telefono
      FROM sucursal WHERE idSucursal = p_idSucursal;
  END IF;
END$$

-- Estados, municipios y colonias. Slots: 0 op, 1 idTabla, 2 descripcion, 3 id del registro, 4 flete,
-- 5 parametro, 6 fleteDomingo, 7 cp, 8 idSucursal.
-- Municipios (slot 1 = idEstado): 0 lista, 1 alta, 2 cambio, 3 búsqueda, 22 consulta (slot 1 = idMunicipio);
-- 23 estados del país de slot 1.
-- Colonias (slot 1 = idMunicipio, slot 3 = idColonia): 4 lista, 5 alta, 6 cambio, 24 consulta.
-- Altas y cambios: col 0 '0' éxito o '1' rechazo (descripción vacía, padre inexistente o nombre repetido), col 1 id.
CREATE OR REPLACE PROCEDURE accionesColonias(
  IN p_op VARCHAR(10), IN p_idTabla VARCHAR(20), IN p_descripcion VARCHAR(100), IN p_id INT,
  IN p_flete DOUBLE, IN p_parametro DOUBLE, IN p_fleteDomingo DOUBLE, IN p_cp VARCHAR(10), IN p_idSucursal INT)
BEGIN
  DECLARE v_desc VARCHAR(100) DEFAULT TRIM(IFNULL(p_descripcion, ''));
  DECLARE v_id INT DEFAULT 0;
  CASE TRIM(p_op)
    WHEN '0' THEN
      SELECT idMunicipio, descripcion, idEstado FROM municipios
       WHERE idEstado = p_idTabla AND estatus = 1 ORDER BY descripcion;
    WHEN '3' THEN
      SELECT idMunicipio, descripcion, idEstado FROM municipios
       WHERE idEstado = p_idTabla AND estatus = 1 AND descripcion LIKE CONCAT('%', v_desc, '%') ORDER BY descripcion;
    WHEN '22' THEN
      SELECT idMunicipio, descripcion, idEstado FROM municipios WHERE idMunicipio = p_idTabla;
    WHEN '23' THEN
      SELECT idEstado, descripcion FROM estados WHERE pais = p_idTabla AND estatus = 1 ORDER BY descripcion;
    WHEN '1' THEN
      IF v_desc = '' OR NOT EXISTS (SELECT 1 FROM estados WHERE idEstado = p_idTabla)
         OR EXISTS (SELECT 1 FROM municipios WHERE idEstado = p_idTabla AND descripcion = v_desc) THEN
        SELECT '1' AS resultado, 0 AS idMunicipio;
      ELSE
        INSERT INTO municipios (descripcion, idEstado, estatus, estatusMunicipio, idSucursal)
        VALUES (v_desc, p_idTabla, 1, 1, p_idSucursal);
        SELECT '0' AS resultado, LAST_INSERT_ID() AS idMunicipio;
      END IF;
    WHEN '2' THEN
      IF v_desc = '' OR NOT EXISTS (SELECT 1 FROM municipios WHERE idMunicipio = p_id)
         OR NOT EXISTS (SELECT 1 FROM estados WHERE idEstado = p_idTabla)
         OR EXISTS (SELECT 1 FROM municipios WHERE idEstado = p_idTabla AND descripcion = v_desc AND idMunicipio <> p_id) THEN
        SELECT '1' AS resultado, p_id AS idMunicipio;
      ELSE
        UPDATE municipios SET descripcion = v_desc, idEstado = p_idTabla WHERE idMunicipio = p_id;
        SELECT '0' AS resultado, p_id AS idMunicipio;
      END IF;
    WHEN '4' THEN
      SELECT idColonia, descripcion, cp, flete, parametro, fleteDomingo, nemonico FROM colonias
       WHERE idMunicipio = p_idTabla AND estatus = 1 ORDER BY descripcion;
    WHEN '24' THEN
      SELECT idColonia, descripcion, idMunicipio, cp, flete, parametro, fleteDomingo, nemonico
        FROM colonias WHERE idColonia = p_id;
    WHEN '5' THEN
      IF v_desc = '' OR NOT EXISTS (SELECT 1 FROM municipios WHERE idMunicipio = p_idTabla)
         OR EXISTS (SELECT 1 FROM colonias WHERE idMunicipio = p_idTabla AND descripcion = v_desc) THEN
        SELECT '1' AS resultado, 0 AS idColonia, '' AS nemonico;
      ELSE
        INSERT INTO colonias (descripcion, idMunicipio, estatus, flete, parametro, cp, fleteDomingo, idSucursal, estatusColonia)
        VALUES (v_desc, p_idTabla, 1, GREATEST(p_flete, 0), GREATEST(p_parametro, 0), IFNULL(p_cp, ''),
                GREATEST(p_fleteDomingo, 0), p_idSucursal, 1);
        SET v_id = LAST_INSERT_ID();
        -- El nemónico identifica la colonia en todas las sucursales (los cambios encolados lo usan).
        UPDATE colonias SET nemonico = CONCAT('C', p_idSucursal, '-', v_id) WHERE idColonia = v_id;
        SELECT '0' AS resultado, idColonia, nemonico FROM colonias WHERE idColonia = v_id;
      END IF;
    WHEN '6' THEN
      IF v_desc = '' OR NOT EXISTS (SELECT 1 FROM colonias WHERE idColonia = p_id)
         OR NOT EXISTS (SELECT 1 FROM municipios WHERE idMunicipio = p_idTabla)
         OR EXISTS (SELECT 1 FROM colonias WHERE idMunicipio = p_idTabla AND descripcion = v_desc AND idColonia <> p_id) THEN
        SELECT '1' AS resultado, p_id AS idColonia, '' AS nemonico;
      ELSE
        UPDATE colonias SET descripcion = v_desc, idMunicipio = p_idTabla, flete = GREATEST(p_flete, 0),
               parametro = GREATEST(p_parametro, 0), cp = IFNULL(p_cp, ''), fleteDomingo = GREATEST(p_fleteDomingo, 0)
         WHERE idColonia = p_id;
        SELECT '0' AS resultado, idColonia, nemonico FROM colonias WHERE idColonia = p_id;
      END IF;
    ELSE
      SELECT '-1' AS resultado;
  END CASE;
END$$

-- Egresos. Slots: 0 op, 1 idEgreso, 2 idGasto, 3 fecha, 4 monto, 5 idSucursal, 6 descripcion, 7 fechaEgreso, 8 referencia.
-- 1 alta (col 0 '0' y col 1 = id nuevo; '1' si el tipo de gasto no existe o el monto no es positivo);
-- 0 lista los egresos de la sucursal con fechaEgreso entre fecha y fechaEgreso.
CREATE OR REPLACE PROCEDURE accionesEgresos(
  IN p_op VARCHAR(10), IN p_idEgreso INT, IN p_idGasto INT, IN p_fecha DATE, IN p_monto DOUBLE, IN p_idSucursal INT,
  IN p_descripcion VARCHAR(255), IN p_fechaEgreso DATE, IN p_referencia VARCHAR(100))
BEGIN
  CASE TRIM(p_op)
    WHEN '1' THEN
      IF p_monto <= 0 OR NOT EXISTS (SELECT 1 FROM catalogogastos WHERE idGasto = p_idGasto) THEN
        SELECT '1' AS resultado, 0 AS idEgreso;
      ELSE
        INSERT INTO egresos (idGasto, fecha, monto, idSucursal, descripcion, fechaEgreso, referencia)
        VALUES (p_idGasto, p_fecha, p_monto, p_idSucursal, IFNULL(p_descripcion, ''), p_fechaEgreso, IFNULL(p_referencia, ''));
        SELECT '0' AS resultado, LAST_INSERT_ID() AS idEgreso;
      END IF;
    WHEN '0' THEN
      SELECT e.idEgreso, g.descripcion AS Gasto, DATE_FORMAT(e.fechaEgreso, '%Y-%m-%d') AS fechaEgreso, e.monto,
             e.descripcion, e.referencia
        FROM egresos e LEFT JOIN catalogogastos g ON g.idGasto = e.idGasto
       WHERE e.idSucursal = p_idSucursal AND e.fechaEgreso BETWEEN p_fecha AND p_fechaEgreso
       ORDER BY e.fechaEgreso, e.idEgreso;
    ELSE
      SELECT '-1' AS resultado;
  END CASE;
END$$

DELIMITER ;
