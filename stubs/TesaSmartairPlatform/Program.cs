// Stand-in del servidor de la plataforma de cerraduras TESA Smartair: sirve, por HTTPS y como SOAP 1.1
// document/literal wrapped, las operaciones de DoorsWebService, UsersWebService, LockingPlanWebService y
// EventsWebService que llama Servicio_Tesa. El estado (operadores, puertas, usuarios, planes de cierre,
// horarios y aperturas) vive en memoria y se carga al arrancar de un fichero JSON:
//   dotnet TesaSmartairPlatform.dll --datos datos.json --urls https://localhost:8443
//     --Kestrel:Certificates:Default:Path=cert.pem --Kestrel:Certificates:Default:KeyPath=key.pem
// Los tipos de datos son los mismos ficheros Reference.cs de los proxies del cliente (enlazados en el proyecto).
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using DoorsWS = Servicio_Tesa.DoorsWebService;
using UsersWS = Servicio_Tesa.UsersWebService;
using LockingPlanWS = Servicio_Tesa.LockingPlanWebService;
using EventsWS = Servicio_Tesa.EventsWS;

var builder = WebApplication.CreateBuilder(args);
var ficheroDatos = builder.Configuration["datos"] ?? throw new ArgumentException("Falta --datos <fichero.json>");
var plataforma = new Plataforma(Datos.Cargar(ficheroDatos));
var app = builder.Build();
app.MapPost("/TesaSmartairPlatform/{servicio}", async (string servicio, HttpRequest peticion) =>
{
    XElement respuesta;
    int estado = 200;
    try
    {
        var sobre = await XDocument.LoadAsync(peticion.Body, LoadOptions.None, default);
        var operacion = sobre.Root?.Element(Soap.Env + "Body")?.Elements().FirstOrDefault()
            ?? throw new FormatException("No es un sobre SOAP");
        if (operacion.Name.Namespace != Soap.Ns) throw new FormatException("Espacio de nombres desconocido: " + operacion.Name.Namespace);
        lock (plataforma)
            respuesta = plataforma.Ejecutar(servicio, operacion);
    }
    catch (Exception ex)
    {
        respuesta = Soap.Fallo(ex.Message);
        estado = 500;
    }
    var xml = new XDocument(new XElement(Soap.Env + "Envelope", new XAttribute(XNamespace.Xmlns + "S", Soap.Env),
        new XElement(Soap.Env + "Body", respuesta))).ToString(SaveOptions.DisableFormatting);
    return Results.Text(xml, "text/xml; charset=utf-8", statusCode: estado);
});
app.Run();

// Las operaciones: cada una lee sus parámetros del elemento de la petición y responde desde el estado.
class Plataforma(Datos datos)
{
    public XElement Ejecutar(string servicio, XElement op)
    {
        string nombre = op.Name.LocalName;
        var (resultado, elemento) = (servicio, nombre) switch
        {
            ("DoorsWebService", "doorGetAll") => (DoorGetAll(op), "wirelessResultDoorList"),
            ("UsersWebService", "usersGetAll") => (UsersGetAll(op), "userInfo"),
            ("UsersWebService", "userGetById") => (UserGetById(op), "userInfo"),
            ("UsersWebService", "userGetByExternalId") => (UserGetByExternalId(op), "userInfo"),
            ("UsersWebService", "userAdd") => (UserAdd(op), "operationResult"),
            ("UsersWebService", "userModify") => (UserModify(op), "operationResult"),
            ("UsersWebService", "userDelete") => (UserDelete(op), "operationResult"),
            ("LockingPlanWebService", "lockingPlanGet") => (LockingPlanGet(op), "operationResult"),
            ("LockingPlanWebService", "lockingPlanModify") => (LockingPlanModify(op), "operationResult"),
            ("LockingPlanWebService", "timetableGet") => (TimetableGet(op), "operationResult"),
            ("LockingPlanWebService", "timetableModify") => (TimetableModify(op), "operationResult"),
            ("EventsWebService", "openingsGetAll") => (OpeningsGetAll(op), "operationResult"),
            _ => throw new FormatException($"Operación desconocida: {servicio}.{nombre}")
        };
        return new XElement(Soap.Ns + (nombre + "Response"), new XAttribute(XNamespace.Xmlns + "ns2", Soap.Ns),
            Soap.Escribir(resultado, elemento));
    }

