using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Npgsql;
using PAComun.Clases.ServicioMigracion;
using Servicio_Tesa.Clases;
using Xunit;

// El migrador guarda su estado en campos estáticos: las pruebas van de una en una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Servicio_Tesa.Tests
{
    /// <summary>
    /// Base de datos de pruebas recién creada con db/esquema.sql y un sustituto de TESA propio
    /// cargado con los datos de cada prueba.
    /// </summary>
    public sealed class Entorno : IDisposable
    {
        /// <summary>
        /// Found once, when the type initializes, by walking up from the test binaries.
        /// </summary>
        public static readonly string Raiz = BuscarRaiz();
        /// <summary>
        /// Incremented for each Entorno and never reset, so no port is reused within one test run.
        /// </summary>
        static int _SiguientePuerto = 8500;

        public int Puerto { get; }
        public List<string> Log { get; } = new List<string>();
        public MigradorTESAWS Migrador { get; }
        private readonly Process _Sustituto;

        /// <param name="datosTESA">JSON del sustituto (formato de stubs/TesaSmartairPlatform/datos.json)</param>
        public Entorno(string datosTESA, bool conectar = true)
        {
            ReiniciarBD();
            // The JSON file name carries the port, so each instance gets its own file.
            Puerto = _SiguientePuerto++;
            string fichero = Path.Combine(Path.GetTempPath(), $"tesa-{Puerto}.json");
            File.WriteAllText(fichero, datosTESA);
            string certs = Path.Combine(Raiz, "stubs", "TesaSmartairPlatform", "certs");
            _Sustituto = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{Path.Combine(Raiz, "stubs/TesaSmartairPlatform/bin/Release/net10.0/TesaSmartairPlatform.dll")}\" --datos \"{fichero}\" --urls https://localhost:{Puerto}" +
                $" --Kestrel:Certificates:Default:Path=\"{certs}/cert.pem\" --Kestrel:Certificates:Default:KeyPath=\"{certs}/key.pem\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // If the wait or the connection fails, the process is killed before rethrowing, so it
            // does not keep holding the port.
            try
            {
                EsperarPuerto(Puerto);
                Migrador = new MigradorTESAWS("TESA");
                // Every log message from the migrator is appended to Log, which tests search with
                // Assert.Contains.
                Migrador.EventoLog += Log.Add;
                Migrador.Configuracion = Configuracion(Puerto);
                if (conectar) Migrador.Conectar();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public static ConfiguracionServicioMigracionTESA Configuracion(int puerto) => new ConfiguracionServicioMigracionTESA
        {
            ServidorWS = "localhost",
            PuertoServidorWS = puerto,
            NombreAccesoWS = "admin",
            PasswordAccesoWS = "admin"
        };

        /// <summary>Consulta de comprobación sobre la base de datos de pruebas.</summary>
        public static List<object[]> Consulta(string sql)
        {
            // Opens a new connection per call and reads every row into an array in column order;
            // SQL nulls come back as DBNull.Value.
            var filas = new List<object[]>();
            using (var conexion = new NpgsqlConnection(CadenaConexion))
            {
                conexion.Open();
                using (var lector = new NpgsqlCommand(sql, conexion).ExecuteReader())
                    while (lector.Read())
                    {
                        var fila = new object[lector.FieldCount];
                        lector.GetValues(fila);
                        filas.Add(fila);
                    }
            }
            return filas;
        }

        public static void Ejecutar(string sql)
        {
            using (var conexion = new NpgsqlConnection(CadenaConexion))
            {
                conexion.Open();
                // The whole text runs as one command, which is how multi-statement scripts such as
                // DatosQualeTo are executed.
                new NpgsqlCommand(sql, conexion).ExecuteNonQuery();
            }
        }

        public static void ReiniciarBD()
        {
            // Pooled connections are discarded before the schema is dropped and rebuilt.
            NpgsqlConnection.ClearAllPools();
            // Dropping the public schema with CASCADE removes every table. Recreating it from
            // esquema.sql gives each test an empty database with the same layout.
            Ejecutar("DROP SCHEMA public CASCADE; CREATE SCHEMA public;" + File.ReadAllText(Path.Combine(Raiz, "db", "esquema.sql")));
        }

        static readonly string CadenaConexion = System.Configuration.ConfigurationManager.ConnectionStrings["BD"].ConnectionString;

        static void EsperarPuerto(int puerto)
        {
            // Tries up to 100 times, 200 ms apart (about 20 s). The first successful TCP connect
            // returns, and only SocketException is retried.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("localhost", puerto)) return; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            throw new Exception("El sustituto de TESA no arranca en el puerto " + puerto);
        }

        static string BuscarRaiz()
        {
            // Walks up parent folders until one holds Directory.Build.props. If none does,
            // GetDirectoryName reaches null at the root and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Directory.Build.props"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            // Dispose can run twice, once inside a test and once from using; after the process has
            // exited it does nothing.
            if (_Sustituto.HasExited) return;
            _Sustituto.Kill();
            // Waits so the process has really ended before the test goes on to check the
            // unreachable case.
            _Sustituto.WaitForExit();
        }
    }
}
