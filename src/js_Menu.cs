using System;
using UnityEngine;

[Serializable]
public class js_Menu : MonoBehaviour
{
    public string brickURL;

    public js_Menu()
    {
    }

    // The menu's ad advertises the Brick game: opens its store page.
    public virtual void goBrick()
    {
        Application.OpenURL(this.brickURL);
    }

    public virtual void Main()
    {
    }
}
