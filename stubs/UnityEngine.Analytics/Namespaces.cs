// Stands in for the engine's analytics and serialization packages: the scripts name these
// namespaces in using lines and call nothing from them.
namespace UnityEngine.Analytics
{
	internal static class Unused
	{
	}
}

namespace UnityEngine.Serialization
{
	internal static class Unused
	{
	}
}
