SET sql_mode = 'NO_ENGINE_SUBSTITUTION';
-- Copia central de los clientes de cada sucursal y cola de cambios para las demás (Clientes.GuardarClienteInternet).
-- tipoAccion 7: tupla para "insert into clientes(idCliente,…,idSucursal)values" con ´idClienteNuevo´ y
-- ´sucursalClienteNuevo´; 8: sentencia update que las demás sucursales ejecutan (por teléfono).
-- Las comillas del texto guardado van como ´ (frmCambiosSucursales las regresa a ').

DELIMITER $$

CREATE OR REPLACE FUNCTION textoAccion(pValor TEXT) RETURNS TEXT DETERMINISTIC
  RETURN REPLACE(QUOTE(IFNULL(pValor, '')), '''', '´')$$

CREATE OR REPLACE PROCEDURE sincronizarClientes(
  IN pTipo VARCHAR(2), IN pIdCliente VARCHAR(20), IN pDescripcion VARCHAR(150), IN pTelefono VARCHAR(30),
  IN pCelular VARCHAR(30), IN pDireccion VARCHAR(255), IN pTipoCliente VARCHAR(10), IN pRfc VARCHAR(20),
  IN pEstatus VARCHAR(10), IN pReferencias VARCHAR(255), IN pRecibe VARCHAR(100), IN pIdMunicipio VARCHAR(20),
  IN pIdColonia VARCHAR(20), IN pIdCp VARCHAR(20), IN pAlerta VARCHAR(255), IN pEntrecalles VARCHAR(255),
  IN pSucursal VARCHAR(20), IN pMaquina VARCHAR(64), IN pTelefonoAnterior VARCHAR(30))
BEGIN
  DECLARE vAccion TEXT;
  INSERT INTO clientes (idCliente, idSucursal, descripcion, telefono, celular, direccion, tipoCliente, rfcCliente, estatus,
                        referencias, recibe, idMunicipio, idColonia, idCp, alerta, entrecalles)
  VALUES (CAST(pIdCliente AS SIGNED), CAST(pSucursal AS SIGNED), pDescripcion, pTelefono, pCelular, pDireccion,
          CAST(pTipoCliente AS SIGNED), pRfc, CAST(pEstatus AS SIGNED), pReferencias, pRecibe, CAST(pIdMunicipio AS SIGNED),
          CAST(pIdColonia AS SIGNED), CAST(pIdCp AS SIGNED), pAlerta, pEntrecalles)
  ON DUPLICATE KEY UPDATE descripcion = VALUES(descripcion), telefono = VALUES(telefono), celular = VALUES(celular),
    direccion = VALUES(direccion), tipoCliente = VALUES(tipoCliente), rfcCliente = VALUES(rfcCliente), estatus = VALUES(estatus),
    referencias = VALUES(referencias), recibe = VALUES(recibe), idMunicipio = VALUES(idMunicipio),
    idColonia = VALUES(idColonia), idCp = VALUES(idCp), alerta = VALUES(alerta), entrecalles = VALUES(entrecalles);
  IF pTipo = '7' THEN
    SET vAccion = CONCAT('(´idClienteNuevo´,', textoAccion(pDescripcion), ',', textoAccion(pTelefono), ',',
      textoAccion(pCelular), ',', textoAccion(pDireccion), ',', textoAccion(CURDATE()), ',', textoAccion(pTipoCliente), ',',
      textoAccion(pRfc), ',', textoAccion(pEstatus), ',', textoAccion(pReferencias), ',', textoAccion(pRecibe), ',',
      textoAccion(CURDATE()), ',', textoAccion(pIdMunicipio), ',', textoAccion(pIdColonia), ',', textoAccion(pIdCp), ',',
      textoAccion(pAlerta), ',', textoAccion(pEntrecalles), ',´0´,´sucursalClienteNuevo´)');
  ELSE
    SET vAccion = CONCAT('update clientes set descripcion=', textoAccion(pDescripcion), ',telefono=', textoAccion(pTelefono),
      ',celular=', textoAccion(pCelular), ',direccion=', textoAccion(pDireccion), ',tipoCliente=', textoAccion(pTipoCliente),
      ',rfcCliente=', textoAccion(pRfc), ',estatus=', textoAccion(pEstatus), ',referencias=', textoAccion(pReferencias),
      ',recibe=', textoAccion(pRecibe), ',idMunicipio=', textoAccion(pIdMunicipio), ',idColonia=', textoAccion(pIdColonia),
      ',idCp=', textoAccion(pIdCp), ',alerta=', textoAccion(pAlerta), ',entrecalles=', textoAccion(pEntrecalles),
      ' where telefono=', textoAccion(IFNULL(NULLIF(pTelefonoAnterior, ''), pTelefono)), ';');
  END IF;
  INSERT INTO accionesejecutar (tipoAccion, accion, idSucursal, maquina)
  VALUES (CAST(pTipo AS SIGNED), vAccion, CAST(pSucursal AS SIGNED), pMaquina);
  SELECT 0 AS resultado, LAST_INSERT_ID() AS idAccion;
END$$

DELIMITER ;
