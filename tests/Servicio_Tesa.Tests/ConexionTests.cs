using System;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class ConexionTests
    {
        const string DatosTESA = @"{ ""operadores"": [ { ""nombre"": ""admin"", ""password"": ""admin"" } ],
            ""puertas"": [ { ""doorId"": 7, ""doorName"": ""Garaje"" } ],
            ""usuarios"": [ { ""userId"": 3, ""userName"": ""Eva Ruiz"", ""externalId"": ""12"" } ] }";

        [Fact]
        public void Conectar_ConConfiguracionBuena_EstableceLaConexion()
        {
            using (var entorno = new Entorno(DatosTESA))
            {
                Assert.True(entorno.Migrador.ConexionEstablecida);
            }
        }
    }
}
