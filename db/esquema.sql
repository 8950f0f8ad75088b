-- Esquema de la base de datos de la plataforma que usa Servicio_Tesa (PostgreSQL 15).
-- Nombres sin comillas (PostgreSQL los guarda en minúsculas), como los de las entidades de BD.
-- Se carga como superusuario en una base de datos nueva cuyo dueño es el rol tesa:
--   psql -v ON_ERROR_STOP=1 -d servicio_tesa -f db/esquema.sql

-- SQL Server convierte un entero en bit al asignarlo, y el código lo aprovecha
-- (UPDATE MIG_Migracion set Migrado=0 ...). Para que ese SQL funcione tal como está, la
-- conversión integer -> boolean que trae PostgreSQL se permite también en asignaciones.
UPDATE pg_cast SET castcontext = 'a'
WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;

-- Migración

CREATE TABLE MIG_Migracion (
    ID serial PRIMARY KEY,
    Tabla varchar(100) NOT NULL,
    Objeto varchar(100) NOT NULL,
    IDQualeto integer NOT NULL,
    Migrado boolean NOT NULL DEFAULT false
);
CREATE INDEX ON MIG_Migracion (Tabla, Objeto);

CREATE TABLE TESA_Migracion (
    ID serial PRIMARY KEY,
    NombreMigracion varchar(100) NOT NULL UNIQUE,
    UltimaMigracion varchar(50) NOT NULL
);

-- Personas, usuarios y trabajadores

CREATE TABLE PAC_Persona (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    Apellido1 varchar(100),
    Apellido2 varchar(100),
    NIF varchar(50),
    IDTipoDocumento integer NOT NULL DEFAULT 1,
    PIN varchar(20),
    FechaAlta timestamp,
    FechaBaja timestamp
);

-- Un trabajador es una persona: su ID es el de la persona.
CREATE TABLE TRA_Trabajador (
    ID integer PRIMARY KEY REFERENCES PAC_Persona (ID)
);

CREATE TABLE PGT_Perfil (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL
);

CREATE TABLE PGT_Usuario (
    ID serial PRIMARY KEY,
    IDPersona integer REFERENCES PAC_Persona (ID),
    Login varchar(100) NOT NULL
);

CREATE TABLE PGT_Usuario_Perfil (
    IDUsuario integer NOT NULL REFERENCES PGT_Usuario (ID),
    IDPerfil integer NOT NULL REFERENCES PGT_Perfil (ID),
    PRIMARY KEY (IDUsuario, IDPerfil)
);

-- IDPerfil es el perfil de usuario (PGT_Perfil) de los trabajadores del grupo.
CREATE TABLE TRA_GrupoTrabajador (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    IDPerfil integer REFERENCES PGT_Perfil (ID)
);

-- Campos personalizados: cada fila de PAC_Configuracion_CamposExtra define una columna
-- (NombreCampo) de la tabla <Tabla>_CamposExtra, que el programa añade con ALTER TABLE.
CREATE TABLE PAC_Configuracion_CamposExtra (
    ID serial PRIMARY KEY,
    Tabla varchar(100) NOT NULL,
    Etiqueta varchar(100) NOT NULL,
    Descripcion varchar(255),
    Orden integer NOT NULL,
    SoloLectura boolean NOT NULL DEFAULT false,
    Tipo varchar(50) NOT NULL,
    ValorDefecto varchar(255),
    Parametros varchar(1000),
    NombreCampo varchar(100) NOT NULL
);

-- Una fila por trabajador (ID = ID de la persona).
CREATE TABLE TRA_Trabajador_CamposExtra (
    ID integer PRIMARY KEY
);

-- Recursos: puertas y tarjetas (una tarjeta lleva IDPersona y su código en NSerie).

CREATE TABLE REC_TipoRecurso (
    ID integer PRIMARY KEY,
    Nombre varchar(100) NOT NULL
);
INSERT INTO REC_TipoRecurso (ID, Nombre) VALUES (1, 'Puerta'), (2, 'Tarjeta');

