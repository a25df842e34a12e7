-- Datos mínimos del servidor central (INSERT IGNORE: se puede cargar otra vez).
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

INSERT IGNORE INTO mensajesGenerales (codigo, descripcion) VALUES ('00001', 'SelbeFen');

INSERT IGNORE INTO sucursal (idSucursal, descripcion, telefono, fax, email, direccion, propietario, estatus) VALUES
  (1, 'M. Aleman', '8180000001', '', 'maleman@selbefen.mx', 'Av. Miguel Alemán 100', 'Propietario SelbeFen', 1),
  (2, 'Huinala', '8180000002', '', 'huinala@selbefen.mx', 'Carretera a Huinalá 200', 'Propietario SelbeFen', 1);
