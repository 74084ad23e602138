// Stand-ins for two outside libraries that the main menu and the showroom import and use nothing of.
namespace Boomlagoon.JSON
{
}

namespace Holoville.HOTween
{
}