    bool Autenticado(XElement op) =>
        datos.Operadores.Any(o => o.Nombre == Soap.Texto(op, "operatorName") && o.Password == Soap.Texto(op, "operatorPassword"));

    object DoorGetAll(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<DoorsWS.wirelessResultDoorList>(Resultado.Autenticacion);
        return new DoorsWS.wirelessResultDoorList { wirelessDoor = datos.Puertas.ToArray() };
    }

    // UsersWebService

    object UsersGetAll(XElement op) => BuscarUsuarios(op, u => true);

    object UserGetById(XElement op)
    {
        var ids = Soap.Enteros(op, "userId");
        return BuscarUsuarios(op, u => ids.Contains(u.userId));
    }

    object UserGetByExternalId(XElement op)
    {
        var ids = op.Elements("externalId").Select(e => e.Value).ToList();
        return BuscarUsuarios(op, u => ids.Contains(u.externalId));
    }

    object BuscarUsuarios(XElement op, Func<UsersWS.userInfo, bool> filtro)
    {
        if (!Autenticado(op)) return Resultado.Error<UsersWS.operationResultUserInfoList>(Resultado.Autenticacion);
        var r = Resultado.Ok<UsersWS.operationResultUserInfoList>();
        r.userData = datos.Usuarios.Where(filtro).ToArray();
        return r;
    }

    object UserAdd(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<UsersWS.operationResult>(Resultado.Autenticacion);
        var usuario = Soap.Objeto<UsersWS.userInfo>(op, "userData");
        if (usuario.externalId != null && datos.Usuarios.Any(u => u.externalId == usuario.externalId))
            return Resultado.Error<UsersWS.operationResult>(Resultado.ParametroNoValido);
        usuario.userId = datos.Usuarios.Select(u => u.userId).DefaultIfEmpty(0).Max() + 1;
        usuario.userIdSpecified = true;
        datos.Usuarios.Add(usuario);
        return Resultado.Ok<UsersWS.operationResult>();
    }

    object UserModify(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<UsersWS.operationResult>(Resultado.Autenticacion);
        int id = Soap.Entero(op, "userId") ?? throw new FormatException("Falta userId");
        var usuario = Soap.Objeto<UsersWS.userInfo>(op, "userData");
        int i = datos.Usuarios.FindIndex(u => u.userId == id);
        if (i < 0) return Resultado.Error<UsersWS.operationResult>(Resultado.NoEncontrado);
        usuario.userId = id;
        usuario.userIdSpecified = true;
        datos.Usuarios[i] = usuario;
        return Resultado.Ok<UsersWS.operationResult>();
    }

    object UserDelete(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<UsersWS.operationResult>(Resultado.Autenticacion);
        int id = Soap.Entero(op, "userId") ?? throw new FormatException("Falta userId");
        if (datos.Usuarios.RemoveAll(u => u.userId == id) == 0) return Resultado.Error<UsersWS.operationResult>(Resultado.NoEncontrado);
        datos.PlanesCierre.RemoveAll(p => p.userId == id);
        return Resultado.Ok<UsersWS.operationResult>();
    }

    // LockingPlanWebService

    object LockingPlanGet(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<LockingPlanWS.operationResultLockingPlan>(Resultado.Autenticacion);
        var usuarios = Soap.Enteros(op, "userId");
        var puertas = Soap.Enteros(op, "doorId");
        var r = Resultado.Ok<LockingPlanWS.operationResultLockingPlan>();
        r.lockingPlanData = datos.PlanesCierre
            .Where(p => (usuarios.Count == 0 || usuarios.Contains(p.userId)) && (puertas.Count == 0 || puertas.Contains(p.doorId)))
            .Select(p =>
            {
                p.userName = datos.Usuarios.FirstOrDefault(u => u.userId == p.userId)?.userName;
                p.doorName = datos.Puertas.FirstOrDefault(d => d.doorId == p.doorId)?.doorName;
                return p;
            }).ToArray();
        return r;
    }

