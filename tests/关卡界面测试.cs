/*
 * Drives the in-level scene through Host, which steps frames and seconds and injects keys, clicks,
 * triggers and collisions, then checks the level's screens, currencies, line movement, end screen,
 * language text and death effect. Each test writes PlayerPrefs first and then loads the level with
 * 进关卡. The static helper properties call FindObjectOfType on every access, so they follow whatever
 * scene instance is currently loaded. 开跑 walks from the power-up screen through the ready screen
 * to a running line, and any test that needs the line moving calls it before acting. The base
 * class constructor resets Host and the scripts' static fields before each test.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using 状态 = 关卡内UI设定.增强道具状态;

public class 关卡界面测试 : 测试基础
{
    // The currencies the level-select screen would have saved, then the first level.
    private static void 进关卡(int 方块 = 10, int 宝石 = 0)
    {
        // Written before the scene loads so the level's currency object reads them at start; G15
        // checks the shown texts against these saved values.
        PlayerPrefs.SetInt("方块", 方块);
        PlayerPrefs.SetInt("宝石", 宝石);
        进入(场景.第一关);
    }

    /// <summary>
    /// Not cached: after a scene load or reload each access finds the new instance, and the lookup
    /// returns null if the scene has none.
    /// </summary>
    private static 关卡内UI设定 UI => Object.FindObjectOfType<关卡内UI设定>();
    /// <summary>
    /// Reached through the UI object's own field, so it works only while a 关卡内UI设定 is in the scene.
    /// </summary>
    private static 关卡内选择增强道具界面 选择 => UI.选择增强道具界面.GetComponent<关卡内选择增强道具界面>();
    private static 关卡内准备界面 准备 => UI.准备界面.GetComponent<关卡内准备界面>();
    private static 关卡内货币 货币 => Object.FindObjectOfType<关卡内货币>();
    private static 线 线 => Object.FindObjectOfType<线>();
    private static 关卡内暂停界面 暂停 => Object.FindObjectOfType<关卡内暂停界面>();

    // The power-up screen's start, then the ready screen's: the line runs.
    private static void 开跑()
    {
        选择.按下开始按钮时();
        // The 1.5 s lets the power-up screen's exit finish; G10 finds 准备界面 active only after this
        // wait, so a shorter wait would press into a screen not yet shown.
        Host.Seconds(1.5f);
        准备.当按下开始按钮时();
        Host.Seconds(1.5f);
    }

    // A power-up button pressed, after the confirm button if 确认.
    private static void 按(System.Action 按钮, bool 确认 = false)
    {
        // The confirm handler runs before the button, so the button press that follows completes
        // the purchase; in G10 a 150 price taken from 200 gems leaves 50.
        if (确认) 选择.购买界面按下确认按钮时();
        按钮();
        // 0.2 s lets the opened panel or state change settle before the test asserts.
        Host.Seconds(0.2f);
    }

    [Fact]
    public void G10_用宝石买引导线开关后开始进入准备界面()
    {
        进关卡(宝石: 200);
        Assert.True(选择.返回.gameObject.activeSelf);
        // Marking the level as a single level hides the back button, but only after a frame has
        // run.
        UI.这是单个关卡 = true;
        Host.Frame();
        Assert.False(选择.返回.gameObject.activeSelf);
        // The first press of an unbought power-up opens the purchase panel and shows its price
        // instead of enabling the power-up.
        按(选择.当按下引导线按钮时);
        Assert.True(选择.购买界面.activeSelf);
        Assert.Equal("150", 选择.价格文字.text);
        按(选择.当按下引导线按钮时, 确认: true);
        Assert.Equal(状态.开启中, UI.引导线状态);
        Assert.Equal(50, 货币.宝石);
        Assert.False(选择.购买界面.activeSelf);
        Assert.True(UI.引导线.activeSelf);
        // A press after the purchase toggles the power-up off without reopening the panel, and the
        // guide object hides with it.
        按(选择.当按下引导线按钮时);
        Assert.Equal(状态.关闭中, UI.引导线状态);
        Assert.False(UI.引导线.activeSelf);
        // Start hands over from the power-up screen to the ready screen once the 1.5 s transition
        // has run.
        选择.按下开始按钮时();
        Host.Seconds(1.5f);
        Assert.True(UI.准备界面.activeSelf);
        Assert.False(UI.选择增强道具界面.activeSelf);
    }

    [Fact]
    public void 增强道具_无网络复活开视频界面_宝石够买下_不够开宝石界面_无方块开方块界面()
    {
        // No blocks and 160 gems: enough for one 150-gem power-up but not two, and too few blocks
        // to start.
        进关卡(方块: 0, 宝石: 160);
        // With Host.Network still at its reset value, the revive button opens the no-video panel
        // rather than the purchase panel.
        按(选择.当按下免费复活3次按钮时);
        Assert.True(选择.无法连接到视频界面.activeSelf);
        Assert.False(选择.购买界面.activeSelf);
        // Once the network is reachable the same button opens the purchase panel, and the
        // confirmed press takes 160 down to 10 gems.
        Host.Network = NetworkReachability.ReachableViaLocalAreaNetwork;
        按(选择.当按下免费复活3次按钮时);
        按(选择.当按下免费复活3次按钮时, 确认: true);
        Assert.Equal(状态.开启中, UI.免费复活3次状态);
        Assert.Equal(10, 货币.宝石);
        按(选择.当按下引导线按钮时);
        // With only 10 gems the confirmed purchase fails: the state stays 可添加, gems stay 10, and
        // the gem purchase panel replaces the power-up screen.
        按(选择.当按下引导线按钮时, 确认: true);
        Assert.Equal(状态.可添加, UI.引导线状态);
        Assert.Equal(10, 货币.宝石);
        Assert.True(货币.宝石的购买界面.activeSelf);
        Assert.False(UI.选择增强道具界面.activeSelf);
        // Closing the purchase page puts the power-up screen back, so the start press below
        // reaches it.
        货币.如果是方块or宝石or爱心关闭购买页面按钮选我();
        // With 0 blocks, start opens the block purchase panel instead of moving on to the ready
        // screen.
        选择.按下开始按钮时();
        Host.Seconds(1.5f);
        Assert.True(货币.方块的购买界面.activeSelf);
        Assert.False(UI.准备界面.activeSelf);
    }

    [Fact]
    public void G11_准备界面切换引导线与商店_Esc返回_开始后线跑起来()
    {
        // Exactly 150 gems is enough to buy the guide line.
        进关卡(宝石: 150);
        按(选择.当按下引导线按钮时);
        按(选择.当按下引导线按钮时, 确认: true);
        选择.按下开始按钮时();
        Host.Seconds(1.5f);
        // On the ready screen the guide button toggles the bought guide line off and swaps its
        // icon to the 关闭中 sprite.
        准备.当按下引导线按钮时();
        Host.Frame();
        Assert.Equal(状态.关闭中, UI.引导线状态);
        Assert.Same(准备.引导线关闭中, 准备.引导线.GetComponent<UnityEngine.UI.Image>().sprite);
        // The shop opens the skin screen and hides the start button until a tap on blank space
        // closes it.
        准备.当按下商店按钮时();
        Host.Frame();
        Assert.True(准备.选择皮肤界面.activeSelf);
        Assert.False(准备.开始游戏按钮.activeSelf);
        准备.在商店界面时当在空白处按下鼠标时();
        Host.Frame();
        Assert.False(准备.选择皮肤界面.activeSelf);
        // Escape on the ready screen goes back to the power-up screen within 0.5 s.
        Host.Key(KeyCode.Escape);
        Host.Seconds(0.5f);
        Assert.True(UI.选择增强道具界面.activeSelf);
        Assert.False(UI.准备界面.activeSelf);
        开跑();
        Assert.True(线.开始了);
        Assert.False(UI.准备界面.activeSelf);
        // Starting the run spends one block: the default 10 becomes 9.
        Assert.Equal(9, 货币.方块);
    }

    [Fact]
    public void G12_开始后Esc暂停_继续_退出回选择关卡()
    {
        进关卡();
        开跑();
        // Escape during the run opens the pause UI and stops the music after one frame.
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Assert.True(暂停.UI界面.activeSelf);
        Assert.False(线.音乐.isPlaying);
        (int 百分比, var 位置) = (线.目前百分比, 线.transform.position);
        // While paused, 2 s of time must change neither the percent nor the position.
        Host.Seconds(2f);
        Assert.Equal(百分比, 线.目前百分比);
        近似(位置, 线.transform.position);
        // One second after resuming, the music plays again and the line has moved 5 units along z
        // from where it paused.
        暂停.继续游戏();
        Host.Seconds(1f);
        Assert.False(暂停.UI界面.activeSelf);
        Assert.True(线.音乐.isPlaying);
        Assert.True(线.目前百分比 > 百分比);
        近似(位置 + new Vector3(0, 0, 5), 线.transform.position);
        // Quitting first fades the exit screen in: at 0.5 s it is fully opaque and the level is
        // still loaded; by 1.1 s the level-select scene is active.
        暂停.退出游戏();
        Host.Seconds(0.5f);
        Assert.Equal(1f, 暂停.退出动画界面.alpha, 2);
        Assert.Equal(场景.第一关, SceneManager.GetActiveScene().buildIndex);
        Host.Seconds(0.6f);
        Assert.Equal(场景.选择关卡, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void 暂停_开始前不暂停_开始后应用暂停也暂停()
    {
        进关卡();
        // Before the run starts, neither Escape nor an application pause opens the pause UI.
        Host.Key(KeyCode.Escape);
        Host.Frame();
        Host.SendToAll("OnApplicationPause", true);
        Assert.False(暂停.UI界面.activeSelf);
        开跑();
        // Once running, an application pause also pauses: after 1 s the pause UI shows, 可以移动 is
        // false and the line has not moved.
        Host.SendToAll("OnApplicationPause", true);
        var 位置 = 线.transform.position;
        Host.Seconds(1f);
        Assert.True(暂停.UI界面.activeSelf);
        Assert.False(线.可以移动);
        近似(位置, 线.transform.position);
    }

    [Fact]
    public void G13_复活界面按返回后只剩结束界面且结束保存()
    {
        // One saved heart makes the wall death offer the revive screen.
        PlayerPrefs.SetInt("爱心", 1);
        进关卡();
        开跑();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        // The crown is collected before the wall hit; the collision ends the run and shows the
        // revive screen after a frame.
        Host.Collide(线.gameObject, 关卡场景.墙);
        Host.Frame();
        Assert.True(UI.复活界面.activeSelf);
        UI.复活界面.GetComponent<关卡内复活界面>().当按下返回按钮时();
        (int 百分比, var 位置) = (线.目前百分比, 线.transform.position);
        // A click after declining the revive must not turn or move the dead line: percent,
        // position and a 0 y rotation are all checked.
        Host.Click();
        Host.Seconds(0.6f);
        Assert.True(UI.结束界面.activeSelf);
        Assert.False(UI.复活界面.activeSelf);
        Assert.Equal(1f, UI.结束界面.GetComponent<CanvasGroup>().alpha, 2);
        Assert.True(线.结束了);
        // The final percent is saved under the level's record key and matches the line's own
        // value.
        Assert.Equal(百分比, PlayerPrefs.GetInt("2百分比"));
        Assert.Equal(百分比, 线.目前百分比);
        近似(位置, 线.transform.position);
        Assert.Equal(0f, 线.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void G14_结束界面显示关卡名进度钻石_重玩图标每三秒转一圈()
    {
        // Language 1 selects column 1 of 关卡名 and the English texts.
        语言.目前语言 = 1;
        PlayerPrefs.SetInt("2皇冠", 3); // a perfect saved before
        PlayerPrefs.SetInt("2钻石", 10);
        进关卡();
        开跑();
        // Three diamonds this run against 10 already saved still shows "3/10", so the count is
        // this run's; the saved perfect makes the crown use the perfect unlit sprite.
        foreach (var 钻石 in Object.FindObjectsOfType<钻石>()[..3]) Host.Trigger(线.gameObject, 钻石.gameObject);
        Host.Collide(线.gameObject, 关卡场景.墙);
        Host.Seconds(1f);
        var 结束 = Object.FindObjectOfType<关卡内结束界面>();
        Assert.Equal(选择关卡场景.关卡名[0, 1], 结束.展示关卡名.text);
        Assert.Equal(线.目前百分比 + "%", 结束.展示进度.text);
        Assert.Equal("3/10", 结束.展示钻石.text);
        Assert.Same(结束.完美皇冠未点亮, 结束.皇冠_1.sprite);
        bool 转了 = false;
        // Over 150 frames the icon must swing more than 10 degrees away from 0 and end back at 0,
        // a whole number of turns.
        for (int i = 0; i < 150; i++)
        {
            Host.Frame();
            转了 |= System.Math.Abs(Mathf.DeltaAngle(0, 结束.重玩图标.transform.eulerAngles.y)) > 10;
        }
        Assert.True(转了);
        Assert.Equal(0f, Mathf.DeltaAngle(0, 结束.重玩图标.transform.eulerAngles.y), 1);
    }

    [Fact]
    public void 结束界面_零到三个皇冠与完美通关的皇冠图()
    {
        // Records add up run by run: after (3, 9), 3 crowns and 10 diamonds are saved.
        foreach (var (皇冠数, 钻石数, 完美样式) in new[] { (0, 0, false), (1, 0, false), (2, 10, false), (3, 9, false), (3, 10, true), (1, 0, true) })
        {
            进关卡();
            开跑();
            // The crowns and diamonds for this case are collected before the pyramid door ends the
            // run with a finish.
            for (int i = 0; i < 皇冠数; i++) Host.Trigger(线.gameObject, 关卡场景.皇冠们[i].gameObject);
            foreach (var 钻石 in Object.FindObjectsOfType<钻石>()[..钻石数]) Host.Trigger(线.gameObject, 钻石.gameObject);
            Host.Trigger(线.gameObject, 关卡场景.金字塔门口);
            Host.Seconds(1.5f);
            var 结束 = Object.FindObjectOfType<关卡内结束界面>();
            // 完美 depends on this run alone; 完美样式 also depends on earlier runs' saved records.
            bool 完美 = 皇冠数 == 3 && 钻石数 == 10;
            var 图 = new[] { 结束.皇冠_1.sprite, 结束.皇冠_2.sprite, 结束.皇冠_3.sprite };
            // Indices below the crown count get the lit sprite and the rest unlit, from the
            // perfect set once records are perfect; in the last case (1, 0) one crown is lit in
            // perfect style while the perfect icon stays off.
            for (int i = 0; i < 3; i++)
                Assert.Same(i >= 皇冠数 ? (完美样式 ? 结束.完美皇冠未点亮 : 结束.一般皇冠未点亮) : 完美样式 ? 结束.完美皇冠已点亮 : 结束.一般皇冠已点亮, 图[i]);
            Assert.Equal(完美, 结束.完美图标.activeSelf);
        }
    }

    [Fact]
    public void G15_关卡内货币读存档显示_购买界面开着时界面不被改回_开跑后存档()
    {
        PlayerPrefs.SetInt("爱心", 3);
        进关卡(方块: 10, 宝石: 7);
        // Blocks are shown against a cap of 15: 10 saved reads "10/15".
        Assert.Equal("10/15", 货币.方块的文字.text);
        Assert.Equal("7", 货币.宝石的文字.text);
        Assert.Equal("3", 货币.爱心的文字.text);
        // The heart purchase panel replaces the power-up screen after two frames, and closing it
        // restores that screen instead of leaving both hidden.
        货币.如果是添加爱心按钮选我();
        Host.Frames(2);
        Assert.True(货币.爱心的购买界面.activeSelf);
        Assert.False(UI.选择增强道具界面.activeSelf);
        货币.如果是方块or宝石or爱心关闭购买页面按钮选我();
        Host.Frame();
        Assert.False(货币.爱心的购买界面.activeSelf);
        Assert.True(UI.选择增强道具界面.activeSelf);
        开跑();
        // The block spent on starting is written to PlayerPrefs at once, not only at level end.
        Assert.Equal("9/15", 货币.方块的文字.text);
        Assert.Equal(9, PlayerPrefs.GetInt("方块"));
    }

    [Fact]
    public void 货币_少于15块时两分钟倒计时加一块_满了隐藏()
    {
        // At 14 blocks, one under the cap, the refill countdown starts; the timer text reads
        // "1:60" after the first frame.
        进关卡(方块: 14);
        Host.Frame();
        Assert.Equal("1:60", 货币.方块等待时间的文字.text);
        Host.Seconds(119.9f);
        // At 119.9 s the countdown shows "0:01" and the block is not yet added.
        Assert.Equal("0:01", 货币.方块等待时间的文字.text);
        Assert.Equal(14, 货币.方块);
        // Crossing 120 s adds the block, reaching 15, and the countdown text hides.
        Host.Seconds(0.2f);
        Assert.Equal(15, 货币.方块);
        Assert.False(货币.方块等待时间的文字.gameObject.activeSelf);
    }

    [Fact]
    public void G16_关卡内文本按语言显示_修改语言了时刷新()
    {
        语言.目前语言 = 1;
        PlayerPrefs.SetInt("2皇冠", 3); // a perfect saved before
        PlayerPrefs.SetInt("2钻石", 10);
        进关卡();
        var UI语言 = Object.FindObjectOfType<关卡内UI设定语言>();
        // In English the first UI text sits at (-20, -200, 0); in Chinese the next test finds it
        // at (0, -200, 0).
        Assert.Equal("Tap to turn", Object.FindObjectOfType<关卡内可视文本语言设定>().文本[0].text);
        Assert.Equal("Start", UI语言.UI文本[0].text);
        Assert.Equal("Resume", UI语言.UI文本[1].text);
        近似(new Vector3(-20, -200, 0), UI语言.UI文本[0].transform.position);
        语言.目前语言 = 0;
        // Both the language value and the 修改语言了 flag are set; the texts refresh on the next frame.
        语言.修改语言了 = true;
        Host.Frame();
        Assert.Equal("开始", UI语言.UI文本[0].text);
        Assert.Equal("继续", UI语言.UI文本[1].text);
    }

    [Fact]
    public void 语言_中文取第一条_不脉冲时不换()
    {
        进关卡();
        var UI语言 = Object.FindObjectOfType<关卡内UI设定语言>();
        Assert.Equal("点击转向", Object.FindObjectOfType<关卡内可视文本语言设定>().文本[0].text);
        Assert.Equal("开始", UI语言.UI文本[0].text);
        近似(new Vector3(0, -200, 0), UI语言.UI文本[0].transform.position);
        // Changing 目前语言 without raising the flag leaves the Chinese text in place after two
        // frames.
        语言.目前语言 = 1;
        Host.Frames(2);
        Assert.Equal("开始", UI语言.UI文本[0].text);
    }

    [Fact]
    public void G17_死亡效果块三秒后三秒内缩到零()
    {
        进关卡();
        开跑();
        // The wall collision spawns the shrinking death blocks; the first one found is tracked.
        Host.Collide(线.gameObject, 关卡场景.墙);
        var 块 = Object.FindObjectsOfType<缩小死亡效果块>()[0].transform;
        // At 2.9 s the block is still full size, so shrinking has not begun.
        Host.Seconds(2.9f);
        近似(Vector3.one, 块.localScale);
        // At 4.5 s, halfway through the shrink, the scale is between 0.1 and 0.9.
        Host.Seconds(1.6f);
        Assert.InRange(块.localScale.x, 0.1f, 0.9f);
        // By 5.95 s it is below 0.02, close to zero at the end of the three-second shrink.
        Host.Seconds(1.45f);
        Assert.True(块.localScale.x < 0.02f);
    }
}
