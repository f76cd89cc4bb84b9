using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType (typeof(T));
			}

			if (_instance == null)
			{
				GameObject singleton = new GameObject (typeof(T).Name);
				_instance = singleton.AddComponent<T> ();
				DontDestroyOnLoad (singleton);
			}

			return _instance;
		}
	}

	// Getting Instance creates the manager; this only makes the call read as a start.
	public void Initialize()
	{
	}
}
