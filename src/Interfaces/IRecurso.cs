/*
 * Describes a resource that can sit in a tree: it points up to a parent through RecursoPadre and
 * down to children through Recursos. It also carries ordering fields, a catalog type, its system,
 * and separate string ID, Name and ParentID members.
 */
using System.Collections.Generic;

namespace MELVATIA.Seguridad.Entidades.Interfaces
{
    public interface IRecurso

    {

        int? CodigoRecurso { get; set; }

        string ConsecutivoRecurso { get; set; }

        string DescripcionRecurso { get; set; }

        string NombreRecurso { get; set; }

        string Ruta { get; set; }

        int OrdenRecurso { get; set; }

        int OrdenTipoRecurso { get; set; }

        IRecurso RecursoPadre { get; set; }
        /// <summary>
        /// Read-only in this contract even though RecursoPadre is settable, so code working through
        /// IRecurso cannot assign the parent code directly.
        /// </summary>
        int? CodigoRecursoPadre { get; }
        IValorCatalogo TipoRecurso { get; set; }

        string ListaCodigos { get; set; }
        
        int? CodigoSistema { get; set; }

        string TituloRecurso { get; set; }
        bool? IndicadorActivo { get; set; }
        bool IndicadorBitacora { get; set; }

        IList<IRecurso> Recursos { get; set; }

        /// <summary>
        /// A second child collection typed as IEnumerable, kept apart from the IList in Recursos.
        /// </summary>
        IEnumerable<IRecurso> listaOrdenRecursos { get; set; }

        ISistema Sistema { get; set; }
        string Orden { get; set; }
        string NombreRecursoPadre { get; set; }

        string NombreTipo { get; set; }

        string ID { get; set; }
    
        string Name { get; set; }
    
        string ParentID { get; set; }
        string ImagePath { get; set; }

        string SistemaOrigen { get; set; }
        string SistemaDestino { get; set; }

        int? Perfil { get; set; }
    }
}
