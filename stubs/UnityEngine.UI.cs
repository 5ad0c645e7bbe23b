// Stand-in for Unity's UI kit (UnityEngine.UI): only the Text and Image members the scripts use.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1;
    }
}