CREATE TABLE REC_TipoEstadoRecurso (
    ID integer PRIMARY KEY,
    Nombre varchar(100) NOT NULL
);
INSERT INTO REC_TipoEstadoRecurso (ID, Nombre) VALUES (1, 'Activo'), (2, 'Inactivo');

CREATE TABLE REC_Recurso (
    ID serial PRIMARY KEY,
    IDRecursoPadre integer,
    IDTipoRecurso integer NOT NULL REFERENCES REC_TipoRecurso (ID),
    IDTipoEstadoRecurso integer NOT NULL REFERENCES REC_TipoEstadoRecurso (ID),
    IDPersona integer,
    IDZona integer,
    IDVehiculo integer,
    NSerie varchar(100),
    Nombre varchar(200),
    Descripcion varchar(500),
    Configuracion text,
    Observaciones text
);

-- Accesos

-- Un ID por valor de ACC_TipoEstadoAcceso.EnumTipoSistema.
CREATE TABLE ACC_TipoEstadoAcceso (
    ID integer PRIMARY KEY,
    Nombre varchar(100) NOT NULL
);
INSERT INTO ACC_TipoEstadoAcceso (ID, Nombre) VALUES
    (1, 'Permitido'),
    (2, 'Denegado'),
    (3, 'Fuera de horario'),
    (4, 'Tarjeta cancelada'),
    (5, 'Tarjeta inactiva'),
    (6, 'Tarjeta caducada'),
    (7, 'Usuario inhabilitado');

-- Un ID por valor de ACC_TipoIdentificacion.EnumTipo.
CREATE TABLE ACC_TipoIdentificacion (
    ID integer PRIMARY KEY,
    Nombre varchar(100) NOT NULL
);
INSERT INTO ACC_TipoIdentificacion (ID, Nombre) VALUES (1, 'Tarjeta');

CREATE TABLE ACC_Acceso (
    ID serial PRIMARY KEY,
    Fecha timestamp NOT NULL,
    Permitido boolean NOT NULL,
    IDTipoEstado integer NOT NULL REFERENCES ACC_TipoEstadoAcceso (ID),
    IDTipoIdentificacion integer NOT NULL REFERENCES ACC_TipoIdentificacion (ID),
    IDRecurso integer NOT NULL,
    IDPersona integer,
    Codigo varchar(100)
);

-- IDCalendario -2 es "siempre abierto" y no es una fila de PAC_Calendario (no hay clave ajena).
CREATE TABLE ACC_Perfil (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    Descripcion varchar(255),
    IDCalendario integer,
    AccesoAZonaPropia boolean NOT NULL DEFAULT false,
    AccesoAZonasMisClientes boolean NOT NULL DEFAULT false,
    AsignableAClientes boolean NOT NULL DEFAULT false,
    AsignableATrabajadores boolean NOT NULL DEFAULT false,
    AsignableAContactos boolean NOT NULL DEFAULT false,
    AsignableAContrata boolean NOT NULL DEFAULT false,
    CodigoMigracion varchar(100),
    TodosLectoresUsanRele2 boolean,
    Temporal boolean,
    IDCreadorPerfil integer
);

CREATE TABLE ACC_Perfil_Recurso (
    IDPerfil integer NOT NULL,
    IDRecurso integer NOT NULL,
    IDCalendario integer,
    ActivarReleSecundario boolean,
    PRIMARY KEY (IDPerfil, IDRecurso)
);

CREATE TABLE ACC_Persona (
    IDPersona integer PRIMARY KEY,
    IDPerfil integer NOT NULL,
    FechaInicio timestamp,
    FechaFin timestamp,
    AccesoConTelefonoFijo boolean NOT NULL DEFAULT false,
    AccesoConTelefonoMovil boolean NOT NULL DEFAULT false,
    AccesoConTelefonoTrabajo boolean NOT NULL DEFAULT false,
    AccesoConTelefonoAdicional boolean NOT NULL DEFAULT false
);

-- Calendarios: un calendario tiene reglas (por Orden), cada una con un tipo de día y sus
-- franjas horarias en minutos desde las 00:00 (null: sin límite).

