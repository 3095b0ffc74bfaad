/*
 * Reads a written .config file through ConfigurationManager and checks that the melvatia.seguridad
 * section turns each directorioActivo element into one user repository. The test checks the
 * repositories in document order. Attributes that are left out come back as null.
 */
using System;
using System.Configuration;
using System.IO;
using MELVATIA.Seguridad.Entidades.Utilitarios;
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Leer la configuración de seguridad de una aplicación</para>
    /// </summary>
    public class ConfiguracionSeguridadPruebas
    {
        /// <summary>
        /// The configSections entry maps the section name to MelvatiaConfiguracionSeguridad.
        /// Without it, GetSection could not build that type for the melvatia.seguridad element.
        /// </summary>
        private const string Configuracion =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""melvatia.seguridad"" type=""MELVATIA.Seguridad.Entidades.Utilitarios.MelvatiaConfiguracionSeguridad, MELVATIA.Seguridad.Entidades"" />
  </configSections>
  <melvatia.seguridad>
    <directorioActivo nombre=""Central"" conexion=""LDAP://localhost/DC=melvatia,DC=cr"" mapeoIdentificacion=""sAMAccountName""
                      mapeoNombreCompleto=""displayName"" mapeoCorreo=""mail"" usuario=""lector"" clave=""secreta"" filtro=""(objectClass=user)"" />
    <directorioActivo nombre=""Sucursal"" conexion=""LDAP://localhost/DC=sucursal"" />
  </melvatia.seguridad>
</configuration>";

        [Fact]
        public void CadaDirectorioActivoEsUnRepositorio()
        {
            // A unique file name keeps parallel runs from sharing a file. The finally block
            // deletes it even when an assertion fails.
            var ruta = Path.Combine(Path.GetTempPath(), "melvatia-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(ruta, Configuracion);

            try
            {
                // OpenMappedExeConfiguration reads this file instead of the test host's own
                // config. ConfigurationUserLevel.None loads only the machine and exe levels.
                var configuracion = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ruta }, ConfigurationUserLevel.None);
                var seccion = (MelvatiaConfiguracionSeguridad)configuracion.GetSection("melvatia.seguridad");

                Assert.Equal(2, seccion.RepositoriosUsuario.Count);
                // The first element sets every attribute, so all eight properties are compared at
                // once as one array.
                var central = Assert.IsType<MelvatiaRepositorioUsuarios>(seccion.RepositoriosUsuario[0]);
                Assert.Equal(
                    new[] { "Central", "LDAP://localhost/DC=melvatia,DC=cr", "sAMAccountName", "displayName", "mail", "lector", "secreta", "(objectClass=user)" },
                    new[] { central.Nombre, central.Conexion, central.MapeoIdentificacion, central.MapeoNombreCompleto, central.MapeoCorreo, central.Usuario, central.Clave, central.Filtro });
                var sucursal = seccion.RepositoriosUsuario[1];
                // The second element sets only nombre and conexion. The test expects the six other
                // properties to be null rather than empty strings.
                Assert.Equal(
                    new[] { "Sucursal", "LDAP://localhost/DC=sucursal", null, null, null, null, null, null },
                    new[] { sucursal.Nombre, sucursal.Conexion, sucursal.MapeoIdentificacion, sucursal.MapeoNombreCompleto, sucursal.MapeoCorreo, sucursal.Usuario, sucursal.Clave, sucursal.Filtro });
            }
            finally
            {
                File.Delete(ruta);
            }
        }
    }
}
