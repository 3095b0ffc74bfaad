/*
 * Reads a custom configuration section named melvatia.seguridad into a list of user repositories.
 * Actual opens the web application's configuration and casts the named section, and while loading
 * it the configuration system calls the overridden DeserializeElement. That method makes sure the
 * list exists and then walks the section's XML with LeerNodos. Each directorioActivo element found
 * becomes an IRepositorioUsuarios resolved from ContenedorTipos, which is filled from the
 * element's attributes and appended to the list. The base parser is never called, so only
 * LeerNodos reads these elements.
 */
using System.Configuration;
using System.Web.Hosting;
using System.Web.Configuration;
using MELVATIA.Seguridad.Entidades.Interfaces;
using MELVATIA.Seguridad.ManejadorDependencias;
using System.Xml;
using System.Collections.Generic;


namespace MELVATIA.Seguridad.Entidades.Utilitarios
{
    public class MelvatiaConfiguracionSeguridad : ConfigurationSection
    {


        /// <summary>Obtener o establecer los repositorios usuarios permitidos</summary>  
        /// <value>Repositorios usuarios permitidos</value>  
        [ConfigurationProperty("repositoriosUsuario")]
        public List<IRepositorioUsuarios> RepositoriosUsuario
        {
            get { return (List<IRepositorioUsuarios>)base["repositoriosUsuario"]; }
            set { base["repositoriosUsuario"] = value; }
        }

        public static MelvatiaConfiguracionSeguridad Actual
        {
            get
            {
                // Reopens the configuration on every read of Actual; nothing is cached, so each
                // read parses the section again.
                var configuration = WebConfigurationManager.OpenWebConfiguration(HostingEnvironment.ApplicationVirtualPath);

                // A missing section gives null, and a section registered under this name with a
                // different type makes the cast throw InvalidCastException.
                return (MelvatiaConfiguracionSeguridad)configuration.GetSection("melvatia.seguridad");
            }
        }

        /// <summary>
        /// Replaces the base deserialization entirely, so the base class applies none of the
        /// section element's attributes.
        /// </summary>
        protected override void DeserializeElement(XmlReader reader, bool serializeCollectionKey)
        {
            if (RepositoriosUsuario == null)
            {
                RepositoriosUsuario = new List<IRepositorioUsuarios>();
            }

            // ReadSubtree limits LeerNodos to the section element and its descendants, and the
            // current depth is passed as the level for the recursion check.
            LeerNodos(reader.ReadSubtree(), reader.Depth);

        }

        private void LeerNodos(XmlReader reader, int nivel)
        {
            // This first Read lands on the subtree's own root element, which the loop therefore
            // never inspects; the loop's reads start at the next node.
            reader.Read();

            while (reader.Read())
            {

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:

                        if (reader.Name == "directorioActivo")
                        {
                            // The repository is resolved anew for each element; whether the
                            // container returns a new or a shared instance decides whether two
                            // directorioActivo elements become separate entries.
                            IRepositorioUsuarios repositorio = ContenedorTipos.ObtenerInstancia<IRepositorioUsuarios>();

                            // Each attribute is copied only when it is present, so an absent
                            // attribute leaves the instance's existing value unchanged.
                            if(reader.GetAttribute("nombre") != null)
                            {
                                repositorio.Nombre = reader.GetAttribute("nombre");
                            }

                            if (reader.GetAttribute("conexion") != null)
                            {
                                repositorio.Conexion = reader.GetAttribute("conexion");
                            }

                            if (reader.GetAttribute("mapeoIdentificacion") != null)
                            {
                                repositorio.MapeoIdentificacion = reader.GetAttribute("mapeoIdentificacion");
                            }

                            if (reader.GetAttribute("mapeoNombreCompleto") != null)
                            {
                                repositorio.MapeoNombreCompleto = reader.GetAttribute("mapeoNombreCompleto");
                            }

                            if (reader.GetAttribute("mapeoCorreo") != null)
                            {
                                repositorio.MapeoCorreo = reader.GetAttribute("mapeoCorreo");
                            }

                            if (reader.GetAttribute("usuario") != null)
                            {
                                repositorio.Usuario = reader.GetAttribute("usuario");
                            }

                            if (reader.GetAttribute("clave") != null)
                            {
                                repositorio.Clave = reader.GetAttribute("clave");
                            }

                            if (reader.GetAttribute("filtro") != null)
                            {
                                repositorio.Filtro = reader.GetAttribute("filtro");
                            }
                            

                            // The repository is added only after all of its attributes are copied,
                            // so the list follows document order.
                            RepositoriosUsuario.Add(repositorio);
                        }

                        if (nivel <= reader.Depth)
                        {
                            // Elements that pass the depth check are read through a further
                            // subtree reader, so nested directorioActivo elements are also found.
                            LeerNodos(reader.ReadSubtree(), reader.Depth);
                        }


                        break;

                    case XmlNodeType.Attribute:
                        break;

                }
            }

        }

    }
}
