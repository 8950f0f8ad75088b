/*
 * Turns a decimal code into uppercase hexadecimal with its byte pairs reversed: DecToHex builds
 * the digits by repeated division by 16, then LsbToMsb pads and flips them.
 */
using System;

namespace Servicio_Tesa.Clases
{
    public class HerramientasTESA
    {
        public static Boolean ValidarCodigoTESA(String CodigoTESA) { return false; }

        public static String ConvertirCodigoTESA(decimal CodigoDecimal) { return LsbToMsb(DecToHex(CodigoDecimal)); }

        private static String LsbToMsb(String hex)
        {
            if ((hex.Length % 2) == 1) { hex = "0" + hex; }
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            // Copies two-digit pairs from the end backwards, e.g. 4660 gives "1234" and becomes
            // "3412"; "ABC" is first padded to "0ABC".
            for (int i = hex.Length - 2; i >= 0; i = i - 2) { stb.Append(hex.Substring(i, 2)); }
            return stb.ToString();
        }

        private static String DecToHex(decimal d)
        {
            String result = "";
            while (d > 16)
            {
                decimal r = d % 16;
                result = Hex(r) + result;
                d = (d - r) / 16;
            }
            result = Hex(d) + result;
            return result;
        }

        private static String Hex(decimal x) { return ((int)x).ToString("X"); }
    }
}
