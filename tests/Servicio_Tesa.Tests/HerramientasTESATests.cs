/*
 * Checks that ConvertirCodigoTESA writes a number in hex with its bytes reversed. For example,
 * 1000 is 0x03E8, which becomes "E803".
 */
using Servicio_Tesa.Clases;
using Xunit;

namespace Servicio_Tesa.Tests
{
    public class HerramientasTESATests
    {
        [Fact]
        public void ConvertirCodigoTESA_InvierteLosBytesDelHexadecimal()
        {
            Assert.Equal("E803", HerramientasTESA.ConvertirCodigoTESA(1000));
            Assert.Equal("01", HerramientasTESA.ConvertirCodigoTESA(1));
        }
    }
}
