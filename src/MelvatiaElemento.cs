using System.Xml.Linq;

namespace MELVATIA.Seguridad.Entidades
{
    /// <summary>
    /// <para>Descripcion: Interfaz para los elementos de un árbol</para>
    /// </summary>
    public class MelvatiaElemento : Interfaces.IElemento
    {
        #region " Propiedades "

        /// <summary>
        /// <para>Descripción: Indica el nivel donde se encuentra el elemento</para>
        /// </summary>
        public int Nivel { get; set; }

        /// <summary>
        /// <para>Descripción: Contiene los datos XML del elemento</para>
        /// </summary>
        public XElement XElemento { get; set; }

        #endregion
    }
}
