/*
 * Checks how MelvatiaErrorEnvio copies a thrown exception: its message, source, stack trace, a
 * result code, and its Data dictionary written as XML. For ERROR_GENERICO_SQL, the test expects
 * the code to be taken from the number after the colon in the message. Only one listed number maps
 * to a specific code; anything else keeps the generic one. It also checks the two
 * MelvatiaExcepcion constructors.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using MELVATIA.Seguridad.Entidades.Interfaces;
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Convertir una excepción en un error transportable</para>
    /// </summary>
    public class ErrorTransportablePruebas
    {
        private static Exception Capturar(Exception ex)
        {
            try
            {
                throw ex;
            }
            catch (Exception capturada)
            {
                return capturada;
            }
        }

        [Fact]
        public void ErrorEnvioLlevaMensajeFuentePilaYDatos()
        {
            var ex = Capturar(new InvalidOperationException("Falló la consulta"));
            // Three entries test three value cases: a string, an int written as its text "3", and
            // a null value.
            ex.Data["Usuario"] = "aperez";
            ex.Data["Intento"] = 3;
            ex.Data["Sistema"] = null;

            var error = new MelvatiaErrorEnvio(ex, TiposMensaje.ERROR_ACCESO_DATOS);

            Assert.Equal("Falló la consulta", error.Message);
            Assert.Equal(ex.Source, error.Source);
            Assert.Contains(nameof(Capturar), error.StackTrace);
            Assert.Equal(TiposMensaje.ERROR_ACCESO_DATOS, error.codigo);
            // Data is written as a melvatiaRoot element with one Element per entry, each carrying
            // Key and Value attributes.
            var datos = XElement.Parse(error.dataXml);
            Assert.Equal("melvatiaRoot", datos.Name.LocalName);
            Assert.Equal(3, datos.Elements("Element").Count());
            Assert.Contains(datos.Elements("Element"), e => (string)e.Attribute("Key") == "Usuario" && (string)e.Attribute("Value") == "aperez");
            Assert.Contains(datos.Elements("Element"), e => (string)e.Attribute("Key") == "Intento" && (string)e.Attribute("Value") == "3");
            // A null value keeps its Key, but the element has no Value attribute at all.
            Assert.Contains(datos.Elements("Element"), e => (string)e.Attribute("Key") == "Sistema" && e.Attribute("Value") == null);
        }

        /// <summary>
        /// "5030" after the colon gives ERROR_USUARIO_NO_EXISTE. Non-numeric text, another number,
        /// or no colon all leave ERROR_GENERICO_SQL.
        /// </summary>
        [Theory]
        [InlineData("Usuario inexistente: 5030", TiposMensaje.ERROR_USUARIO_NO_EXISTE)]
        [InlineData("Usuario inexistente: sin número", TiposMensaje.ERROR_GENERICO_SQL)]
        [InlineData("Usuario inexistente: 4242", TiposMensaje.ERROR_GENERICO_SQL)]
        [InlineData("Error sin código", TiposMensaje.ERROR_GENERICO_SQL)]
        public void ErrorGenericoSqlLeeElCodigoTrasLosDosPuntos(string mensaje, TiposMensaje esperado)
        {
            var error = new MelvatiaErrorEnvio(new Exception(mensaje), TiposMensaje.ERROR_GENERICO_SQL);

            Assert.Equal(esperado, error.codigo);
        }

        [Fact]
        public void OtroCodigoNoLeeElMensaje()
        {
            // With ERROR_SERVICIO the same message keeps the given code. The exception has no Data
            // entries, so dataXml is only the empty root.
            var error = new MelvatiaErrorEnvio(new Exception("Usuario inexistente: 5030"), TiposMensaje.ERROR_SERVICIO);

            Assert.Equal(TiposMensaje.ERROR_SERVICIO, error.codigo);
            Assert.Equal("<melvatiaRoot />", error.dataXml);
        }

        [Fact]
        public void ExcepcionLlevaUnTextoOUnMensaje()
        {
            IMensaje mensaje = new MelvatiaMensaje { Codigo = TiposMensaje.ERROR_PERMISOS, Descripcion = "Sin permisos" };

            Assert.Equal("Acceso denegado", new MelvatiaExcepcion("Acceso denegado").Message);
            // The IMensaje constructor keeps the very same instance, not a copy.
            Assert.Same(mensaje, new MelvatiaExcepcion(mensaje).Mensaje);
        }
    }
}
