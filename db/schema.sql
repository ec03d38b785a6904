-- Tables and columns of the office database (SQL Server, database OBRALOR) that the web-forms
-- module reads and writes: src/frmRPI*.cs, src/frmMinuta.cs, src/frmRPIFirma.cs. Only those.
-- Plain SQL that SQL Server accepts; stubs/sqlserver/start.sh loads it into the stand-in.
-- Unqualified column names in the forms' queries are unique across the tables they join.
-- Rows: the provinces of the forms' Provincias list (1 = Buenos Aires, the jurisdiction used
-- without a case) and the document types the forms map. Cases are not part of this file.

CREATE TABLE PROVINCIAS (
    C_PROVINCIA INT NOT NULL PRIMARY KEY,
    DESCRIPCION NVARCHAR(50),
    DESCRIPCION_J NVARCHAR(100)
);

CREATE TABLE NOTARIOS (
    C_NOTARIO INT NOT NULL PRIMARY KEY,
    PREFIJO NVARCHAR(100),
    APELLIDO NVARCHAR(100),
    NOMBRES NVARCHAR(100),
    CARNET NVARCHAR(20),
    C_REGISTRO INT,
    C_CONDICION INT,
    C_PARTIDO_NOTARIAL INT,
    JURISDICCION INT
);

CREATE TABLE NOTARIOS_EMAIL (
    C_NOTARIO INT NOT NULL,
    DESCRIPCION NVARCHAR(100)
);

CREATE TABLE NOTARIOS_CLAVES_WEB (
    C_NOTARIO INT NOT NULL,
    C_CLAVE_WEB NVARCHAR(20) NOT NULL,
    USUARIO NVARCHAR(50),
    CLAVE NVARCHAR(50)
);

CREATE TABLE ASUNTOS (
    C_ASUNTO INT NOT NULL PRIMARY KEY,
    C_NOTARIO INT,
    C_JURISDICCION INT,
    ACTO NVARCHAR(100),
    FECHA DATETIME,
    NUMERO INT,
    FOLIO NVARCHAR(20),
    ARBA1 INT,
    ARBA2 INT,
    ARBA3 INT,
    ARBA4 INT,
    ARBA5 INT,
    ARBA_INFORME INT
);

CREATE TABLE INMPBA (
    C_INMUEBLE INT NOT NULL PRIMARY KEY,
    C_ASUNTO INT,
    CALLE NVARCHAR(100),
    NRO NVARCHAR(20),
    PISO NVARCHAR(20),
    CODIGO INT,
    INSCRIPCION NVARCHAR(30),
    CCIRC NVARCHAR(10),
    CSECC NVARCHAR(10),
    CHACRA NVARCHAR(10),
    QUINTA NVARCHAR(10),
    FRACC NVARCHAR(10),
    CMANZ NVARCHAR(10),
    CPARC NVARCHAR(10),
    SUBPARCELA NVARCHAR(10),
    C_SEGUN INT,
    LOTE NVARCHAR(20),
    DE_ACUERDO_A NVARCHAR(50),
    SERIE NVARCHAR(20),
    MEDLIN NVARCHAR(2000),
    SUPERFICIE NVARCHAR(50)
);

CREATE TABLE T_PARTIDAS (
    C_PARTIDA INT NOT NULL PRIMARY KEY,
    DESCRIPCION NVARCHAR(50)
);

CREATE TABLE INMPBA_PARTIDAS (
    C_INMUEBLE INT NOT NULL,
    C_PARTIDA INT NOT NULL,
    DESCRIPCION NVARCHAR(50)
);

CREATE TABLE INMPBA_UF_UC (
    C_INMUEBLE INT NOT NULL,
    NUMERO INT
);

CREATE TABLE T_PARTES (
    C_PARTE INT NOT NULL PRIMARY KEY,
    DESCRIPCION NVARCHAR(50)
);

CREATE TABLE PARTES (
    ID_PARTE INT NOT NULL PRIMARY KEY,
    C_ASUNTO INT,
    C_PARTE INT,
    C_CLIENTE INT,
    APELLIDO NVARCHAR(100),
    NOMBRES NVARCHAR(100),
    PERSONA_FISICA BIT
);

CREATE TABLE T_PARTICIPANTES (
    C_PARTICIPANTE INT NOT NULL PRIMARY KEY,
    DESCRIPCION NVARCHAR(50)
);

CREATE TABLE PARTICIPANTES (
    ID_PARTICIPANTE INT NOT NULL PRIMARY KEY,
    C_ASUNTO INT,
    C_PARTICIPANTE INT,
    C_TIPO_PARTICIPANTE INT,
    C_CLIENTE INT,
    APELLIDO NVARCHAR(100),
    NOMBRES NVARCHAR(100)
);

