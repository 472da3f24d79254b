namespace Growth2020
{
    public class Presets
    {
        public Presets()
        {
        }

        /// <summary>
        /// This is an RSA public key in .NET XML form. It is given to the engine and to every
        /// update download.
        /// </summary>
        public static string PUBLIC = "<RSAKeyValue>" +
                "<Modulus>uPaUpgNMjeUinzR7ZH+PfnD4HNeMU/1Js0aqAWdl1ZR1tpjq5jA/vM+J3ajOdaX339w3DuUk64YGYeDBK6CR2NSXFmqirj7opcNDp4eHDEtLJBcWDopofS9uEm57WrN7fk3f2YPZAWJlwQCUonCuSNkC3n2zuQ1Y65S28MWH6+O2J0sk6FY75D75/hat99ddItuvA6fmRdBXLre2fPdqaWeF81cS29FRW3yz5nQHpWY4W1kXsxkd8UGB90376MerVIwdlVJtRFY6mzhtLskqOYjGMiMJvo5FvlqFSJenHXBkF+Ynxd1ZUj8v/a3KtNgNqfJq85sneG5/AqWzw7ua1Q==" +
                "</Modulus>" +
                "<Exponent>AQAB</Exponent>" +
                "</RSAKeyValue>";

        public static string PATH_CODE = "Auxo2018_v01";
        public static string CONVERTOR_ENGINE = "r2002import.exe";
        public static string DEFAULT_R2002KB = "kpa2005.xml";

        /// <summary>
        /// This is the DNA file name handed to the engine at construction.
        /// </summary>
        public static string SHIPPED_DNA = "default.dna";
    }
}
