// Stand-in for LeanTween's event bus (Dented Pixel; not in this repository): the event a listener receives.
public class LTEvent
{
	public int id;
	public object data;

	public LTEvent(int id, object data)
	{
		this.id = id;
		this.data = data;
	}
}
