// Stand-in for the Unity engine (not in this repository): Resources.Load of the prefabs (<name>.prefab.json) and sprites (<name>.png) in EngineHost.ResourcesPath.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// The prefab template (a GameObject in no scene), else the sprite, else null.
		public static Object Load(string path)
		{
			return (Object)LoadPrefab(path) ?? LoadSprite(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) == typeof(Sprite))
			{
				return LoadSprite(path) as T;
			}
			if (typeof(Component).IsAssignableFrom(typeof(T)))
			{
				GameObject prefab = LoadPrefab(path);
				return prefab is null ? null : prefab.GetComponent<T>();
			}
			return Load(path) as T;
		}

		static GameObject LoadPrefab(string path)
		{
			string file = Path.Combine(EngineHost.ResourcesPath, path + ".prefab.json");
			Object found;
			if (!loaded.TryGetValue(file, out found) && File.Exists(file))
			{
				found = PrefabLoader.FromJson(File.ReadAllText(file));
				loaded[file] = found;
			}
			return found as GameObject;
		}

		static Sprite LoadSprite(string path)
		{
			string file = Path.Combine(EngineHost.ResourcesPath, path + ".png");
			Object found;
			if (!loaded.TryGetValue(file, out found) && File.Exists(file))
			{
				found = new Sprite();
				found.name = Path.GetFileName(path);
				loaded[file] = found;
			}
			return found as Sprite;
		}
	}
}
