-- Renglones que llegan como datos en un solo texto (ventas, notas, facturas y traspasos): "a|b|c;a|b|c;" o
-- "a,b,c;a,b,c;". separarLineas los deja, en su orden, en la tabla temporal tmpLineas (renglon, c1..c4), y
-- cada procedimiento toma las columnas en el orden de su formato.
SET sql_mode = 'NO_ENGINE_SUBSTITUTION';

DELIMITER $$
CREATE OR REPLACE PROCEDURE separarLineas(IN p_cadena TEXT, IN p_separador CHAR(1))
BEGIN
  DECLARE v_resto TEXT DEFAULT TRIM(IFNULL(p_cadena, ''));
  DECLARE v_linea TEXT;
  CREATE OR REPLACE TEMPORARY TABLE tmpLineas (renglon INT AUTO_INCREMENT PRIMARY KEY,
    c1 VARCHAR(50), c2 VARCHAR(50), c3 VARCHAR(50), c4 VARCHAR(50));
  WHILE LENGTH(v_resto) > 0 DO
    SET v_linea = TRIM(SUBSTRING_INDEX(v_resto, ';', 1));
    SET v_resto = IF(LOCATE(';', v_resto) > 0, TRIM(SUBSTRING(v_resto, LOCATE(';', v_resto) + 1)), '');
    IF LENGTH(v_linea) > 0 THEN
      INSERT INTO tmpLineas (c1, c2, c3, c4) VALUES (SUBSTRING_INDEX(v_linea, p_separador, 1),
        SUBSTRING_INDEX(SUBSTRING_INDEX(v_linea, p_separador, 2), p_separador, -1),
        SUBSTRING_INDEX(SUBSTRING_INDEX(v_linea, p_separador, 3), p_separador, -1),
        SUBSTRING_INDEX(SUBSTRING_INDEX(v_linea, p_separador, 4), p_separador, -1));
    END IF;
  END WHILE;
END$$
DELIMITER ;
