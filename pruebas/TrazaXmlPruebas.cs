/*
 * Checks the XML traces that entities write for logging. Serializar writes every property and
 * nests parts with a type marker, while skipping the ...Serializado helper properties.
 * SerializarEntidad writes only the properties named in a semicolon list. ToString writes each
 * property and flattens list elements into text. All three must escape markup characters so the
 * trace stays well-formed XML.
 */
using Xunit;

namespace MELVATIA.Seguridad.Entidades.Pruebas
{
    /// <summary>
    /// <para>Descripción: Escribir una entidad como traza XML</para>
    /// </summary>
    public class TrazaXmlPruebas
    {
        [Fact]
        public void SerializarEscribeValoresPartesYNulos()
        {
            var sistema = new MelvatiaSistema { NombreSistema = "Planillas", CodigoSistema = 7 };
            // The trace is taken after the name is set on the catalogue part created with the
            // system, so the nested part is not empty.
            sistema.TipoSistema.NombreCatalogo = "Web";

            var traza = sistema.Serializar();

            Assert.StartsWith("<MelvatiaSistema xmlns:type=\"MELVATIA.Seguridad.Entidades.MelvatiaSistema\">", traza);
            Assert.Contains("<NombreSistema>Planillas</NombreSistema>", traza);
            Assert.Contains("<CodigoSistema>7</CodigoSistema>", traza);
            Assert.Contains("<TipoSistema><MelvatiaValorCatalogo xmlns:type=\"MELVATIA.Seguridad.Entidades.MelvatiaValorCatalogo\">", traza);
            Assert.Contains("<NombreCatalogo>Web</NombreCatalogo>", traza);
            // A null nullable value is written as an xsi:nil element, and the serializer gives the
            // prefix its own name, p3.
            Assert.Contains("<PuertoSmtp xmlns:p3=\"http://www.w3.org/2001/XMLSchema-instance\" p3:nil=\"true\"/>", traza);
            // No ...Serializado helper appears, so parts are not written twice, once as objects
            // and once as text.
            Assert.DoesNotContain("Serializado", traza);
            Assert.EndsWith("</MelvatiaSistema>", traza);
        }

        [Fact]
        public void SerializarRecorreListasYOmiteBytes()
        {
            var sistema = new MelvatiaSistema
            {
                ImagenSistema = new byte[] { 1, 2 },
                ServiciosMensajeria = new System.Collections.Generic.List<MelvatiaServicioMensajeria>
                {
                    new MelvatiaServicioMensajeria { Servidor = "127.0.0.1" },
                    new MelvatiaServicioMensajeria { Servidor = "127.0.0.2" }
                }
            };

            var traza = sistema.Serializar();

            // A byte array on MelvatiaSistema is left out and written as an empty element.
            Assert.Contains("<ImagenSistema></ImagenSistema>", traza);
            Assert.Contains("<ServiciosMensajeria><MelvatiaServicioMensajeria", traza);
            Assert.Contains("<Servidor>127.0.0.1</Servidor>", traza);
            Assert.Contains("<Servidor>127.0.0.2</Servidor>", traza);
        }

        [Fact]
        public void SerializarEntidadEscribeSoloLasPropiedadesPedidas()
        {
            var rol = new MelvatiaRol { NombreRol = "Auditor", CodigoRol = 3, DescripcionRol = "Lee la bitácora" };

            var traza = rol.SerializarEntidad("NombreRol;CodigoRol");

            // The output puts CodigoRol before NombreRol, though the list asks for NombreRol
            // first. The order does not follow the list, and DescripcionRol, which was not asked
            // for, is left out.
            Assert.Equal("<MelvatiaRol><CodigoRol>3</CodigoRol><NombreRol>Auditor</NombreRol></MelvatiaRol>", traza);
        }

        [Fact]
        public void ToStringEscribeCadaPropiedadYLosElementosDeLasListas()
        {
            var sistema = new MelvatiaSistema
            {
                NombreSistema = "Planillas",
                Recursos = new System.Collections.Generic.List<Interfaces.IRecurso> { new MelvatiaRecurso { CodigoRecurso = 4, ConsecutivoRecurso = "R-4" } }
            };

            var traza = sistema.ToString();

            Assert.StartsWith("<MelvatiaSistema>", traza);
            Assert.Contains("<NombreSistema>Planillas</NombreSistema>", traza);
            // A list element is written as flat text: the resource with code 4 and consecutive
            // "R-4" becomes "4R-4".
            Assert.Contains("<Recursos>4R-4</Recursos>", traza);
            // Perfiles was never set, and it is written as an empty element.
            Assert.Contains("<Perfiles></Perfiles>", traza);
        }

        [Fact]
        public void TrazaEscapaLosCaracteresDeMarcado()
        {
            var sistema = new MelvatiaSistema { NombreSistema = "Planillas & <Web>" };

            // The trace must parse as XML; an unescaped '&' or '<' in the name would make Parse
            // throw.
            System.Xml.Linq.XDocument.Parse(sistema.Serializar());
            Assert.Contains("<NombreSistema>Planillas &amp; &lt;Web&gt;</NombreSistema>", sistema.Serializar());
            Assert.Contains("<NombreSistema>Planillas &amp; &lt;Web&gt;</NombreSistema>", sistema.ToString());
            Assert.Equal("<MelvatiaSistema><NombreSistema>Planillas &amp; &lt;Web&gt;</NombreSistema></MelvatiaSistema>", sistema.SerializarEntidad("NombreSistema"));
        }

        [Fact]
        public void ImagenSeSerializaYSeEscribeComoTexto()
        {
            var imagen = new MelvatiaImagen { Codigo_Imagen = 9, Imagen_Usuario = true, Imagen = new byte[] { 1, 2, 3 } };

            Assert.Contains("<Codigo_Imagen>9</Codigo_Imagen>", imagen.Serializar());
            // Unlike the system's image, MelvatiaImagen writes its bytes: 1, 2, 3 in base64 give
            // "AQID".
            Assert.Contains("<Imagen>AQID</Imagen>", imagen.Serializar());
            Assert.Contains("<Imagen_Usuario>True</Imagen_Usuario>", imagen.ToString());
            // The overload taking another object writes that object's trace, and escapes it the
            // same way.
            Assert.Contains("<NombreRol>Auditor &amp; &lt;Web&gt;</NombreRol>", imagen.Serializar(new MelvatiaRol { NombreRol = "Auditor & <Web>" }));
        }
    }
}
