// Stand-in for Master Audio (Dark Tonic; not in this repository): the device plays no sound, it reports "(sound) name".
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio : MonoBehaviour
	{
		/// <summary>
		/// volumePercentage is ignored here, unlike Master Audio.
		/// </summary>
		public static void PlaySound(string sType, float volumePercentage = 1f)
		{
			EngineHost.Report("(sound) " + sType);
		}
	}
}
