/*
 * Runs the TV's frames and watches the second material of its renderer. A working TV first scrolls
 * its noise texture, then shows one of its pictures with no offset; a deactivated one is left with
 * no texture and no offset.
 */
using UnityEngine;
using Xunit;

public class TvTests
{
    [Fact]
    public void TvScrollsNoiseThenShowsAPictureUnshifted()
    {
        Game.Load();
        tvScript tv = Game.Get<tvScript>("TV");
        Material screen = Game.Get<Renderer>("TV").materials[1];

        Game.Frames(1);
        Assert.Same(tv.bmpRauschen, screen.mainTexture);
        Game.Frames(5);
        Assert.True(screen.mainTextureOffset.y > 0);

        for (int i = 0; i < 200 && screen.mainTexture == tv.bmpRauschen; i++)
            Game.Frames(1);
        Assert.Contains(screen.mainTexture, tv.bmpTextures);
        Assert.Equal(0f, screen.mainTextureOffset.y);
    }

    [Fact]
    public void DeactivatedTvStaysAsItIs()
    {
        Game.Load();
        Game.Get<tvScript>("TV").deaktiviert = true;
        Game.Frames(200);
        Material screen = Game.Get<Renderer>("TV").materials[1];
        Assert.Null(screen.mainTexture);
        Assert.Equal(0f, screen.mainTextureOffset.y);
    }
}
