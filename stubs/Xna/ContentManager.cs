// Stand-in for the XNA 3.x Framework's content namespace (Microsoft.Xna.Framework.Content), which no
// registry serves. SpaceRace only names the namespace; nothing in it is called.
namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
    }
}