CREATE TABLE PAC_Calendario (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    Descripcion varchar(255)
);

-- Un tipo de día con FechaInicio = FechaFin es un día especial.
CREATE TABLE PAC_TipoDia (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    Descripcion varchar(255),
    FechaInicio date,
    FechaFin date,
    IncluirAñO boolean NOT NULL DEFAULT false,
    Lunes boolean NOT NULL DEFAULT false,
    Martes boolean NOT NULL DEFAULT false,
    Miercoles boolean NOT NULL DEFAULT false,
    Jueves boolean NOT NULL DEFAULT false,
    Viernes boolean NOT NULL DEFAULT false,
    Sabado boolean NOT NULL DEFAULT false,
    Domingo boolean NOT NULL DEFAULT false
);

CREATE TABLE PAC_ReglaCalendario (
    ID serial PRIMARY KEY,
    IDCalendario integer,
    Orden integer NOT NULL,
    IDTipoDia integer,
    Observaciones varchar(500)
);

CREATE TABLE PAC_HorarioReglaCalendario (
    ID serial PRIMARY KEY,
    IDReglaCalendario integer NOT NULL,
    MinutoInicio integer,
    MinutoFin integer
);

-- Franjas de cada tipo de día de un calendario, en horas y minutos (1440 minutos = 24:00).
CREATE VIEW VTESA_Horario AS
SELECT r.IDCalendario, r.IDTipoDia,
       COALESCE(h.MinutoInicio, 0) / 60 AS HoraInicio,
       COALESCE(h.MinutoInicio, 0) % 60 AS MinutoInicio,
       COALESCE(h.MinutoFin, 1440) / 60 AS HoraFin,
       COALESCE(h.MinutoFin, 1440) % 60 AS MinutoFin
FROM PAC_ReglaCalendario r
JOIN PAC_HorarioReglaCalendario h ON h.IDReglaCalendario = r.ID;

-- Tipos de día de cada calendario, por el orden de sus reglas, con los días como 0/1.
CREATE VIEW VTESA_Semana AS
SELECT r.IDCalendario, r.IDTipoDia, td.FechaInicio, td.FechaFin,
       td.IncluirAñO::integer AS IncluirAnyo,
       td.Lunes::integer AS Lunes,
       td.Martes::integer AS Martes,
       td.Miercoles::integer AS Miercoles,
       td.Jueves::integer AS Jueves,
       td.Viernes::integer AS Viernes,
       td.Sabado::integer AS Sabado,
       td.Domingo::integer AS Domingo
FROM PAC_ReglaCalendario r
JOIN PAC_TipoDia td ON td.ID = r.IDTipoDia
ORDER BY r.IDCalendario, r.Orden;

-- Días especiales de cada calendario: incluidos si su regla tiene franjas, excluidos si no.
-- Sin IncluirAñO el día se repite cada año (Anyo null).
CREATE VIEW VTESA_DiaEspecial AS
SELECT r.IDCalendario, r.IDTipoDia,
       EXISTS (SELECT 1 FROM PAC_HorarioReglaCalendario h WHERE h.IDReglaCalendario = r.ID) AS Incluir,
       EXTRACT(DAY FROM td.FechaInicio)::integer AS Dia,
       EXTRACT(MONTH FROM td.FechaInicio)::integer AS Mes,
       CASE WHEN td.IncluirAñO THEN EXTRACT(YEAR FROM td.FechaInicio)::integer END AS Anyo
FROM PAC_ReglaCalendario r
JOIN PAC_TipoDia td ON td.ID = r.IDTipoDia
WHERE td.FechaInicio = td.FechaFin;

-- Contratas: entidades, sus obras, sus empleados y sus documentos.

CREATE TABLE CTT_TipoEntidad (
    ID integer PRIMARY KEY,
    Nombre varchar(100) NOT NULL
);
INSERT INTO CTT_TipoEntidad (ID, Nombre) VALUES (1, 'Contrata');

