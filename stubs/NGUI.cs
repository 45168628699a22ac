// Stand-in for NGUI's widgets (the UI library is not rebuilt): only the members the scripts use.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
}
