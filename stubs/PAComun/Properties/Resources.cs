// Sustituto de PAComun.Properties.Resources, los textos de PAComun (en el estilo del código que
// genera Visual Studio para un .resx).
namespace PAComun.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    public class Resources
    {
        /// <summary>
        ///   Busca una cadena traducida similar a No.
        /// </summary>
        public static string GestorInfoPer_ValorNo
        {
            get
            {
                return "No";
            }
        }
    }
}
