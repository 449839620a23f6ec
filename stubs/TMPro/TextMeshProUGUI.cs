// Stand-in for the TextMesh Pro package (TMPro): a UI text that holds its string and colour.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.Graphic
    {
        public string text = "";
    }
}
