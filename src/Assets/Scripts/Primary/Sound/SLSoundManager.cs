/*
 * Plays one of eleven tap sound variants through MasterAudio, picked by a number.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class SLSoundManager : Singleton<SLSoundManager>
{
    protected SLSoundManager() { }

    void Start()
    {
    }

    public void PlayTap(int number)
    {
        // Numbers 0 to 10 map to "tap1" to "tap11", so PlayTap(3) plays "tap4".
        switch(number) {
            case 0:
                MasterAudio.PlaySound("tap1");
                break;
            case 1:
                MasterAudio.PlaySound("tap2");
                break;
            case 2:
                MasterAudio.PlaySound("tap3");
                break;
            case 3:
                MasterAudio.PlaySound("tap4");
                break;
            case 4:
                MasterAudio.PlaySound("tap5");
                break;
            case 5:
                MasterAudio.PlaySound("tap6");
                break;
            case 6:
                MasterAudio.PlaySound("tap7");
                break;
            case 7:
				MasterAudio.PlaySound("tap8");
				break;
			case 8:
				MasterAudio.PlaySound("tap9");
				break;
			case 9:
				MasterAudio.PlaySound("tap10");
				break;
			case 10:
				MasterAudio.PlaySound("tap11");
				break;

			// Any number outside 0 to 10, negative ones included, falls back to "tap11", so a
			// count that keeps rising keeps playing the last variant.
			default:
				MasterAudio.PlaySound("tap11");
				break;
		}
    }
}
