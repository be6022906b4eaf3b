// Stand-in for TextMesh Pro: keeps the text it is handed.
namespace TMPro { public class TextMeshProUGUI : UnityEngine.Component { public string text; } }
