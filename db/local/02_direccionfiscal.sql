-- Dirección fiscal de los clientes (frmGeneraFormatoCFDI). opcion 0 consulta la del cliente, 1 la guarda.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE TABLE IF NOT EXISTS direccionFiscal (
  idDireccionFiscal INT AUTO_INCREMENT PRIMARY KEY,
  idCliente INT NOT NULL,
  rfc VARCHAR(20) NOT NULL DEFAULT '',
  calle VARCHAR(150) NOT NULL DEFAULT '',
  noExterior VARCHAR(20) NOT NULL DEFAULT '',
  noInterior VARCHAR(20) NOT NULL DEFAULT '',
  referencia VARCHAR(255) NOT NULL DEFAULT '',
  pais VARCHAR(50) NOT NULL DEFAULT '',
  estado INT NOT NULL DEFAULT 0,
  municipio INT NOT NULL DEFAULT 0,
  colonia INT NOT NULL DEFAULT 0,
  codigoPostal VARCHAR(10) NOT NULL DEFAULT '',
  nuevaColonia VARCHAR(100) NOT NULL DEFAULT '',
  telefono VARCHAR(30) NOT NULL DEFAULT '',
  fax VARCHAR(30) NOT NULL DEFAULT '',
  correoElectronico VARCHAR(100) NOT NULL DEFAULT '',
  fechaAlta DATE NULL,
  idSucursal INT NOT NULL DEFAULT 0,
  idUsuario INT NOT NULL DEFAULT 0,
  UNIQUE KEY uk_direccionFiscal_cliente (idCliente, idSucursal)
);

DELIMITER $$
CREATE OR REPLACE PROCEDURE accionesDireccionFiscal(
  IN p_opcion INT, IN p_idDireccionFiscal INT, IN p_idCliente INT, IN p_rfc VARCHAR(20), IN p_calle VARCHAR(150),
  IN p_noExterior VARCHAR(20), IN p_noInterior VARCHAR(20), IN p_referencia VARCHAR(255), IN p_pais VARCHAR(50),
  IN p_estado INT, IN p_municipio INT, IN p_colonia INT, IN p_codigoPostal VARCHAR(10), IN p_nuevaColonia VARCHAR(100),
  IN p_telefono VARCHAR(30), IN p_fax VARCHAR(30), IN p_correoElectronico VARCHAR(100), IN p_idSucursal INT, IN p_idUsuario INT)
BEGIN
  IF p_opcion = 1 THEN
    INSERT INTO direccionFiscal (idCliente, rfc, calle, noExterior, noInterior, referencia, pais, estado, municipio, colonia,
      codigoPostal, nuevaColonia, telefono, fax, correoElectronico, fechaAlta, idSucursal, idUsuario)
    VALUES (p_idCliente, IFNULL(p_rfc, ''), IFNULL(p_calle, ''), IFNULL(p_noExterior, ''), IFNULL(p_noInterior, ''),
      IFNULL(p_referencia, ''), IFNULL(p_pais, ''), p_estado, p_municipio, p_colonia, IFNULL(p_codigoPostal, ''),
      IFNULL(p_nuevaColonia, ''), IFNULL(p_telefono, ''), IFNULL(p_fax, ''), IFNULL(p_correoElectronico, ''), CURDATE(),
      p_idSucursal, p_idUsuario)
    ON DUPLICATE KEY UPDATE rfc = VALUES(rfc), calle = VALUES(calle), noExterior = VALUES(noExterior),
      noInterior = VALUES(noInterior), referencia = VALUES(referencia), pais = VALUES(pais), estado = VALUES(estado),
      municipio = VALUES(municipio), colonia = VALUES(colonia), codigoPostal = VALUES(codigoPostal),
      nuevaColonia = VALUES(nuevaColonia), telefono = VALUES(telefono), fax = VALUES(fax),
      correoElectronico = VALUES(correoElectronico), idUsuario = VALUES(idUsuario);
    SELECT 0 AS afectados;
  ELSE
    SELECT idDireccionFiscal, idCliente, rfc, calle, noExterior, noInterior, referencia, pais, estado, municipio, colonia,
           codigoPostal, nuevaColonia, telefono, fax, correoElectronico
      FROM direccionFiscal WHERE idCliente = p_idCliente AND idSucursal = p_idSucursal;
  END IF;
END$$
DELIMITER ;
