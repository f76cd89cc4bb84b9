// Stand-in for the Unity engine (not in this repository): Camera.main, an orthographic camera filling the screen.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		static Camera standard;

		public float orthographicSize = 5f;

		// The active camera tagged MainCamera, else a camera of the screen that is in no scene.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = go.GetComponent<Camera>();
					if (!(c is null))
					{
						return c;
					}
				}
				if (standard is null)
				{
					bool building = EngineHost.buildingAsset;
					EngineHost.buildingAsset = true;
					standard = new GameObject("Main Camera").AddComponent<Camera>();
					EngineHost.buildingAsset = building;
				}
				return standard;
			}
		}

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		public int pixelHeight
		{
			get { return Screen.height; }
		}
	}
}
