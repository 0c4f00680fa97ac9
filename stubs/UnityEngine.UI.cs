// Stand-in for Unity's UI Text: it holds the string the menu would show; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
