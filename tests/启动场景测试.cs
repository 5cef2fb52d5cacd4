/*
 * Loads the start scene and checks its loading bar: the text stays at "0%" at first, then progress
 * rises without falling, the fill follows it, and the scene switches to level select. A second
 * test checks that the three loading blocks take the same colour and fade in and out together.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class 启动场景测试 : 测试基础
{
    [Fact]
    public void S1_加载条升到100后进入选择关卡()
    {
        进入(场景.启动);
        var 加载 = Object.FindObjectOfType<进入游戏时加载>();
        // Through 99 frames the text still reads "0%"; two frames later progress is between 1 and
        // 49, with fillAmount equal to progress / 100.
        Host.Frames(99);
        Assert.Equal("0%", 加载.进度条文字.text);
        Host.Frames(2);
        Assert.InRange(加载.进度, 1f, 49f);
        Assert.Equal(加载.进度 / 100, 加载.要填充的进度条.fillAmount, 3);
        // Steps at most 1000 frames until the scene changes; the Unity null check on 加载 skips the
        // comparison once the loader is destroyed.
        for (int i = 0; i < 1000 && SceneManager.GetActiveScene().buildIndex == 场景.启动; i++)
        {
            float 之前 = 加载.进度;
            Host.Frame();
            if (加载) Assert.True(加载.进度 >= 之前);
        }
        Assert.Equal(场景.选择关卡, SceneManager.GetActiveScene().buildIndex);
        Assert.NotNull(Object.FindObjectOfType<选择关卡界面设定>());
    }

    [Fact]
    public void S2_三个加载块取色后淡入淡出()
    {
        进入(场景.启动);
        var 块 = Object.FindObjectOfType<加载块>();
        // The scene's 颜色 is (1, 0.5, 0); 时间 1.5 s: in over 0.75 s, out over 0.75 s, again.
        foreach (float 透明 in new[] { 0f, 1f, 0f, 1f })
        {
            // All three blocks are checked with alpha rounded to one decimal, since between fades
            // it is only near 0 or 1.
            foreach (var 图 in new[] { 块.加载块_1, 块.加载块_2, 块.加载块_3 })
                Assert.Equal((1f, 0.5f, 0f, 透明), (图.color.r, 图.color.g, 图.color.b, System.MathF.Round(图.color.a, 1)));
            Host.Seconds(0.75f);
        }
    }
}
