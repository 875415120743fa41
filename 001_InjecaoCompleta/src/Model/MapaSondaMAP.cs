/*
 * Closes the generic MapaSonda over MAP, adding no members of its own.
 */
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    internal class MapaSondaMAP : MapaSonda<MAP>
    {
        public MapaSondaMAP()
        {
        }
    }
}
