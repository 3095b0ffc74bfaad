/*
 * Checks that each certificate lookup returns the file name of the newest matching .cer file in
 * one folder, and throws InvalidOperationException when that authority has no file. Each test
 * instance makes its own empty folder under the temp path. The constructor points the static
 * CargaCertificados.PATH at that folder before any lookup runs. Dispose puts the earlier path back
 * and deletes the folder with everything in it.
 */
using System;
using System.IO;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Encontrar el archivo más reciente del certificado de cada CA</para>
    /// </summary>
    public class CargaCertificadosPruebas : IDisposable
    {
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "certificados-" + Guid.NewGuid().ToString("N"));
        private readonly string rutaOriginal = CargaCertificados.PATH;

        public CargaCertificadosPruebas()
        {
            Directory.CreateDirectory(carpeta);
            CargaCertificados.PATH = carpeta;
        }

        public void Dispose()
        {
            CargaCertificados.PATH = rutaOriginal;
            Directory.Delete(carpeta, true);
        }

        private void Crear(string nombre, int diasAtras)
        {
            var ruta = Path.Combine(carpeta, nombre);
            File.WriteAllText(ruta, nombre);
            // Age comes only from the last-write time, so in these tests "newest" means the
            // smallest diasAtras, whatever year or version the name carries.
            File.SetLastWriteTime(ruta, DateTime.Now.AddDays(-diasAtras));
        }

        [Fact]
        public void EntregaElArchivoMasRecienteDeCadaCa()
        {
            Crear("CA SINPE - PERSONA FISICA 2019.cer", 30);
            Crear("CA SINPE - PERSONA FISICA 2023.cer", 1);
            Crear("CA SINPE - PERSONA FISICA 2024.txt", 0);
            Crear("CA POLITICA PERSONA FISICA - COSTA RICA v2.cer", 2);
            Crear("CA POLITICA PERSONA FISICA - COSTA RICA v3.cer", 5);
            Crear("CA RAIZ NACIONAL COSTA RICA.cer", 3);

            // The first authority's 2023 file (1 day old) beats 2019 (30 days); the 2024 .txt is
            // newer (0 days) but is not chosen, so only .cer files compete. The v2 file (2 days)
            // beats v3 (5 days), though v3 has the higher version in its name.
            Assert.Equal("CA SINPE - PERSONA FISICA 2023.cer", CargaCertificados.CertCaSinpePersonaFisica());
            Assert.Equal("CA POLITICA PERSONA FISICA - COSTA RICA v2.cer", CargaCertificados.CertCaPoliticaPersonaFisicaCostaRica());
            Assert.Equal("CA RAIZ NACIONAL COSTA RICA.cer", CargaCertificados.CertCaRaizNacionalCostaRica());
        }

        [Fact]
        public void SinArchivoDeLaCaEsUnError()
        {
            Crear("CA SINPE - PERSONA FISICA 2023.cer", 1);

            // Only a file of another authority exists, so both lookups find nothing and the test
            // expects them to throw.
            Assert.Throws<InvalidOperationException>(() => CargaCertificados.CertCaRaizNacionalCostaRica());
            Assert.Throws<InvalidOperationException>(() => CargaCertificados.CertCaPoliticaPersonaFisicaCostaRica());
        }
    }
}
