// Stand-in for the Galralin framework: the caching module, with nothing of its own to register.
using Ixtetor.Galralin.Modularity;

namespace Ixtetor.Galralin.Caching;

public class GalralinCachingModule : GalralinModule
{
}