    object LockingPlanModify(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<LockingPlanWS.operationResult>(Resultado.Autenticacion);
        int usuario = Soap.Entero(op, "userId") ?? throw new FormatException("Falta userId");
        int puerta = Soap.Entero(op, "doorId") ?? throw new FormatException("Falta doorId");
        if (!datos.Usuarios.Any(u => u.userId == usuario) || !datos.Puertas.Any(d => d.doorId == puerta))
            return Resultado.Error<LockingPlanWS.operationResult>(Resultado.NoEncontrado);
        datos.PlanesCierre.RemoveAll(p => p.userId == usuario && p.doorId == puerta);
        if (Soap.Logico(op, "canOpen") == true)
        {
            int? horario = Soap.Entero(op, "codTimetable");
            bool? privacidad = Soap.Logico(op, "privacyOverride");
            datos.PlanesCierre.Add(new LockingPlanWS.lockingPlanInfo
            {
                userId = usuario, userIdSpecified = true,
                doorId = puerta, doorIdSpecified = true,
                canOpen = true, canOpenSpecified = true,
                timezoneCode = horario ?? 0, timezoneCodeSpecified = horario != null,
                privacyOverride = privacidad ?? false, privacyOverrideSpecified = privacidad != null,
                updated = DateTime.Now, updatedSpecified = true
            });
        }
        return Resultado.Ok<LockingPlanWS.operationResult>();
    }

    object TimetableGet(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<LockingPlanWS.operationResultTimetableInfoList>(Resultado.Autenticacion);
        var ids = Soap.Enteros(op, "timetableId");
        var r = Resultado.Ok<LockingPlanWS.operationResultTimetableInfoList>();
        r.timetableData = datos.Horarios.Where(h => ids.Count == 0 || ids.Contains(h.id)).ToArray();
        return r;
    }

    object TimetableModify(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<LockingPlanWS.operationResult>(Resultado.Autenticacion);
        var horario = Soap.Objeto<LockingPlanWS.timetableInfo>(op, "timetableData");
        if (!horario.idSpecified) return Resultado.Error<LockingPlanWS.operationResult>(Resultado.ParametroNoValido);
        datos.Horarios.RemoveAll(h => h.id == horario.id);
        datos.Horarios.Add(horario);
        return Resultado.Ok<LockingPlanWS.operationResult>();
    }

    // EventsWebService

    object OpeningsGetAll(XElement op)
    {
        if (!Autenticado(op)) return Resultado.Error<EventsWS.operationResultOpeningList>(Resultado.Autenticacion);
        int desde = Soap.Entero(op, "fromId") ?? int.MinValue;
        var r = Resultado.Ok<EventsWS.operationResultOpeningList>();
        r.openingData = datos.Aperturas.Where(a => a.eventId > desde).OrderBy(a => a.eventId).ToArray();
        return r;
    }
}

// Los resultados: cada servicio tiene su propia copia de los tipos de resultado y de sus enumerados, así que
// type / errorCode / errorType se asignan por nombre.
static class Resultado
{
    public const string Autenticacion = "AUTHENTICATION", NoEncontrado = "NOT_FOUND", ParametroNoValido = "INVALID_PARAMETER";

    public static T Ok<T>() where T : new() => Crear<T>("OK", null);

    public static T Error<T>(string tipoError) where T : new() => Crear<T>("ERROR", tipoError);

    static T Crear<T>(string tipo, string tipoError) where T : new()
    {
        var r = new T();
        Poner(r, "type", tipo);
        if (tipoError != null)
        {
            Poner(r, "errorCode", tipoError);
            Poner(r, "errorType", tipoError);
        }
        return r;
    }