CREATE TABLE CLIENTES (
    C_CLIENTE INT NOT NULL PRIMARY KEY,
    PREFIJO NVARCHAR(100),
    APELLIDO NVARCHAR(100),
    NOMBRES NVARCHAR(100),
    CASILLERO INT,
    FEC_NAC DATETIME,
    APELLIDO_MADRE NVARCHAR(100),
    NOMBRES_MADRE NVARCHAR(100),
    DGI NVARCHAR(20)
);

CREATE TABLE CLIENTES_CATEGORIAS (
    C_CLIENTE INT NOT NULL,
    C_CATEGORIA INT NOT NULL
);

CREATE TABLE T_DOCUMENTOS (
    C_DOCUMENTO INT NOT NULL PRIMARY KEY,
    DESCRIPCION NVARCHAR(50),
    DOCUMENTO INT
);

CREATE TABLE CLIENTES_DOCUMENTOS (
    C_CLIENTE INT NOT NULL,
    C_DOCUMENTO INT NOT NULL,
    DESCRIPCION NVARCHAR(30)
);

CREATE TABLE CLIENTES_SOCIEDAD (
    C_CLIENTE INT NOT NULL,
    C_SOCIEDAD_RPI INT
);

CREATE TABLE T_TRAMITE (
    C_TRAMITE INT NOT NULL PRIMARY KEY,
    DESCRIPCION NVARCHAR(100)
);

CREATE TABLE TRAMITES (
    ID_TRAMITE INT NOT NULL PRIMARY KEY,
    C_ASUNTO INT,
    C_TRAMITE INT,
    CLASIFICACION INT,
    C_CLIENTE INT,
    C_INMUEBLE INT,
    C_PARTE INT,
    C_PARTICIPANTE INT,
    FECHA_ENTREGA DATETIME,
    FECHA_REGISTRO DATETIME,
    FECHA_DEVOLUCION DATETIME,
    MONTO_ACORDADO DECIMAL(18, 2),
    MONTO_SELLADO DECIMAL(18, 2),
    MONTO_DILIGENCIA DECIMAL(18, 2),
    NRO_TRAMITE NVARCHAR(30),
    OBSERVACION NVARCHAR(500)
);

-- DESCRIPCION is the text the forms look for in their Provincias list ("B-Buenos Aires", ...).
INSERT INTO PROVINCIAS (C_PROVINCIA, DESCRIPCION, DESCRIPCION_J) VALUES
    (1, N'Buenos Aires', N'Provincia de Buenos Aires'),
    (2, N'Salta', N'Provincia de Salta'),
    (3, N'Capital', N'Ciudad Autónoma de Buenos Aires'),
    (4, N'San Luis', N'Provincia de San Luis'),
    (5, N'Entre Ríos', N'Provincia de Entre Ríos'),
    (6, N'La Rioja', N'Provincia de La Rioja'),
    (7, N'Santiago Del Estero', N'Provincia de Santiago del Estero'),
    (8, N'Chaco', N'Provincia del Chaco'),
    (9, N'San Juan', N'Provincia de San Juan'),
    (10, N'Catamarca', N'Provincia de Catamarca'),
    (11, N'La Pampa', N'Provincia de La Pampa'),
    (12, N'Mendoza', N'Provincia de Mendoza'),
    (13, N'Misiones', N'Provincia de Misiones'),
    (14, N'Formosa', N'Provincia de Formosa'),
    (15, N'Neuquén', N'Provincia del Neuquén'),
    (16, N'Rio Negro', N'Provincia de Río Negro'),
    (17, N'Santa Fe', N'Provincia de Santa Fe'),
    (18, N'Tucumán', N'Provincia de Tucumán'),
    (19, N'Chubut', N'Provincia del Chubut'),
    (20, N'Tierra Del Fuego', N'Provincia de Tierra del Fuego'),
    (21, N'Corrientes', N'Provincia de Corrientes'),
    (22, N'Córdoba', N'Provincia de Córdoba'),
    (23, N'Jujuy', N'Provincia de Jujuy'),
    (24, N'Santa Cruz', N'Provincia de Santa Cruz');

-- DOCUMENTO = 1 marks an identity document (the forms' person queries join only those);
-- 80 is the CUIT, read by the company branches.
INSERT INTO T_DOCUMENTOS (C_DOCUMENTO, DESCRIPCION, DOCUMENTO) VALUES
    (80, N'CUIT', 0),
    (89, N'LE', 1),
    (90, N'LC', 1),
    (91, N'CI Extranjera', 1),
    (94, N'Pasaporte', 1),
    (95, N'CI', 1),
    (96, N'DNI', 1);
