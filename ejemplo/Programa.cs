/*
 * Exercises the security entity library from a console process. Main builds a system record with
 * one messaging service and a user with two roles, and round-trips both through the
 * interface-typed XML helper. It also round-trips the system through a DataContractSerializer,
 * then tries the login parser, a coded error message, an exception wrapper and DataAnnotations
 * validation. Finally it lays out a web folder with this assembly and the library in its bin, and
 * starts an ASP.NET application domain there, where AplicacionWeb reports what the web.config and
 * the certificate loaders yield.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Web.Hosting;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.Entidades.Utilitarios;

namespace MELVATIA.Seguridad.Entidades.Ejemplo
{
    /// <summary>
    /// <para>Descripción: Usa la librería como la usan las aplicaciones web y los servicios de MELVATIA</para>
    /// </summary>
    public static class Programa
    {
        #region " Métodos "

        public static void Main()
        {
            var sistema = new MelvatiaSistema { CodigoSistema = 7, NombreSistema = "Planillas", NombreTipo = "Web", NombreEntidad = "MELVATIA" };
            sistema.ServiciosMensajeria = new List<MelvatiaServicioMensajeria>
            {
                new MelvatiaServicioMensajeria { Servidor = "127.0.0.1", Puerto = 2775, NombreOperador = "Kölbi" }
            };
            var usuario = new MelvatiaUsuario
            {
                IdentificacionUsuario = "aperez",
                Roles = new List<MelvatiaRol> { new MelvatiaRol { NombreRol = "Auditor" }, new MelvatiaRol { NombreRol = "Operador" } }
            };

            // The helper is closed over the interface rather than the class, so the value read
            // back is typed as ISistema and only interface members are printed.
            var copiaSistema = MelvatiaAsistenteSerializacion<ISistema>.XmlDeSerialize(MelvatiaAsistenteSerializacion<ISistema>.XmlSerialize(sistema));
            // Indexing [0] requires the service list to come back from the XML with at least one
            // entry.
            Console.WriteLine("Sistema leído del XML: {0}, tipo {1}, entidad {2}, servicio {3}",
                copiaSistema.NombreSistema, copiaSistema.NombreTipo, copiaSistema.NombreEntidad, copiaSistema.ServiciosMensajeria[0].Servidor);
            var copiaUsuario = MelvatiaAsistenteSerializacion<IUsuario>.XmlDeSerialize(MelvatiaAsistenteSerializacion<IUsuario>.XmlSerialize(usuario));
            Console.WriteLine("Usuario leído del XML: {0}, roles {1}", copiaUsuario.IdentificacionUsuario, string.Join(", ", copiaUsuario.Roles.Select(r => r.NombreRol)));

            var contrato = new DataContractSerializer(typeof(MelvatiaSistema));
            using (var flujo = new MemoryStream())
            {
                contrato.WriteObject(flujo, sistema);
                // WriteObject leaves the stream positioned at its end; without rewinding,
                // ReadObject would start reading after the written data.
                flujo.Position = 0;
                var enviado = (MelvatiaSistema)contrato.ReadObject(flujo);
                Console.WriteLine("Sistema enviado por el contrato: {0}, tipo {1}, operador {2}", enviado.NombreSistema, enviado.NombreTipo, enviado.ServiciosMensajeria[0].NombreOperador);
            }
            Console.WriteLine("Traza: " + sistema.Serializar());

            var ingreso = new MelvatiaUsuario();
            // The argument joins three parts with ampersands: an identification, then the same
            // system name and type that were set on sistema above.
            ingreso.UsuarioUserName("1-0234-0567&Planillas&Web");
            Console.WriteLine("Identificación de 1-0234-0567&Planillas&Web: " + ingreso.IdentificacionUsuario);

            Console.WriteLine("Código {0}: {1}", TiposMensaje.CLAVE_INCORRECTA_LONG_MINIMA, new MelvatiaMensaje().parseoErrorCodigo(TiposMensaje.CLAVE_INCORRECTA_LONG_MINIMA, 0, 8, 20));
            try
            {
                throw new InvalidOperationException("Usuario inexistente: 5030");
            }
            catch (Exception ex)
            {
                var error = new MelvatiaErrorEnvio(ex, TiposMensaje.ERROR_GENERICO_SQL);
                Console.WriteLine("Error transportable: {0} ({1})", error.codigo, error.Message);
            }

            var formulario = new MelvatiaSistema { NombreSistema = "Planillas", Correo_Encargado = "ana.perez", Pass_Servidor = "Clave123", RepetirPassword = "Clave321" };
            var resultados = new List<ValidationResult>();
            // Passing true checks every validation attribute, not only required ones; failures are
            // collected in resultados instead of thrown, and the returned flag is ignored.
            Validator.TryValidateObject(formulario, new ValidationContext(formulario), resultados, true);
            Console.WriteLine("Validación del formulario del sistema:");
            resultados.ForEach(r => Console.WriteLine("  " + r.ErrorMessage));

            // La aplicación web: su carpeta lleva el web.config y en bin/ los ensamblados
            var carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web");
            // CreateDirectory builds both web and web/bin in one call and does nothing if they
            // already exist.
            Directory.CreateDirectory(Path.Combine(carpeta, "bin"));
            // ApplicationHost loads AplicacionWeb in a new domain that probes the application's
            // bin folder, so both this assembly and the library must sit there.
            foreach (var ensamblado in new[] { typeof(Programa).Assembly.Location, typeof(MelvatiaSistema).Assembly.Location })
            {
                // Overwrite is true so a second run replaces the earlier copies instead of
                // throwing.
                File.Copy(ensamblado, Path.Combine(carpeta, "bin", Path.GetFileName(ensamblado)), true);
            }
            // CertificadosServidor nombra una carpeta relativa a la aplicación
            Directory.SetCurrentDirectory(carpeta);
            // Starts a new domain rooted at carpeta under virtual path "/"; because AplicacionWeb
            // derives from MarshalByRefObject, the cast result is a proxy to the instance living
            // in that domain.
            var aplicacion = (AplicacionWeb)ApplicationHost.CreateApplicationHost(typeof(AplicacionWeb), "/", carpeta);
            // The call runs inside the hosted domain, so configuration is read from carpeta's
            // web.config rather than the console's.
            Console.Write(aplicacion.LeerConfiguracion());
        }

        #endregion
    }

    /// <summary>
    /// <para>Descripción: Código que corre dentro del dominio de la aplicación ASP.NET</para>
    /// </summary>
    public class AplicacionWeb : MarshalByRefObject
    {
        #region " Métodos "

        public string LeerConfiguracion()
        {
            var texto = new StringBuilder("Repositorios de usuario del web.config:" + Environment.NewLine);
            // Static state is held per application domain, so the configuration reached here is
            // the hosted application's, not the console process's.
            foreach (var repositorio in MelvatiaConfiguracionSeguridad.Actual.RepositoriosUsuario)
            {
                texto.AppendLine(string.Format("  {0}: {1} (usuario {2}, filtro {3})", repositorio.Nombre, repositorio.Conexion, repositorio.Usuario, repositorio.Filtro));
            }
            texto.AppendLine("Certificados: " + CargaCertificados.CertCaSinpePersonaFisica());
            texto.AppendLine("              " + CargaCertificados.CertCaPoliticaPersonaFisicaCostaRica());
            texto.AppendLine("              " + CargaCertificados.CertCaRaizNacionalCostaRica());
            return texto.ToString();
        }

        #endregion
    }
}