    // Asigna la propiedad si el tipo la tiene (y su XxxSpecified, para que se serialice).
    static void Poner(object r, string nombre, string valor)
    {
        var p = r.GetType().GetProperty(nombre);
        if (p == null) return;
        p.SetValue(r, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, valor) : valor);
        r.GetType().GetProperty(nombre + "Specified")?.SetValue(r, true);
    }
}

// Lectura de la petición y escritura de la respuesta SOAP. Los hijos del elemento de la operación no están
// cualificados; los tipos complejos se (de)serializan con XmlSerializer y el nombre de elemento del proxy.
static class Soap
{
    public static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
    public static readonly XNamespace Ns = "http://soap.ws.ts1000.tesa.es/";
    static readonly Dictionary<(Type, string), XmlSerializer> serializadores = new();
    static readonly XmlSerializerNamespaces sinPrefijos = new([new XmlQualifiedName("", "")]);

    static XmlSerializer Serializador(Type tipo, string elemento)
    {
        lock (serializadores)
        {
            if (!serializadores.TryGetValue((tipo, elemento), out var s))
                serializadores[(tipo, elemento)] = s = new XmlSerializer(tipo, new XmlRootAttribute(elemento) { Namespace = "" });
            return s;
        }
    }

    public static string Texto(XElement op, string nombre) => op.Element(nombre)?.Value;

    public static int? Entero(XElement op, string nombre) => op.Element(nombre) is { } e ? XmlConvert.ToInt32(e.Value) : null;

    public static bool? Logico(XElement op, string nombre) => op.Element(nombre) is { } e ? XmlConvert.ToBoolean(e.Value) : null;

    public static List<int> Enteros(XElement op, string nombre) => op.Elements(nombre).Select(e => XmlConvert.ToInt32(e.Value)).ToList();

    public static T Objeto<T>(XElement op, string nombre)
    {
        var e = op.Element(nombre) ?? throw new FormatException("Falta " + nombre);
        using var lector = e.CreateReader();
        return (T)Serializador(typeof(T), nombre).Deserialize(lector);
    }

    public static XElement Escribir(object valor, string elemento)
    {
        var doc = new XDocument();
        using (var escritor = doc.CreateWriter())
            Serializador(valor.GetType(), elemento).Serialize(escritor, valor, sinPrefijos);
        return doc.Root;
    }

    public static XElement Fallo(string mensaje) =>
        new(Env + "Fault", new XElement("faultcode", "S:Client"), new XElement("faultstring", mensaje), new XElement("detail"));
}

// El estado inicial, leído del JSON. Puertas, usuarios, planes, horarios y aperturas son directamente los tipos
// de los servicios (nombres de propiedad sin distinguir mayúsculas; enumerados como texto).
class Datos
{
    public List<Operador> Operadores { get; set; } = [];
    public List<DoorsWS.wirelessDoor> Puertas { get; set; } = [];
    public List<UsersWS.userInfo> Usuarios { get; set; } = [];
    public List<LockingPlanWS.lockingPlanInfo> PlanesCierre { get; set; } = [];
    public List<LockingPlanWS.timetableInfo> Horarios { get; set; } = [];
    public List<EventsWS.openingInfo> Aperturas { get; set; } = [];

    public static Datos Cargar(string fichero)
    {
        var opciones = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter() },
            TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { MarcarEspecificados } }
        };
        return JsonSerializer.Deserialize<Datos>(File.ReadAllText(fichero), opciones);
    }

    // Un campo presente en el JSON marca también su XxxSpecified, como haría XmlSerializer al leerlo.
    static void MarcarEspecificados(JsonTypeInfo info)
    {
        foreach (var propiedad in info.Properties)
        {
            var especificado = info.Type.GetProperty(((PropertyInfo)propiedad.AttributeProvider).Name + "Specified");
            var asignar = propiedad.Set;
            if (especificado == null || asignar == null) continue;
            propiedad.Set = (o, v) => { asignar(o, v); especificado.SetValue(o, true); };
        }
    }
}

record Operador(string Nombre, string Password);
