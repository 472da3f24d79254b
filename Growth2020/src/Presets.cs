/*
 * Static settings that MainForm passes into libTORTEZO: an RSA public key in XML form, a path
 * code, and file names.
 */
namespace Growth2020
{
    public class Presets
    {
        public Presets()
        {
        }

        /// <summary>
        /// RSA public key in .NET XML form (modulus and exponent). It is given to the Engine and to
        /// Loader.LoadFromNetBlockingOrException for DNA update downloads.
        /// </summary>
        public static string PUBLIC = "<RSAKeyValue>" +
                "<Modulus>nKyxgididBBfQK5NvW17Pj6FPjg4pA+h3c5qDn6rdcFiIEqSDLx3A+fUj8IBGHOg05FzGFd19HYdFxygEaa2P4UlxeYpPIhIrwo1NxzYcIMXXXXa7trggMPBNfWPJ+JOO5KAb7prH2JeQ6U/FiEE6sopU2joDuh0NwIeUogpgBTBiV2sLkEIDaEpXfog436ayVqKdlV0ZpK+NQS3TqJSYiWf9lpGwAgQfUEZ+k3pBCISmr2C++L+OwsT03AbAqzaFc+u4p270eyK84fXwISRySWRmi0SYxYVAIlGbbBU3n88uS9hSRrLfZbF7VoQu9pTJkOFjm177Cmg5nHR1I5XQw==" +
                "</Modulus>" +
                "<Exponent>AQAB</Exponent>" +
                "</RSAKeyValue>";

        /// <summary>
        /// Passed to the Engine constructor as its path code.
        /// </summary>
        public static string PATH_CODE = "Auxo2018_v01";
        public static string CONVERTOR_ENGINE = "r2002import.exe";
        public static string DEFAULT_R2002KB = "kpa2005.xml";

        /// <summary>
        /// File name of the DNA shipped with the program, passed to the Engine constructor.
        /// </summary>
        public static string SHIPPED_DNA = "default.dna";
    }
}
