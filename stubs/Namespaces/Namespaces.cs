// Stand-in for LitJson, ProtoTurtle.BitmapDrawing, VacuumShaders.PropertyDrawers and UnityEngine.Rendering (not in this repository):
// only the scripts' using lines name them. A namespace with no type in it does not reach another assembly,
// so each holds one internal marker and nothing else.
namespace LitJson
{
	internal static class NamespaceMarker
	{
	}
}

namespace ProtoTurtle.BitmapDrawing
{
	internal static class NamespaceMarker
	{
	}
}

namespace VacuumShaders.PropertyDrawers
{
	internal static class NamespaceMarker
	{
	}
}

namespace UnityEngine.Rendering
{
	internal static class PluginsNamespaceMarker
	{
	}
}
