/*
 * Runs DataAnnotations validation on form entities and gathers the error messages, which the tests
 * then check one by one. A fully filled system must give no messages; each broken field must give
 * exactly its own message. The tests also check the formats for identification, birth date,
 * date-with-time fields and mail domains.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Validar la entidad de un formulario con sus reglas</para>
    /// </summary>
    public class ValidacionFormularioPruebas
    {
        private static List<string> Validar(object entidad)
        {
            var resultados = new List<ValidationResult>();
            // Passing true for validateAllProperties checks every attribute and not only Required.
            // Without it, the mail, comparison and format rules would never run.
            Validator.TryValidateObject(entidad, new ValidationContext(entidad), resultados, true);
            return resultados.Select(r => r.ErrorMessage).ToList();
        }

        /// <summary>
        /// Every field that the rules check is filled with a value that passes, so a test can break
        /// one field and expect one message.
        /// </summary>
        private static MelvatiaSistema SistemaValido()
        {
            return new MelvatiaSistema
            {
                NombreSistema = "Planillas",
                Encargado = "Ana Pérez",
                Ip_Smtp = "127.0.0.1",
                Correo_Sistema = "planillas@melvatia.cr",
                Usuario_Servidor = "planillas",
                Pass_Servidor = "Clave123",
                RepetirPassword = "Clave123",
                Correo_Encargado = "ana.perez@melvatia.cr",
                Telefono_Encargado = "2222-2222",
                Descripcion = "Sistema de planillas",
                UrlSistema = "http://localhost/planillas"
            };
        }

        [Fact]
        public void SistemaCompletoEsValido()
        {
            Assert.Empty(Validar(SistemaValido()));
        }

        [Fact]
        public void SistemaConErroresDaUnMensajePorRegla()
        {
            var sistema = SistemaValido();
            sistema.Correo_Encargado = "ana.perez";
            sistema.RepetirPassword = "Otra";
            // Three fields are broken, and exactly three messages come out: one for mail format,
            // one for password comparison and one for a required field. So no rule reports twice.
            sistema.NombreSistema = "";

            var mensajes = Validar(sistema);

            Assert.Equal(3, mensajes.Count);
            Assert.Contains("El formato del Correo Encargado no es válido.", mensajes);
            Assert.Contains("Las contraseñas no coinciden.", mensajes);
            Assert.Contains("El campo Nombre Sistema es requerido.", mensajes);
        }

        [Fact]
        public void UsuarioValidaIdentificacionYFecha()
        {
            // A four-digit identification fails the cédula format, while "31/12/1990" fits
            // dd/MM/yyyy.
            var usuario = new MelvatiaUsuario { IdentificacionUsuario = "1234", FechaNacimiento = "31/12/1990" };
            var mensajes = Validar(usuario);
            Assert.Contains("El formato de cédula no es válido.", mensajes);
            Assert.DoesNotContain("El formato del campo fecha de nacimiento no es correcto (dd/MM/yyyy).", mensajes);

            // The dashed form "01-0234-0567" passes, while "1990-12-31" fails the date format.
            usuario.IdentificacionUsuario = "01-0234-0567";
            usuario.FechaNacimiento = "1990-12-31";
            mensajes = Validar(usuario);
            Assert.DoesNotContain("El formato de cédula no es válido.", mensajes);
            Assert.Contains("El formato del campo fecha de nacimiento no es correcto (dd/MM/yyyy).", mensajes);
        }

        [Fact]
        public void FechasConHoraCumplenElFormatoDeFecha()
        {
            // The 15:30 time part must not trip any date-format rule on any of the four entity
            // types.
            var fecha = new System.DateTime(2026, 12, 31, 15, 30, 0);
            var entidades = new object[]
            {
                new MelvatiaValorCatalogo { FechaValidezInicial = fecha, FechaValidezFinal = fecha },
                new MelvatiaTransaccion { FechaInicio = fecha, FechaFinal = fecha },
                new MelvatiaNotificacion { FechaEnvio = fecha, FechaFinalEnvio = fecha },
                new MelvatiaBitacoraError { FechaInicio = fecha, FechaFinal = fecha }
            };

            foreach (var entidad in entidades)
            {
                Assert.DoesNotContain(Validar(entidad), m => m.Contains("formato correcto"));
            }
        }

        [Fact]
        public void CorreoConDominioDeCuatroOMasLetrasEsValido()
        {
            var entidad = new MelvatiaEntidades { CorreoEncargado = "contacto@melvatia.info" };
            var sistema = SistemaValido();
            sistema.Correo_Encargado = "ana.perez@melvatia.online";

            Assert.DoesNotContain("El formato del campo Correo es incorrecto.", Validar(entidad));
            Assert.Empty(Validar(sistema));

            entidad.CorreoEncargado = "contacto@melvatia";
            Assert.Contains("El formato del campo Correo es incorrecto.", Validar(entidad));
        }
    }
}
