using UnityEngine;
using Xunit;

// The jobs, through the scene as example/ builds it; one class, so the static state is never shared
// between tests running at once.
public class SceneTests
{
    public SceneTests()
    {
        jsGameManager.myCoin = 0;
        Scene.Build();
    }

    [Fact]
    public void CoinLabelShowsMyCoinAtStartAndAfterSetCoin()
    {
        var label = GameObject.Find("coinLabel").GetComponent<UILabel>();
        Assert.Equal("0", label.text);
        jsGameManager.myCoin = 25;
        GameObject.Find("coinLabel").SendMessage("setCoin", null, SendMessageOptions.DontRequireReceiver);
        Assert.Equal("25", label.text);
    }
}
