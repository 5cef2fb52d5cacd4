/*
 * Drives the level-select scene and checks level switching, level cards, bottom tabs, entering and
 * unlocking levels, the daily free level, currencies and their refill, the chest draw, skins,
 * redeem codes, language, quality and UI scaling. 打开 writes a saved game into PlayerPrefs and sets
 * the static 免费关卡已展示 flag before loading, since the screen reads both when it starts. 页签 presses a
 * tab and waits for that page's scripts before finding one of them. Chest and free-level tests
 * seed UnityEngine.Random with fixed values so each draw is repeatable. Several tests write static
 * fields such as 关卡ID directly and then let a frame apply them.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public class 选择关卡测试 : 测试基础
{
    /// <summary>
    /// DayOfWeek runs from 0 for Sunday to 6, so 今天 - 1 in 隔天重新抽免费关卡 is -1 on a Sunday.
    /// </summary>
    static int 今天 => (int)DateTime.Now.DayOfWeek;
    /// <summary>
    /// Expected colours: 灰 on a disabled arrow icon, 暗 as the camera background on the challenge
    /// and badge pages.
    /// </summary>
    static readonly Color 灰 = new Color32(120, 120, 120, 255), 暗 = new Color32(51, 51, 51, 255);

    // A saved game refreshed today: its free level kept, these levels unlocked, these gems; unless
    // 首次, the screen was already shown this run (no jump to the free level).
    static 选择关卡界面设定 打开(int 宝石 = 0, int 免费 = 0, bool 首次 = false, params int[] 解锁)
    {
        // A refresh stamp of today means no new free level is drawn; 隔天重新抽免费关卡 writes yesterday to
        // force a draw.
        PlayerPrefs.SetInt("免费关卡上一次刷新时间", 今天);
        PlayerPrefs.SetInt("上一次的免费关卡", 免费);
        PlayerPrefs.SetInt("宝石", 宝石);
        foreach (int i in 解锁) PlayerPrefs.SetInt("是否解锁关卡" + i, 1);
        // The static flag keeps its value through the scene load, and false lets the screen jump
        // to the free level, as in L7 where 关卡ID becomes 1.
        选择关卡界面设定.免费关卡已展示 = !首次;
        进入(场景.选择关卡);
        // Runs a second frame after 进入's first, before the screen is read.
        Host.Frame();
        return Object.FindObjectOfType<选择关卡界面设定>();
    }

    // A tab pressed; its page's scripts start in the second frame.
    static T 页签<T>(Action 选我) where T : Object
    {
        选我();
        Host.Frames(2);
        // Null if the tab's page has no component of type T.
        return Object.FindObjectOfType<T>();
    }

    static int 场景号 => SceneManager.GetActiveScene().buildIndex;

    [Fact]
    public void L1_右箭头换到下一关()
    {
        var UI = 打开();
        UI.右边按钮.右按钮选我();
        // After the 2 s move, level 1's colour, music and target scene are applied and the camera
        // sits at x 10.
        Host.Seconds(2);
        Assert.Equal(1, 选择关卡界面设定.关卡ID);
        Assert.Equal(选择关卡场景.关卡颜色[1], UI.摄像头.backgroundColor);
        Assert.Equal(场景.第一关 + 1, UI.进入关卡按钮.要切换的场景);
        Assert.Same(UI.关卡合集[1].音乐, UI.音乐.clip);
        Assert.True(UI.音乐.isPlaying);
        Assert.Equal(10f, UI.摄像头.transform.position.x, 1);
        Assert.Equal(Color.white, UI.左边按钮图标.color);
        Assert.True(UI.左边按钮.GetComponent<Button>().enabled);
    }

    [Fact]
    public void 关卡列表两端箭头变灰且不越界()
    {
        var UI = 打开();
        // Left at level 0 does nothing but grey out and disable the left arrow.
        UI.左边按钮.左按钮选我();
        Host.Frame();
        Assert.Equal(0, 选择关卡界面设定.关卡ID);
        Assert.Equal(灰, UI.左边按钮图标.color);
        Assert.False(UI.左边按钮.GetComponent<Button>().enabled);
        // Three right presses stop at index 2, the last of the three levels, and grey out the
        // right arrow.
        for (int i = 0; i < 3; i++) UI.右边按钮.右按钮选我();
        Host.Frame();
        Assert.Equal(2, 选择关卡界面设定.关卡ID);
        Assert.Equal(灰, UI.右边按钮图标.color);
        Assert.False(UI.右边按钮.GetComponent<Button>().enabled);
        Assert.True(UI.左边按钮.GetComponent<Button>().enabled);
    }

    [Fact]
    public void L2_关卡卡片显示存档记录()
    {
        // Level 0's records, keyed by its scene number: 100%, 10 diamonds and 2 crowns light only
        // the first two normal crowns.
        PlayerPrefs.SetInt("2百分比", 100);
        PlayerPrefs.SetInt("2钻石", 10);
        PlayerPrefs.SetInt("2皇冠", 2);
        var UI = 打开();
        var 卡 = UI.关卡合集[0];
        Assert.Equal("初心", UI.关卡文字.text);
        Assert.Equal("100%", UI.百分比文字.text);
        Assert.Equal("10/10", UI.钻石文字.text);
        Assert.True(卡.普通皇冠1.activeSelf && 卡.普通皇冠2.activeSelf);
        Assert.False(卡.普通皇冠3.activeSelf || 卡.完美皇冠.activeSelf);
    }

    [Fact]
    public void 三皇冠十钻石百分百才是完美皇冠()
    {
        // Level 1 (scene 3) perfect; level 2 (scene 4) one diamond short.
        foreach (var (键, 值) in new[] { ("3百分比", 100), ("3钻石", 10), ("3皇冠", 3), ("4百分比", 100), ("4钻石", 9), ("4皇冠", 5) })
            PlayerPrefs.SetInt(键, 值);
        // Level 1 has 3 crowns, 10 diamonds and 100%, so only the perfect crown shows; level 2 has
        // 9 diamonds, so even a crown value of 5 shows normal crowns.
        var UI = 打开();
        UI.右边按钮.右按钮选我();
        Host.Frames(2);
        var 卡 = UI.关卡合集[1];
        Assert.True(卡.完美皇冠.activeSelf);
        Assert.False(卡.普通皇冠1.activeSelf || 卡.普通皇冠3.activeSelf);
        UI.右边按钮.右按钮选我();
        Host.Frames(2);
        卡 = UI.关卡合集[2];
        Assert.False(卡.完美皇冠.activeSelf);
        Assert.True(卡.普通皇冠1.activeSelf && 卡.普通皇冠3.activeSelf);
    }

    [Fact]
    public void L3_切到挑战页()
    {
        var UI = 打开();
        var 栏 = UI.Lower;
        // The challenge tab shows only its own page, disables its own button while re-enabling the
        // journey button, moves the bar to 是挑战坐标, scales the button up, and switches music,
        // background and effect.
        栏.挑战.选我();
        Host.Seconds(1);
        Assert.True(栏.挑战界面.activeSelf);
        Assert.False(栏.旅程界面.activeSelf || 栏.关卡.activeSelf || 栏.商店界面.activeSelf);
        Assert.False(栏.挑战.GetComponent<Button>().enabled);
        Assert.True(栏.旅程.GetComponent<Button>().enabled);
        Assert.Same(栏.挑战.开启中图片, 栏.挑战.GetComponent<Image>().sprite);
        Assert.False(栏.挑战_影子.activeSelf);
        Assert.True(栏.旅程_影子.activeSelf);
        近似(栏.是挑战坐标, 栏.GetComponent<RectTransform>().anchoredPosition, 0.1f);
        近似(栏.挑战.开启中大小, 栏.挑战.transform.localScale, 0.01f);
        Assert.Same(UI.挑战的背景音乐, UI.音乐.clip);
        Assert.Equal(暗, UI.摄像头.backgroundColor);
        Assert.False(UI.摄像头背景效果.gameObject.activeSelf);
    }

    [Fact]
    public void 各页签的页面音乐背景色与特效()
    {
        var UI = 打开();
        var 栏 = UI.Lower;
        var 关卡音乐 = UI.关卡合集[0].音乐;
        // Each row: the press, the page it must show, then the music clip, camera colour and
        // effect state; 我的勋章 opens the same page as the 徽章 tab.
        foreach (var (按, 页, 音乐, 颜色, 特效) in new (Action, GameObject, AudioClip, Color, bool)[]
        {
            (栏.徽章.选我, 栏.徽章界面, UI.敬请期待, 暗, false),
            (栏.商店.选我, 栏.商店界面, 关卡音乐, 选择关卡场景.关卡颜色[0], true),
            (栏.设置.选我, 栏.设置界面, 关卡音乐, 选择关卡场景.关卡颜色[0], false),
            (栏.我的勋章, 栏.徽章界面, 关卡音乐, 暗, false),
            (栏.旅程.选我, 栏.旅程界面, 关卡音乐, 选择关卡场景.关卡颜色[0], true),
        })
        {
            按();
            Host.Frame();
            // After each press exactly one of the five pages is active, and the 关卡 object shows
            // only together with the journey page.
            Assert.Equal(1, new[] { 栏.旅程界面, 栏.挑战界面, 栏.商店界面, 栏.徽章界面, 栏.设置界面 }.Count(g => g.activeSelf));
            Assert.True(页.activeSelf);
            Assert.Equal(页 == 栏.旅程界面, 栏.关卡.activeSelf);
            Assert.Same(音乐, UI.音乐.clip);
            Assert.Equal(颜色, UI.摄像头.backgroundColor);
            Assert.Equal(特效, UI.摄像头背景效果.gameObject.activeSelf);
        }
    }

    [Fact]
    public void L4_进入已解锁的关卡()
    {
        var UI = 打开(解锁: new[] { 0 });
        Assert.True(UI.进入关卡按钮.gameObject.activeSelf);
        // Entering an unlocked level loads its scene at once; the scene index is checked without
        // running a frame.
        UI.进入关卡按钮.选我();
        Assert.Equal(场景.第一关, 场景号);
        Assert.NotNull(Object.FindObjectOfType<线>());
    }

    [Fact]
    public void 按键模式与重新载入本场景()
    {
        // Button mode ignores the key; key mode ignores 选我, reloads this scene or enters the level.
        var 按钮 = 打开(解锁: new[] { 0 }).进入关卡按钮;
        // In button mode Return does nothing, so the same 切换场景 object is still the only one found.
        Host.Key(KeyCode.Return);
        Host.Frame();
        Assert.Same(按钮, Object.FindObjectOfType<切换场景>());
        // In key mode the button press below is ignored.
        按钮.true则使用按钮false则使用按键 = false;
        按钮.选我();
        // With 切换现在的场景 set, Return reloads the level-select scene, and the old button then tests
        // false as destroyed.
        按钮.切换现在的场景 = true;
        Host.Key(KeyCode.Return);
        Host.Frame();
        Assert.Equal(场景.选择关卡, 场景号);
        Assert.False(按钮);
        按钮 = Object.FindObjectOfType<切换场景>();
        Host.Frame();
        // The reloaded scene's button starts with 切换现在的场景 unset, so in key mode Return enters the
        // level.
        按钮.true则使用按钮false则使用按键 = false;
        Host.Key(KeyCode.Return);
        Host.Frame();
        Assert.Equal(场景.第一关, 场景号);
    }

    [Fact]
    public void 没方块时隐藏进入按钮()
    {
        // A new run tops the saved blocks up to 15; later in the run 0 stays 0.
        PlayerPrefs.SetInt("方块", 0);
        Assert.Equal(15, 打开(解锁: new[] { 0 }).货币.方块);
        PlayerPrefs.SetInt("方块", 0);
        var UI = 打开(解锁: new[] { 0 });
        Assert.Equal(0, UI.货币.方块);
        // With 0 blocks the enter button hides even for an unlocked level, and the 没方块了 notice
        // shows in its place.
        Assert.False(UI.进入关卡按钮.gameObject.activeSelf);
        Assert.True(UI.没方块了.gameObject.activeSelf);
    }

    [Fact]
    public void L5_用宝石解锁关卡()
    {
        // Shown first: the locked free level, which has no price panel.
        var UI = 打开(宝石: 150, 免费: 2, 首次: true, 解锁: new[] { 0 });
        // From free level 2 the left arrow reaches level 1, which is locked and shows its price of
        // 100.
        UI.左边按钮.左按钮选我();
        Host.Frame();
        Assert.True(UI.未解锁关卡界面.activeSelf);
        Assert.Equal("100", UI.关卡价格文字.text);
        Assert.False(UI.进入关卡按钮.gameObject.activeSelf);
        // The unlock spends 150 − 100 = 50 remaining, saves the unlock flag for level 1 and swaps
        // the locked panel for the enter button.
        UI.用宝石解锁关卡选我();
        Host.Frame();
        Assert.Equal(50, UI.货币.宝石);
        Assert.Equal(1, PlayerPrefs.GetInt("是否解锁关卡1"));
        Assert.False(UI.未解锁关卡界面.activeSelf);
        Assert.True(UI.进入关卡按钮.gameObject.activeSelf);
    }

    [Fact]
    public void 宝石不够打开宝石界面且锁会摇()
    {
        var UI = 打开(宝石: 150);
        UI.右边按钮.右按钮选我();
        UI.右边按钮.右按钮选我();
        Host.Frame();
        // With 150 gems the unlock of level 2 fails: gems and the lock stay unchanged, and the gem
        // purchase panel replaces the journey page.
        UI.用宝石解锁关卡选我();
        Host.Frame();
        Assert.Equal(150, UI.货币.宝石);
        Assert.Equal(0, UI.关卡合集[2].是否解锁);
        Assert.True(UI.货币.宝石的购买界面.activeSelf);
        Assert.False(UI.Lower.旅程界面.activeSelf);

        UI.锁的动画选我();
        var 锁 = UI.锁的图标.transform;
        // The lock shake: 20 degrees at 0.1 s, 340 (that is −20) at 0.3 s, and back to 0 at 0.45
        // s.
        Host.Seconds(0.1f);
        Assert.Equal(20f, 锁.eulerAngles.z, 0);
        Host.Seconds(0.2f);
        Assert.Equal(340f, 锁.eulerAngles.z, 0);
        Host.Seconds(0.15f);
        Assert.Equal(0f, 锁.eulerAngles.z, 0);
    }

    [Fact]
    public void 锁住未锁与免费关卡()
    {
        var UI = 打开(免费: 2, 解锁: new[] { 0, 2 });
        var 免费 = UI.免费关卡;
        foreach (var (关, 锁, 进入) in new[] { (0, false, true), (1, true, false), (2, false, true) })
        {
            // Setting the static 关卡ID and running a frame selects a level without the arrows.
            选择关卡界面设定.关卡ID = 关;
            Host.Frame();
            // Only level 1 is both locked and not free; level 2 is unlocked and also free, so it
            // shows the enter and free buttons together.
            Assert.Equal(锁, UI.未解锁关卡界面.activeSelf);
            Assert.Equal(进入, UI.进入关卡按钮.gameObject.activeSelf);
            Assert.Equal(关 == 2, 免费.免费关卡按钮.gameObject.activeSelf);
        }
        // Visiting the free level this way leaves 此次免费 false.
        Assert.False(免费.此次免费);
    }

    [Fact]
    public void L6_看广告解锁弹出视频不可用()
    {
        var UI = 打开();
        // Without network the ad unlock opens the no-network panel; its popup is mid-fade at 0.5 s
        // and in place, fully opaque, by 1.1 s.
        UI.观看广告临时解锁关卡选我();
        var 弹窗 = UI.旅程界面中视频暂不可用并需检查网络连接界面内部弹窗;
        Host.Seconds(0.5f);
        Assert.InRange(弹窗.GetComponent<CanvasGroup>().alpha, 0.1f, 0.99f);
        Host.Seconds(0.6f);
        Assert.True(UI.旅程界面中视频暂不可用并需检查网络连接界面.activeSelf);
        Assert.False(UI.旅程界面中视频暂不可用界面.activeSelf);
        近似(new Vector3(3.7906f, 47.589f, 0), 弹窗.GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(1f, 弹窗.GetComponent<CanvasGroup>().alpha);

        Host.Network = NetworkReachability.ReachableViaLocalAreaNetwork;
        // With the network reachable the same press opens the plain video-unavailable panel
        // instead.
        UI.观看广告临时解锁关卡选我();
        Host.Seconds(1.1f);
        弹窗 = UI.旅程界面中视频暂不可用界面内部弹窗;
        Assert.True(UI.旅程界面中视频暂不可用界面.activeSelf);
        近似(new Vector3(3.7906f, 47.589f, 0), 弹窗.GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(1f, 弹窗.GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void L7_每日免费关卡()
    {
        // A first showing jumps to free level 1, which is not unlocked: the free button shows
        // instead of the locked panel and enter button.
        var UI = 打开(免费: 1, 首次: true, 解锁: new[] { 0 });
        var 免费 = UI.免费关卡;
        Assert.Equal(1, 选择关卡界面设定.关卡ID);
        Assert.Equal("沙漠", 免费.免费关卡展示名.text);
        Assert.True(免费.免费关卡按钮.gameObject.activeSelf);
        Assert.False(UI.未解锁关卡界面.activeSelf || UI.进入关卡按钮.gameObject.activeSelf);
        UI.左边按钮.左按钮选我();
        Host.Frame();
        Assert.False(免费.免费关卡按钮.gameObject.activeSelf);
        // The free button is hidden on other levels; the go button brings 关卡ID back to 1.
        免费.每日免费to前往选我();
        Host.Frame();
        Assert.Equal(1, 选择关卡界面设定.关卡ID);
        // Entering through the free button loads level 1's scene straight away, though it is
        // locked.
        免费.今日免费关卡选我();
        Assert.Equal(场景.第一关 + 1, 场景号);
    }

    [Fact]
    public void 隔天重新抽免费关卡()
    {
        // Refreshed yesterday (on a Sunday -1, which draws too).
        PlayerPrefs.SetInt("免费关卡上一次刷新时间", 今天 - 1);
        PlayerPrefs.SetInt("上一次的免费关卡", 2);
        // Seed 1 makes the draw repeatable; it must pick a level other than the saved 2, save it
        // with today's stamp and select it.
        Random.InitState(1);
        进入(场景.选择关卡);
        int 抽中 = 免费关卡.此次免费关卡;
        Assert.NotEqual(2, 抽中); // drawn anew, not the saved one
        Assert.Equal(抽中, PlayerPrefs.GetInt("上一次的免费关卡"));
        Assert.Equal(抽中, 选择关卡界面设定.关卡ID);
        Assert.Equal(今天, PlayerPrefs.GetInt("免费关卡上一次刷新时间"));
    }

    [Fact]
    public void L8_方块不满15时倒计时加一块()
    {
        // Static login flag set before the scene loads.
        选择关卡内货币.已登录 = true;
        PlayerPrefs.SetInt("方块", 14);
        PlayerPrefs.SetInt("音符", 7);
        PlayerPrefs.SetInt("爱心", 41);
        var 币 = 打开(宝石: 30).货币;
        Assert.Equal("14/15", 币.方块的文字.text);
        Assert.Equal("30", 币.宝石的文字.text);
        Assert.Equal("7", 币.音符的文字.text);
        Assert.Equal("41", 币.爱心的文字.text);
        // 41 hearts colours the heart text; the redeem test finds it white at 40.
        Assert.Equal((Color)new Color32(0, 192, 255, 255), 币.爱心的文字.color);
        Host.Seconds(10);
        Host.Frame();
        // After 10 s the two-minute countdown reads "1:50".
        Assert.Equal("1:50", 币.方块等待时间的文字.text);
        // 121 s in total passes two minutes, adding the block up to 15, after which the countdown
        // hides.
        Host.Seconds(111);
        Assert.Equal(15, 币.方块);
        Host.Frame();
        Assert.Equal("15/15", 币.方块的文字.text);
        Assert.False(币.方块等待时间的文字.gameObject.activeSelf);
    }

    [Fact]
    public void 购买界面关闭后回到当前页()
    {
        var UI = 打开();
        var 币 = UI.货币;
        var 商店页 = UI.Lower.商店界面;
        页签<选择关卡内宝箱>(UI.Lower.商店.选我);
        // A purchase panel hides the current page and the status bar; opening another swaps panels
        // directly.
        币.如果是添加方块按钮选我();
        Host.Frame();
        Assert.True(币.方块的购买界面.activeSelf);
        Assert.False(商店页.activeSelf || 币.状态栏.activeSelf);
        币.如果是添加宝石按钮选我();
        Assert.False(币.方块的购买界面.activeSelf);
        Assert.True(币.宝石的购买界面.activeSelf);
        币.如果是添加爱心按钮选我();
        // After 1 s the heart panel's object sits at y 100; closing brings it back to 0.
        Host.Seconds(1);
        Assert.True(币.爱心的购买界面.activeSelf && !币.宝石的购买界面.activeSelf);
        Assert.Equal(100f, 币.爱心的Gameobejct.GetComponent<RectTransform>().anchoredPosition.y, 1);
        币.如果是方块or宝石or爱心关闭购买页面按钮选我();
        Host.Seconds(1);
        // Closing returns to the shop page it came from, not the journey page.
        Assert.False(币.爱心的购买界面.activeSelf || UI.Lower.旅程界面.activeSelf);
        Assert.True(商店页.activeSelf && 币.状态栏.activeSelf);
        Assert.Equal(0f, 币.爱心的Gameobejct.GetComponent<RectTransform>().anchoredPosition.y, 1);
        // The note panel opens over the shop page and disables its add button until closed.
        币.如果是添加音符按钮选我();
        Assert.True(币.音符的购买界面.activeSelf && 商店页.activeSelf);
        Assert.False(币.音符添加.enabled);
        币.如果是音符关闭购买页面按钮选我();
        Assert.False(币.音符的购买界面.activeSelf);
        Assert.True(币.音符添加.enabled);
    }

    [Fact]
    public void L9_宝箱必得大奖()
    {
        // The draw count is read as a float: 7 shows "7/10" and a fill of 0.7.
        PlayerPrefs.SetFloat("宝箱抽奖次数", 7);
        var UI = 打开(宝石: 250, 解锁: new[] { 0, 1 });
        var 宝箱 = 页签<选择关卡内宝箱>(UI.Lower.商店.选我);
        Assert.Equal("7/10", 宝箱.宝箱抽奖次数文字.text);
        Assert.Equal(0.7f, 宝箱.宝箱抽奖次数图像.fillAmount, 3);
        宝箱.必得大奖 = true;
        // A forced big prize still costs 100 gems (250 → 150) and gives 15 minutes of infinite
        // blocks.
        宝箱.用钻石抽奖按钮选我();
        Assert.Equal(150, UI.货币.宝石);
        Assert.True(宝箱.获得奖励界面.activeSelf);
        Assert.Equal("无限方块", 宝箱.奖励名.text);
        Assert.Equal("+ 15 分钟", 宝箱.添加了多少文字.text);
        // Prize 0 (seed 14) names the one locked level, and the claim unlocks that one.
        宝箱.必得大奖 = false;
        Random.InitState(14);
        宝箱.用钻石抽奖按钮选我();
        Assert.Equal("森林", 宝箱.奖励名.text);
        宝箱.领取按钮选我();
        Assert.Equal(1, UI.关卡合集[2].是否解锁);
    }

    [Fact]
    public void 宝箱各奖励领取()
    {
        var UI = 打开(宝石: 1000);
        var 币 = UI.货币;
        var 宝箱 = 页签<选择关卡内宝箱>(UI.Lower.商店.选我);
        var 皮肤 = Object.FindObjectOfType<选择关卡内皮肤>();
        // A seed for each prize 0..8 (prize 9 is never drawn).
        int[] 种子 = { 14, 18, 1, 5, 11, 15, 2, 4, 8 };
        // Expected gains per prize index, added to the values read before each claim.
        int[] 方块 = { 0, 0, 15, 0, 0, 10, 0, 0, 0 }, 宝石 = { 0, 0, 0, 0, 0, 0, 100, 0, 0 }, 爱心 = { 0, 3, 0, 5, 0, 0, 0, 0, 0 };
        int[] 无限方块 = { 0, 0, 0, 0, 15, 0, 0, 0, 0 }, 无限爱心 = { 0, 0, 0, 0, 0, 0, 0, 0, 5 };
        for (int 奖 = 0; 奖 < 9; 奖++)
        {
            Random.InitState(种子[奖]);
            宝箱.用钻石抽奖按钮选我();
            Assert.Equal(奖, 宝箱.已定的奖励);
            // Prize 0 names a locked level rather than a fixed prize name, so its text is not
            // compared.
            if (奖 > 0) Assert.Equal(宝箱.各个奖励名称[奖], 宝箱.奖励名.text);
            // Only the two timed prizes, 4 and 8, show the amount text.
            Assert.Equal(奖 == 4 || 奖 == 8, 宝箱.添加了多少文字.gameObject.activeSelf);
            var 之前 = (币.方块, 币.宝石, 币.爱心, 币.无限方块, 币.无限爱心);
            宝箱.领取按钮选我();
            Assert.Equal((之前.方块 + 方块[奖], 之前.宝石 + 宝石[奖], 之前.爱心 + 爱心[奖], 之前.无限方块 + 无限方块[奖], 之前.无限爱心 + 无限爱心[奖]),
                (币.方块, 币.宝石, 币.爱心, 币.无限方块, 币.无限爱心));
        }
        Assert.Equal("+ 5 分钟", 宝箱.添加了多少文字.text);
        // Prize 0 unlocked exactly one level.
        Assert.Single(UI.关卡合集, k => k.是否解锁 == 1);
        Assert.Equal(2, 皮肤.是否解锁舞线.Sum());
        // Nine draws at 100 gems each plus prize 6's 100: 1000 − 900 + 100 = 200.
        Assert.Equal(200, 币.宝石);
    }

    [Fact]
    public void 宝箱再来一次返回与广告()
    {
        // Prize 6 (100 gems) is claimed before the next draw spends them.
        var UI = 打开(宝石: 100);
        var 宝箱 = 页签<选择关卡内宝箱>(UI.Lower.商店.选我);
        // Seed 2 draws prize 6, 100 gems, which is claimed so the retry can spend them.
        Random.InitState(2);
        宝箱.用钻石抽奖按钮选我();
        Random.InitState(1);
        // The retry with seed 1 draws prize 2 and spends the 100 gems, leaving 0.
        宝箱.用宝石再来一次按钮选我();
        Assert.Equal(0, UI.货币.宝石);
        Assert.Equal(2, 宝箱.已定的奖励);
        // A draw with 0 gems spends nothing, and 已定的奖励 reads 0.
        宝箱.用钻石抽奖按钮选我();
        Assert.Equal(0, 宝箱.已定的奖励);
        Assert.Equal(0, UI.货币.宝石);

        // Back hides the chest and shows the shop page with the status bar.
        宝箱.返回按钮选我();
        Assert.False(宝箱.gameObject.activeSelf);
        Assert.True(UI.Lower.商店界面.activeSelf && 宝箱.状态栏.activeSelf);
        // The ad draw without network opens the journey page's no-network panel.
        宝箱.用广告抽奖按钮选我();
        Assert.True(UI.旅程界面中视频暂不可用并需检查网络连接界面.activeSelf);
    }

    [Fact]
    public void L10_已装备的皮肤按钮禁用()
    {
        var 皮肤 = 页签<选择关卡内皮肤>(打开().Lower.商店.选我);
        Host.Frame();
        // Skin 0 is equipped by default: its button is disabled with the equipped sprite, while
        // the others can be pressed.
        Assert.False(皮肤.舞线按钮[0].enabled);
        Assert.Same(皮肤.已装备, 皮肤.舞线按钮[0].GetComponent<Image>().sprite);
        Assert.Equal("已装备", 皮肤.舞线按钮文本[0].text);
        Assert.True(皮肤.舞线按钮[1].enabled);
        Assert.Same(皮肤.装备, 皮肤.舞线按钮[1].GetComponent<Image>().sprite);
        Assert.Equal("装备", 皮肤.舞线按钮文本[2].text);
    }

    [Fact]
    public void L11_兑换码加奖励()
    {
        var UI = 打开(宝石: 5);
        var 礼包 = 页签<礼包兑换>(UI.Lower.设置.选我);
        礼包.输入框.text = "GEMS100";
        // A valid code adds its reward (5 + 100 = 105 gems), shows the pack name and image, and
        // clears the input.
        礼包.选我();
        Assert.Equal(105, UI.货币.宝石);
        Assert.Equal("宝石礼包", 礼包.文本区.text);
        Assert.Equal("宝石礼包", 礼包.图像区.sprite.name);
        Assert.False(礼包.无效兑换码.activeSelf);
        Assert.Equal("", 礼包.输入框.text);
    }

    [Fact]
    public void 错误兑换码无效且每个码都能兑换()
    {
        PlayerPrefs.SetInt("爱心", 40);
        var UI = 打开();
        var 币 = UI.货币;
        var 礼包 = 页签<礼包兑换>(UI.Lower.设置.选我);
        Assert.Equal(Color.white, 币.爱心的文字.color);
        // An unknown code shows the invalid notice, clears the input and gives nothing.
        礼包.输入框.text = "LINE2021";
        礼包.选我();
        Assert.True(礼包.无效兑换码.activeSelf);
        Assert.Equal("", 礼包.输入框.text);
        Assert.Equal(0, 币.宝石);
        foreach (var 码 in new[] { "GEMS100", "LINE2020" })
        {
            礼包.输入框.text = 码;
            礼包.选我();
        }
        Host.Frame();
        // GEMS100 gives 100 gems, so LINE2020 gives the other 50 of 150, and hearts go from 40 to
        // 41, which recolours the text.
        Assert.Equal((20, 150, 41, 10), (币.方块, 币.宝石, 币.爱心, 币.音符));
        Assert.Equal("新手礼包", 礼包.文本区.text);
        Assert.Equal((Color)new Color32(0, 192, 255, 255), 币.爱心的文字.color);
    }

    [Fact]
    public void L12_切换到英文()
    {
        var UI = 打开();
        var 语言 = Object.FindObjectOfType<语言>();
        // Switching raises 修改语言了 and saves 1; the next frame renames every level card, and the
        // flag clears within 0.2 s.
        语言.切换至English();
        Assert.True(语言.修改语言了);
        Host.Frame();
        Assert.Equal(1, 语言.目前语言);
        Assert.Equal(1, PlayerPrefs.GetInt("语言"));
        Assert.Equal(new[] { "First Steps", "Desert", "Forest" }, UI.关卡合集.Select(k => k.关卡名称));
        Assert.Equal("First Steps", UI.关卡文字.text);
        Host.Seconds(0.2f);
        Assert.False(语言.修改语言了);
        // Opened again, the screen ticks the saved language's box alone.
        UI = 打开();
        语言 = Object.FindObjectOfType<语言>();
        var 框 = 语言.语言选择框;
        Assert.True(框[1].对应选择框.选择中 && !框[0].对应选择框.选择中);
        语言.切换至简体中文();
        Assert.True(语言.修改语言了);
        Host.Frame();
        Assert.Equal("初心", UI.关卡文字.text);
        Assert.Equal(0, PlayerPrefs.GetInt("语言"));
    }

    [Fact]
    public void 存档语言勾选对应框()
    {
        // A saved language is applied as the scene loads, before any switch is pressed.
        PlayerPrefs.SetInt("语言", 1);
        var UI = 打开();
        var 框 = Object.FindObjectOfType<语言>().语言选择框;
        Assert.Equal(1, 语言.目前语言);
        Assert.Equal("First Steps", UI.关卡文字.text);
        页签<画质>(UI.Lower.设置.选我);
        // On the settings page the box of the saved language is ticked and shows its inner mark;
        // the other does not.
        Assert.True(框[1].对应选择框.选择中 && 框[1].对应选择框.内部.activeSelf);
        Assert.False(框[0].对应选择框.选择中 || 框[0].对应选择框.内部.activeSelf);
    }

    [Fact]
    public void 换语言后各处文字随之改变()
    {
        var UI = 打开(宝石: 0);
        Object.FindObjectOfType<语言>().切换至English();
        Host.Frame();
        // With the free level at 0 its shown name is level 0's English name.
        Assert.Equal("First Steps", UI.免费关卡.免费关卡展示名.text);
        var 画质 = 页签<画质>(UI.Lower.设置.选我);
        Assert.Equal("Quality: Lowest", 画质.画质文字.text);
        var 礼包 = Object.FindObjectOfType<礼包兑换>();
        礼包.输入框.text = "GEMS100";
        礼包.选我();
        Assert.Equal("Gem pack", 礼包.文本区.text);
        var 皮肤 = 页签<选择关卡内皮肤>(UI.Lower.商店.选我);
        Host.Frame();
        Assert.Equal("Equipped", 皮肤.舞线按钮文本[0].text);
        Assert.Equal("Equip", 皮肤.舞线按钮文本[1].text);
    }

    [Fact]
    public void L13_画质升到最高开后期处理()
    {
        var 画质 = 页签<画质>(打开().Lower.设置.选我);
        Assert.Equal("画质：极低", 画质.画质文字.text);
        // Six presses from the lowest step up to quality level 5, which sets 最高画质 and makes the
        // level scene turn its post-processing on.
        for (int i = 0; i < 6; i++)
        {
            画质.选我();
            Host.Frame();
        }
        Assert.Equal("画质：超高+", 画质.画质文字.text);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Assert.True(画质.最高画质);
        进入(场景.第一关);
        Assert.True(Object.FindObjectOfType<关卡内光影设定>().PostProcessVolume.activeSelf);
        // Reopening the screen reads back the same quality and flag.
        画质 = 页签<画质>(打开().Lower.设置.选我);
        Assert.Equal("画质：超高+", 画质.画质文字.text);
        Assert.True(画质.最高画质);
    }

    [Fact]
    public void 画质从7回到1()
    {
        var 画质 = 页签<画质>(打开().Lower.设置.选我);
        // Seven presses from the lowest go past 5 and wrap round to 0; one more gives 1, and the
        // level keeps post-processing off.
        for (int i = 0; i < 7; i++)
        {
            画质.选我();
            Host.Frame();
        }
        Host.Frame();
        Assert.Equal("画质：极低", 画质.画质文字.text);
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.False(画质.最高画质);
        画质.选我();
        Host.Frame();
        Assert.Equal("画质：低", 画质.画质文字.text);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        进入(场景.第一关);
        Assert.False(Object.FindObjectOfType<关卡内光影设定>().PostProcessVolume.activeSelf);
    }

    [Fact]
    public void L14_按分辨率表缩放UI()
    {
        // 1280×720 gives 0.9; after 1 s at 2560×1440 the factor becomes 1.9.
        Host.SetScreen(1280, 720);
        打开();
        var 画布 = Object.FindObjectOfType<UI大小缩放>().要进行自动分辨率的UI界面[0];
        Assert.Equal(0.9f, 画布.scaleFactor);
        Host.SetScreen(2560, 1440);
        Host.Seconds(1);
        Assert.Equal(1.9f, 画布.scaleFactor);
    }

    [Fact]
    public void 分辨率表与高度公式()
    {
        打开();
        var 画布 = Object.FindObjectOfType<UI大小缩放>().要进行自动分辨率的UI界面[0];
        // Table mode: (1000, 600) comes right after (2960, 1440) and the factor stays 1.9.
        foreach (var (宽, 高, 倍) in new[] { (800, 480, 0.6f), (2160, 1080, 1.4f), (2960, 1440, 1.9f), (1000, 600, 1.9f), (1920, 1080, 1.4f) })
        {
            Host.SetScreen(宽, 高);
            Host.Seconds(1);
            Assert.Equal(倍, 画布.scaleFactor);
        }
        Host.LoadScene(场景.选择关卡);
        var 缩放 = Object.FindObjectOfType<UI大小缩放>();
        // Height mode: factor = height / 720 − 0.1, so 600 gives about 0.7333 and 900 gives 1.25 −
        // 0.1 = 1.15.
        缩放.选择方式 = UI大小缩放.修改分辨率方式.依照高度修改_使用算法;
        Host.SetScreen(1000, 600);
        Host.Frame();
        Assert.Equal(600 / 720f - 0.1f, 缩放.要进行自动分辨率的UI界面[0].scaleFactor, 4);
        Host.SetScreen(1000, 900);
        Host.Seconds(1);
        Assert.Equal(1.15f, 缩放.要进行自动分辨率的UI界面[0].scaleFactor, 4);
    }

    [Fact]
    public void L15_打开网页()
    {
        // Clicking the settings page's web-link component records its URL on Host.
        页签<打开网页>(打开().Lower.设置.选我).当被点击时();
        Assert.Equal("https://example.org/", Host.LastOpenedURL);
    }
}