-- Estado de un documento; Valido dice si el documento está en regla.
CREATE TABLE CTT_Estado (
    ID integer PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    Valido boolean NOT NULL
);
INSERT INTO CTT_Estado (ID, Nombre, Valido) VALUES
    (1, 'Válido', true),
    (2, 'Pendiente', false),
    (3, 'Rechazado', false);

-- Tipo es el tipo de entidad (CTT_TipoEntidad) que ha de presentar el documento.
CREATE TABLE CTT_TipoDocumento (
    ID serial PRIMARY KEY,
    Nombre varchar(100) NOT NULL,
    Tipo integer NOT NULL REFERENCES CTT_TipoEntidad (ID)
);

CREATE TABLE CTT_Entidad (
    ID serial PRIMARY KEY,
    Nombre varchar(200) NOT NULL,
    IDTipoEntidad integer NOT NULL REFERENCES CTT_TipoEntidad (ID)
);

CREATE TABLE CTT_Obra (
    ID serial PRIMARY KEY,
    IDEntidad integer NOT NULL REFERENCES CTT_Entidad (ID),
    Nombre varchar(200) NOT NULL,
    FechaInicio date NOT NULL,
    FechaFin date
);

CREATE TABLE CTT_Empleado (
    ID serial PRIMARY KEY,
    IDPersona integer NOT NULL REFERENCES PAC_Persona (ID),
    IDEntidad integer NOT NULL REFERENCES CTT_Entidad (ID)
);

CREATE TABLE CTT_DocumentoEntidad (
    ID serial PRIMARY KEY,
    IDEntidad integer NOT NULL REFERENCES CTT_Entidad (ID),
    IDTipoDocumento integer NOT NULL REFERENCES CTT_TipoDocumento (ID),
    IDEstado integer NOT NULL REFERENCES CTT_Estado (ID),
    FechaDocumento date NOT NULL,
    FechaCaducidad date
);

CREATE VIEW VCTT_DatosEntidad AS
SELECT e.ID, e.Nombre, e.IDTipoEntidad
FROM CTT_Entidad e;

-- Entidades con alguna obra activa hoy.
CREATE VIEW VCTT_EntidadActivaObras AS
SELECT DISTINCT o.IDEntidad AS ID
FROM CTT_Obra o
WHERE o.FechaInicio <= current_date AND (o.FechaFin IS NULL OR o.FechaFin >= current_date);

-- El documento actual (el más reciente) de cada tipo que tiene una entidad. Error: el
-- documento no está en regla (estado no válido o caducado).
CREATE FUNCTION CTT_EntidadTiposDocActuales(p_IDEntidad integer)
RETURNS TABLE (
    IDEntidad integer,
    IDTipoDocumento integer,
    IDTipoEntidad integer,
    IDDocumento integer,
    FechaDocumento date,
    IDEstado integer,
    FechaCaducidad date,
    Error boolean
)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT ON (d.IDTipoDocumento)
           d.IDEntidad, d.IDTipoDocumento, t.Tipo, d.ID, d.FechaDocumento, d.IDEstado, d.FechaCaducidad,
           NOT es.Valido OR COALESCE(d.FechaCaducidad < current_date, false)
    FROM CTT_DocumentoEntidad d
    JOIN CTT_TipoDocumento t ON t.ID = d.IDTipoDocumento
    JOIN CTT_Estado es ON es.ID = d.IDEstado
    WHERE d.IDEntidad = p_IDEntidad
    ORDER BY d.IDTipoDocumento, d.FechaDocumento DESC, d.ID DESC
$$;

-- Permisos del rol del programa. La tabla de campos personalizados es suya porque el programa
-- le añade columnas.
GRANT SELECT, INSERT, UPDATE, DELETE ON ALL TABLES IN SCHEMA public TO tesa;
GRANT USAGE, SELECT, UPDATE ON ALL SEQUENCES IN SCHEMA public TO tesa;
GRANT EXECUTE ON ALL FUNCTIONS IN SCHEMA public TO tesa;
ALTER TABLE TRA_Trabajador_CamposExtra OWNER TO tesa;
