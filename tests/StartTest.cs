/*
 * Checks that startup shows the title scene, and that loading slot 0 opens the simulation, where
 * GameManager shares the scene's 計算処理用.
 */
using Xunit;

public class StartTest : SceneTest
{
    [Fact]
    public void Start_builds_the_title_scene_and_a_click_opens_the_simulation()
    {
        Assert.Equal("タイトル", host.Scene.Name);
        Assert.Equal("管腔シミュレーション", host.Scene.Get<言語設定タイトル>().タイトル文字.text);

        Run("タイトル画面.データロード 0");

        Assert.Equal("管腔シミュレーション", host.Scene.Name);
        Assert.Equal("10 mm", GameManager.内径Text.text);
        Assert.Same(計算処理用, GameManager.計算処理用);
    }
}
