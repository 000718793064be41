-- Sample data for the example: the SMTP parameters (group AGSMTP), two employees, two leave types.
-- pwdEnc holds, in two parts, the password encrypted with the SiteKey of App.config.
INSERT INTO Parametro (ParGrupo, ParClave, ParIndice, ParValorC, ParValorN) VALUES
   ('AGSMTP', 'direccion',  0, 'licencias@intendencia.example', NULL),
   ('AGSMTP', 'usuario',    0, 'licencias', NULL),
   ('AGSMTP', 'pwdEnc',     0, 'i2LipPuWruul', NULL),
   ('AGSMTP', 'pwdEnc',     1, 'UJnSdKFZiw==', NULL),
   ('AGSMTP', 'host',       0, 'smtp.intendencia.example', NULL),
   ('AGSMTP', 'autentica',  0, NULL, 1),
   ('AGSMTP', 'PUERTOSMTP', 0, NULL, 587),
   ('AGSMTP', 'SEGURIDAD',  0, NULL, 1);

INSERT INTO Funcionario (FunId, FunApeNom, FunEmail) VALUES
   (101, 'Rodríguez, Ana', 'ana.rodriguez@intendencia.example'),
   (102, 'Fernández, Luis', 'luis.fernandez@intendencia.example');

INSERT INTO TipoLicencia (TLicId, TLicTipo) VALUES
   ('ANUAL', 'Licencia anual'),
   ('ESTUDIO', 'Licencia por estudio');
