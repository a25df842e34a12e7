SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Servidor central: lista de sucursales y copia de las colonias con su cola de cambios (accionesejecutar 5/6).
-- QueryInternet manda cada valor como texto entre comillas: parámetros VARCHAR.

DELIMITER $$

-- Mismos slots que en la sucursal; aquí solo la lista (op 0, Sucursal.CargarSucursalesInternet).
CREATE OR REPLACE PROCEDURE operacionesSucursales(
  IN p_op VARCHAR(10), IN p_idSucursal VARCHAR(20), IN p_descripcion VARCHAR(100), IN p_propietario VARCHAR(100),
  IN p_telefono VARCHAR(30), IN p_fax VARCHAR(30), IN p_email VARCHAR(100), IN p_direccion VARCHAR(255))
BEGIN
  IF TRIM(p_op) = '0' THEN
    SELECT idSucursal, descripcion, telefono, fax, email, direccion, propietario
      FROM sucursal WHERE estatus = 1 ORDER BY idSucursal;
  ELSE
    SELECT '-1' AS resultado;
  END IF;
END$$

-- Colonia guardada en una sucursal (Colonia.GuardarColoniaInternet): la copia aquí y encola para las demás
-- sucursales el texto que lee frmCambiosSucursales, con ´ en lugar de comillas:
--   5 (p_op '1', alta): la tupla de colonias(idColonia,descripcion,idMunicipio,estatus,flete,parametro,cp,
--     fleteDomingo,idSucursal,estatusColonia,nemonico) con 'idColoniaNueva' y 'sucursalColoniaNueva';
--   6 (p_op '2', cambio): la sentencia update de la colonia por su nemónico.
CREATE OR REPLACE PROCEDURE accionesColoniasInternet(
  IN p_op VARCHAR(10), IN p_idColonia VARCHAR(20), IN p_descripcion VARCHAR(100), IN p_idMunicipio VARCHAR(20),
  IN p_flete VARCHAR(20), IN p_parametro VARCHAR(20), IN p_cp VARCHAR(10), IN p_fleteDomingo VARCHAR(20),
  IN p_idSucursal VARCHAR(20), IN p_nemonico VARCHAR(30), IN p_maquina VARCHAR(64))
BEGIN
  DECLARE v_idMunicipio INT DEFAULT CAST(p_idMunicipio AS SIGNED);
  DECLARE v_flete DECIMAL(12,2) DEFAULT CAST(p_flete AS DECIMAL(12,2));
  DECLARE v_parametro DECIMAL(12,2) DEFAULT CAST(p_parametro AS DECIMAL(12,2));
  DECLARE v_fleteDomingo DECIMAL(12,2) DEFAULT CAST(p_fleteDomingo AS DECIMAL(12,2));
  DECLARE v_accion TEXT;
  IF TRIM(p_op) = '1' THEN
    INSERT INTO colonias (idColonia, idSucursal, descripcion, idMunicipio, estatus, flete, parametro, cp, fleteDomingo,
                          estatusColonia, nemonico)
    VALUES (CAST(p_idColonia AS SIGNED), CAST(p_idSucursal AS SIGNED), p_descripcion, v_idMunicipio, 1, v_flete,
            v_parametro, p_cp, v_fleteDomingo, 1, p_nemonico)
    ON DUPLICATE KEY UPDATE descripcion = VALUES(descripcion), idMunicipio = VALUES(idMunicipio), flete = VALUES(flete),
            parametro = VALUES(parametro), cp = VALUES(cp), fleteDomingo = VALUES(fleteDomingo), nemonico = VALUES(nemonico);
    SET v_accion = CONCAT('(''idColoniaNueva'',', QUOTE(p_descripcion), ',', QUOTE(v_idMunicipio), ',''1'',',
                          QUOTE(v_flete), ',', QUOTE(v_parametro), ',', QUOTE(p_cp), ',', QUOTE(v_fleteDomingo),
                          ',''sucursalColoniaNueva'',''1'',', QUOTE(p_nemonico), ')');
  ELSEIF TRIM(p_op) = '2' THEN
    UPDATE colonias SET descripcion = p_descripcion, idMunicipio = v_idMunicipio, flete = v_flete, parametro = v_parametro,
           cp = p_cp, fleteDomingo = v_fleteDomingo
     WHERE nemonico = p_nemonico;
    SET v_accion = CONCAT('update colonias set descripcion=', QUOTE(p_descripcion), ',idMunicipio=', v_idMunicipio,
                          ',flete=', v_flete, ',parametro=', v_parametro, ',cp=', QUOTE(p_cp),
                          ',fleteDomingo=', v_fleteDomingo, ' where nemonico=', QUOTE(p_nemonico), ';');
  END IF;
  IF v_accion IS NULL THEN
    SELECT '-1' AS resultado;
  ELSE
    INSERT INTO accionesejecutar (tipoAccion, accion, idSucursal, maquina)
    VALUES (IF(TRIM(p_op) = '1', 5, 6), REPLACE(v_accion, '''', '´'), CAST(p_idSucursal AS SIGNED), p_maquina);
    SELECT '0' AS resultado, LAST_INSERT_ID() AS idAccion;
  END IF;
END$$

DELIMITER ;
