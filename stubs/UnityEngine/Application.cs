// Stand-in for the Unity engine (not in this repository): Application (OpenURL, Quit, platform), SystemInfo and Screen of an Android phone.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		public static int targetFrameRate { get; set; } = -1;

		public static void OpenURL(string url)
		{
			EngineHost.Report("(url) " + url);
		}

		public static void Quit()
		{
			EngineHost.QuitRequested = true;
			EngineHost.Report("(quit)");
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "Google Pixel 2"; }
		}

		public static string operatingSystem
		{
			get { return "Android OS 8.0.0 / API-26"; }
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1080; }
		}

		public static int height
		{
			get { return 1920; }
		}
	}
}
