// Sustituto de PGNucleo.PGLog, el registro de la plataforma: cada línea, con su fecha, va a la
// salida de error y al fichero PGLog.log del directorio de trabajo.
using System;
using System.IO;

namespace PGNucleo
{
    public static class PGLog
    {
        private static readonly object _Bloqueo = new object();

        public static void LogInfo(string mensaje)
        {
            string linea = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ") + mensaje;
            lock (_Bloqueo)
            {
                Console.Error.WriteLine(linea);
                File.AppendAllText("PGLog.log", linea + Environment.NewLine);
            }
        }
    }
}
