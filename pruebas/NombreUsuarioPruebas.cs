/*
 * Checks how MelvatiaUsuario turns a login name into its identification, and how users compare by
 * identification alone. Equals, GetHashCode and ToString are all checked against that
 * identification.
 */
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Convertir un nombre de ingreso en la identificación del usuario</para>
    /// </summary>
    public class NombreUsuarioPruebas
    {
        /// <summary>
        /// Three '&amp;'-separated parts give the first part, but two parts are kept whole. A
        /// backslash keeps the text before it; a plain name stays as it is.
        /// </summary>
        [Theory]
        [InlineData("1-0234-0567&Planillas&Web", "1-0234-0567")]
        [InlineData("ana&perez", "ana&perez")]
        [InlineData("aperez\\MELVATIA", "aperez")]
        [InlineData("aperez", "aperez")]
        public void UsuarioUserNameObtieneLaIdentificacion(string nombreIngreso, string identificacion)
        {
            var usuario = new MelvatiaUsuario();

            usuario.UsuarioUserName(nombreIngreso);

            Assert.Equal(identificacion, usuario.IdentificacionUsuario);
        }

        [Fact]
        public void UsuariosSeComparanPorIdentificacion()
        {
            var primero = new MelvatiaUsuario { IdentificacionUsuario = "aperez", CodigoUsuario = 1, ConsecutivoUsuario = "U-" };
            var segundo = new MelvatiaUsuario { IdentificacionUsuario = "aperez", CodigoUsuario = 2 };

            // The codes differ (1 and 2), yet the users are equal and share a hash, so only
            // IdentificacionUsuario counts.
            Assert.Equal(primero, segundo);
            Assert.Equal(primero.GetHashCode(), segundo.GetHashCode());
            Assert.NotEqual(primero, new MelvatiaUsuario { IdentificacionUsuario = "bmora" });
            // A user with no identification hashes to 0.
            Assert.Equal(0, new MelvatiaUsuario().GetHashCode());
            // ToString joins ConsecutivoUsuario, CodigoUsuario and IdentificacionUsuario: "U-" + 1
            // + "aperez".
            Assert.Equal("U-1aperez", primero.ToString());
        }
    }
}
