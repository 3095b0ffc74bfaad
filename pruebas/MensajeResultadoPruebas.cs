/*
 * Checks the text that MelvatiaMensaje.parseoErrorCodigo returns for a result code. Extra int
 * arguments are put into codes whose text carries numbers. Codes without their own text fall back
 * to one general error message. Two different codes share the mail-sending text.
 */
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Texto de un código de resultado</para>
    /// </summary>
    public class MensajeResultadoPruebas
    {
        /// <summary>
        /// A single MelvatiaMensaje is enough for every test here, since each call depends only on
        /// its arguments.
        /// </summary>
        private readonly MelvatiaMensaje mensaje = new MelvatiaMensaje();

        [Fact]
        public void ParseoErrorCodigoDaElTextoDelCodigo()
        {
            Assert.Equal("Transacción realizada con éxito.", mensaje.parseoErrorCodigo(TiposMensaje.EXITOSO));
        }

        [Fact]
        public void ParseoErrorCodigoEscribeSusNumeros()
        {
            Assert.Equal("No se puede modificar la clave ya que su clave debe ser diferente a las últimas 5 claves.",
                mensaje.parseoErrorCodigo(TiposMensaje.ERROR_USUARIO_MODIFICAR_CLAVE_IGUAL_HISTORICO, 5));
            // With the arguments 0, 8 and 20, the minimum-length text shows 8 and the
            // maximum-length text shows 20. So each code takes its number from its own position in
            // the argument list.
            Assert.Equal("Clave incorrecta. La clave debe tener una longitud mínima de: 8 caracteres",
                mensaje.parseoErrorCodigo(TiposMensaje.CLAVE_INCORRECTA_LONG_MINIMA, 0, 8, 20));
            Assert.Equal("Clave incorrecta. La clave debe tener una longitud máxima de: 20 caracteres",
                mensaje.parseoErrorCodigo(TiposMensaje.CLAVE_INCORRECTA_LONG_MAXIMA, 0, 8, 20));
        }

        [Fact]
        public void ParseoErrorCodigoDaElTextoGeneralParaUnCodigoQueNoLista()
        {
            const string general = "Ha ocurrido un error interno. Por favor intente más tarde o comuníquese con el administrador del sistema.";

            // Data-access and SQL codes do not expose their detail here and both give the general
            // text.
            Assert.Equal(general, mensaje.parseoErrorCodigo(TiposMensaje.ERROR_ACCESO_DATOS));
            Assert.Equal(general, mensaje.parseoErrorCodigo(TiposMensaje.ERROR_GENERICO_SQL));
        }

        [Fact]
        public void DosCodigosCompartenElTextoDelEnvioDeCorreo()
        {
            Assert.Equal(mensaje.parseoErrorCodigo(TiposMensaje.ERROR_ENVIOCORREO),
                mensaje.parseoErrorCodigo(TiposMensaje.ERROR_Usuario_Invalido_Para_Sistemas));
            // StartsWith compares characters exactly, including the two spaces after "se".
            Assert.StartsWith("El usuario se  agrego correctamente", mensaje.parseoErrorCodigo(TiposMensaje.ERROR_ENVIOCORREO));
        }
    }
}
