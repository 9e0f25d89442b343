// Stand-in for the Android APIs that this app calls: no Android runs here. Each type holds only
// the members the app uses.
namespace Android.Content
{
    public class Context
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}
