// Stand-in for the TextMesh Pro API (TMPro) that the scripts call: a label and an input box that
// hold their text, so that the project's code runs without Unity. Nothing here is the asset's code.
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : Component
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class TMP_InputField : Component
    {
        public string text = "";
    }
}
