// A stand-in of the Firebase SDK for Unity: Manager.cs only names its namespaces, so they are
// declared empty here, in the same compilation as the scripts.
namespace Firebase
{
}

namespace Firebase.Messaging
{
}

namespace Firebase.Analytics
{
}
