-- Tables that the panel planlicenciasupervis reads (SQLite).
CREATE TABLE Parametro (
   ParGrupo   TEXT    NOT NULL,
   ParClave   TEXT    NOT NULL,
   ParIndice  INTEGER NOT NULL DEFAULT 0,
   ParValorC  TEXT,
   ParValorN  NUMERIC,
   ParBlob    BLOB,
   ParBlobExt TEXT,
   PRIMARY KEY (ParGrupo, ParClave, ParIndice)
);

CREATE TABLE Funcionario (
   FunId     INTEGER NOT NULL PRIMARY KEY,
   FunApeNom TEXT    NOT NULL,
   FunEmail  TEXT    NOT NULL
);

CREATE TABLE TipoLicencia (
   TLicId   TEXT NOT NULL PRIMARY KEY,
   TLicTipo TEXT NOT NULL
);
