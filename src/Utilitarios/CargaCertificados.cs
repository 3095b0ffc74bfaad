/*
 * Finds certificate files in a configured directory by a fragment of their names. PATH is read
 * once, when the class is first used, from the CertificadosServidor app setting. Each method lists
 * that directory afresh, keeps files whose names contain both its fragment and .cer, and returns
 * the name of the most recently written one.
 */
using System;
using System.IO;
using System.Linq;
using System.Configuration;

namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public class CargaCertificados
    {
        /// <summary>
        /// When the setting is missing, PATH is null and each method throws ArgumentNullException
        /// from DirectoryInfo.
        /// </summary>
        public static string PATH = ConfigurationManager.AppSettings["CertificadosServidor"];

        public static string CertCaSinpePersonaFisica()
        {
            DirectoryInfo dir = new DirectoryInfo(PATH);
            // Both Contains checks are case-sensitive and match anywhere in the name. First throws
            // InvalidOperationException when no file matches, and only the bare file name is
            // returned, not the path.
            return dir.GetFiles().Where(f => f.Name.Contains("CA SINPE - PERSONA FISICA") && f.Name.Contains(".cer")).OrderByDescending(f => f.LastWriteTime).First().Name;
        }
        public static string CertCaPoliticaPersonaFisicaCostaRica()
        {
            DirectoryInfo dir = new DirectoryInfo(PATH);
            return dir.GetFiles().Where(f => f.Name.Contains("CA POLITICA PERSONA FISICA - COSTA RICA") && f.Name.Contains(".cer")).OrderByDescending(f => f.LastWriteTime).First().Name;
        }
        public static string CertCaRaizNacionalCostaRica()
        {
            DirectoryInfo dir = new DirectoryInfo(PATH);
            return dir.GetFiles().Where(f => f.Name.Contains("CA RAIZ NACIONAL COSTA RICA") && f.Name.Contains(".cer")).OrderByDescending(f => f.LastWriteTime).First().Name;

        }
    }
}
