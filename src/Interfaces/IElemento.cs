/*
 * Pairs an integer level with an XElement.
 */
using System.Xml.Linq;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IElemento
    {

        int Nivel 
        { 
            get; 
            set; 
        }

        XElement XElemento 
        { 
            get; 
            set; 
        }

    }

}
