/*
 * Builds the start-up and level-select scenes in code. The static tables drive both: the row count
 * of 关卡名 sets how many level cards exist and how many level scenes 场景.注册 registers, and each card
 * takes its colour and price from the same index. Start-up holds only a loader, pointed at the
 * level-select build index. Level select wires cards, currency, bottom bar tabs, shop, skins,
 * settings and language boxes, giving each script its known fields and then letting 补齐 fill the
 * rest.
 */
using UnityEngine;
using UnityEngine.UI;
using static 场景工具;

/// <summary>
/// The start-up scene (build index 0) and the level-select scene (build index 1), as their scene
/// files would hold them.
/// </summary>
public static class 选择关卡场景
{
    /// <summary>
    /// One row per level, with the Chinese name in column 0 and the English one in column 1.
    /// </summary>
    public static readonly string[,] 关卡名 = { { "初心", "First Steps" }, { "沙漠", "Desert" }, { "森林", "Forest" } };
    /// <summary>
    /// Indexed by level like 关卡名, so both tables need the same number of levels.
    /// </summary>
    public static readonly Color[] 关卡颜色 = { new Color(0.9f, 0.6f, 0.2f), new Color(0.95f, 0.85f, 0.5f), new Color(0.2f, 0.6f, 0.3f) };
    public static readonly int[] 关卡价格 = { 0, 100, 200 };
    /// <summary>
    /// Codes pair by index with 对应奖励, 对应奖励名 and 对应图像 below, which therefore need two entries each.
    /// </summary>
    public static readonly string[] 兑换码 = { "LINE2020", "GEMS100" };

    public static void 启动()
    {
        var 画布 = UI物体("Canvas");
        var 加载 = 挂<进入游戏时加载>(UI物体("加载", 画布.transform));
        加载.畅玩所有关卡场景编号 = 场景.选择关卡;
        // 补齐 skips the int just set, since a boxed value is never null, and fills only the
        // loader's object fields.
        补齐(加载);
        var 块 = 挂<加载块>(UI物体("加载块", 画布.transform));
        块.时间 = 1.5f;
        块.颜色 = new Color(1f, 0.5f, 0f);
        补齐(块);
    }

    public static void 选择关卡()
    {
        var 摄像头 = 挂<Camera>(物体("Main Camera"));
        var 画布 = UI物体("Canvas", null, typeof(CanvasScaler));
        var 音乐 = 挂<AudioSource>(物体("音乐"));

        // The bottom bar's pages; the levels stand in 关卡 beside the journey page.
        var 旅程界面 = UI物体("旅程界面", 画布.transform);
        var 挑战界面 = UI物体("挑战界面", 画布.transform);
        var 商店界面 = UI物体("商店界面", 画布.transform);
        var 徽章界面 = UI物体("徽章界面", 画布.transform);
        var 设置界面 = UI物体("设置界面", 画布.transform);
        // The container is a plain object outside the canvas, because the cards are placed in
        // world space.
        var 关卡容器 = 物体("关卡");
        foreach (var 页 in new[] { 挑战界面, 商店界面, 徽章界面, 设置界面 }) 页.SetActive(false);

        // The saved language is read before the scripts that look up their texts start.
        var 语言 = 挂<语言>(UI物体("语言", 画布.transform));
        var 关卡合集 = new 关卡[关卡名.GetLength(0)];
        for (int i = 0; i < 关卡合集.Length; i++)
        {
            var 卡 = 挂<关卡>(物体("关卡" + (i + 1), 关卡容器.transform));
            // Cards are spaced 10 apart along x: 0, 10 and 20.
            卡.transform.position = new Vector3(i * 10f, 0, 0);
            卡.音乐 = 场景工具.音乐(关卡名[i, 1], 10f);
            卡.背景颜色 = 关卡颜色[i];
            // Only the first level starts unlocked; its price of 0 matches.
            卡.是否解锁 = i == 0 ? 1 : 0;
            // Scene IDs 2, 3 and 4 match the indices under which 场景.注册 registers each level's
            // builder.
            卡.场景ID = 场景.第一关 + i;
            卡.价格 = 关卡价格[i];
            卡.语言设定 = new[]
            {
                new 关卡.语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 该语言关卡名 = 关卡名[i, 0] },
                new 关卡.语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 该语言关卡名 = 关卡名[i, 1] },
            };
            补齐(卡);
            关卡合集[i] = 卡;
        }

        var 状态栏物体 = UI物体("下方状态栏", 画布.transform);
        var 货币 = 挂<选择关卡内货币>(UI物体("货币", 画布.transform));
        货币.状态栏 = 状态栏物体;
        货币.设置界面的设置界面 = UI物体("设置界面的设置界面", 设置界面.transform);
        补齐(货币);
        // These screens come from 补齐 above, so they can be hidden only after it.
        foreach (var 界面 in new[] { 货币.方块的购买界面, 货币.宝石的购买界面, 货币.爱心的购买界面, 货币.音符的购买界面 }) 界面.SetActive(false);

        var 免费 = 挂<免费关卡>(UI物体("免费关卡", 画布.transform));
        // The second argument puts 免费关卡's placeholders under the journey page instead of under its
        // own object.
        补齐(免费, 旅程界面.transform);

        var UI = 挂<选择关卡界面设定>(UI物体("选择关卡界面", 画布.transform));
        UI.免费关卡 = 免费;
        UI.摄像头 = 摄像头;
        UI.音乐 = 音乐;
        UI.货币 = 货币;
        UI.关卡合集 = 关卡合集;
        UI.摄像头背景效果 = 挂<ParticleSystem>(物体("摄像头背景效果"));
        // Button mode is chosen, yet Return is still set as the key.
        UI.进入关卡按钮 = 挂<切换场景>(UI物体("进入关卡按钮", 旅程界面.transform, typeof(Button), typeof(Image)));
        UI.进入关卡按钮.true则使用按钮false则使用按键 = true;
        UI.进入关卡按钮.按键 = KeyCode.Return;
        UI.左边按钮 = 挂<切换关卡按钮>(UI物体("左边按钮", 旅程界面.transform, typeof(Button)));
        UI.左边按钮.选择按钮方向 = 切换关卡按钮.切换.是左按钮;
        UI.右边按钮 = 挂<切换关卡按钮>(UI物体("右边按钮", 旅程界面.transform, typeof(Button)));
        UI.右边按钮.选择按钮方向 = 切换关卡按钮.切换.是右按钮;
        // The arrow icons are Images added to the button objects themselves.
        UI.左边按钮图标 = 挂<Image>(UI.左边按钮.gameObject);
        UI.右边按钮图标 = 挂<Image>(UI.右边按钮.gameObject);
        UI.未解锁关卡界面 = UI物体("未解锁关卡界面", 旅程界面.transform);
        UI.锁的图标 = UI物体("锁的图标", UI.未解锁关卡界面.transform, typeof(Image));
        UI.旅程界面中视频暂不可用界面 = UI物体("视频暂不可用界面", 旅程界面.transform);
        UI.旅程界面中视频暂不可用界面.SetActive(false);
        UI.旅程界面中视频暂不可用界面内部弹窗 = UI物体("弹窗", UI.旅程界面中视频暂不可用界面.transform, typeof(CanvasGroup));
        UI.旅程界面中视频暂不可用并需检查网络连接界面 = UI物体("视频暂不可用并需检查网络连接界面", 旅程界面.transform);
        UI.旅程界面中视频暂不可用并需检查网络连接界面.SetActive(false);
        UI.旅程界面中视频暂不可用并需检查网络连接界面内部弹窗 = UI物体("弹窗", UI.旅程界面中视频暂不可用并需检查网络连接界面.transform, typeof(CanvasGroup));
        UI.挑战的背景音乐 = 场景工具.音乐("挑战", 30f);
        UI.敬请期待 = 场景工具.音乐("敬请期待", 5f);
        // Placeholders for the remaining fields go under the journey page.
        补齐(UI, 旅程界面.transform);

        var 中文框 = 挂<选择单个框>(UI物体("简体中文", 设置界面.transform));
        var 英文框 = 挂<选择单个框>(UI物体("English", 设置界面.transform));
        // Each language box lists the other as its only companion.
        中文框.其它框 = new[] { 英文框 };
        英文框.其它框 = new[] { 中文框 };
        补齐(中文框);
        补齐(英文框);
        语言.语言选择框 = new[]
        {
            new 语言.语言框 { 语言名称_仅作展示 = "简体中文", 对应选择框 = 中文框 },
            new 语言.语言框 { 语言名称_仅作展示 = "English", 对应选择框 = 英文框 },
        };

        // The bottom bar opens on the journey tab.
        var 下方 = 挂<下方状态栏>(状态栏物体);
        下方.旅程界面 = 旅程界面;
        下方.关卡 = 关卡容器;
        下方.挑战界面 = 挑战界面;
        下方.商店界面 = 商店界面;
        下方.徽章界面 = 徽章界面;
        下方.设置界面 = 设置界面;
        下方.是旅程 = true;
        // The level-select script keeps a reference to the bottom bar it works with.
        UI.Lower = 下方;
        下方.是旅程坐标 = new Vector2(-40, 0);
        下方.是挑战坐标 = new Vector2(-20, 0);
        下方.是商店坐标 = new Vector2(0, 0);
        下方.是徽章坐标 = new Vector2(20, 0);
        下方.是设置坐标 = new Vector2(40, 0);
        补齐(下方);
        // Tabs are placed 200 apart: x −400, −200, 0, 200 and 400.
        float x = -400f;
        foreach (var 类型 in new[] { typeof(旅程), typeof(挑战), typeof(商店), typeof(徽章), typeof(设置) })
        {
            var 页签 = UI物体(类型.Name, 状态栏物体.transform, typeof(Button), typeof(Image), 类型);
            var 脚本 = (MonoBehaviour)页签.GetComponent(类型);
            // GetField returns null for a missing field, so each of the five tab types needs these
            // four public fields, or SetValue throws.
            类型.GetField("开启中坐标").SetValue(脚本, new Vector2(x, 20));
            类型.GetField("关闭中坐标").SetValue(脚本, new Vector2(x, 0));
            // Open tabs are 20 higher and scaled 1.2; closed tabs sit at y 0 and scale 1.
            类型.GetField("开启中大小").SetValue(脚本, new Vector3(1.2f, 1.2f, 1.2f));
            类型.GetField("关闭中大小").SetValue(脚本, Vector3.one);
            补齐(脚本);
            x += 200f;
        }

        // The shop page holds the chest and the skins.
        var 宝箱 = 挂<选择关卡内宝箱>(UI物体("宝箱", 商店界面.transform));
        宝箱.状态栏 = 状态栏物体;
        宝箱.各个奖励名称 = new[] { "随机关卡", "3 爱心", "15 方块", "5 爱心", "无限方块", "10 方块", "100 宝石", "随机舞线", "无限爱心", "25 宝石" };
        宝箱.黄色方块框坐标 = new Vector3[10];
        宝箱.各个奖励图标 = new Sprite[10];
        for (int i = 0; i < 10; i++)
        {
            // Ten frames in a 5-by-2 grid: i % 5 gives the column and i / 5 the row, so i = 7
            // lands at (200, −100, 0).
            宝箱.黄色方块框坐标[i] = new Vector3(i % 5 * 100, i / 5 * -100, 0);
            // Each icon is named after its reward, so the names and icons stay paired by index.
            宝箱.各个奖励图标[i] = new Sprite { name = 宝箱.各个奖励名称[i] };
        }
        补齐(宝箱);
        宝箱.获得奖励界面.SetActive(false);

        var 皮肤 = 挂<选择关卡内皮肤>(UI物体("皮肤", 商店界面.transform));
        皮肤.舞线名 = new[] { "经典", "霓虹", "黄金" };
        // The first skin is the only one unlocked and equipped; the three arrays pair by index
        // with 舞线名.
        皮肤.是否解锁舞线 = new[] { 1, 0, 0 };
        皮肤.是否装备 = new[] { true, false, false };
        皮肤.舞线按钮 = new Button[3];
        皮肤.舞线按钮文本 = new Text[3];
        for (int i = 0; i < 3; i++)
        {
            皮肤.舞线按钮[i] = 挂<Button>(UI物体("舞线按钮" + i, 皮肤.transform, typeof(Image)));
            皮肤.舞线按钮文本[i] = 挂<Text>(UI物体("文本", 皮肤.舞线按钮[i].transform));
        }
        皮肤.语言设定 = new[]
        {
            new 选择关卡内皮肤.语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 显示文本 = new[] { "装备", "已装备" } },
            new 选择关卡内皮肤.语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 显示文本 = new[] { "Equip", "Equipped" } },
        };
        // 补齐 runs last so it leaves the arrays and buttons set above untouched.
        补齐(皮肤);

        // The settings page: gift codes, quality, web page and message box.
        var 礼包 = 挂<礼包兑换>(UI物体("礼包兑换", 设置界面.transform));
        礼包.对应兑换码 = 兑换码;
        礼包.对应奖励 = new[]
        {
            new 奖励 { 新增的方块 = 5, 新增的宝石 = 50, 新增的爱心 = 1, 新增的音符 = 10 },
            new 奖励 { 新增的宝石 = 100 },
        };
        礼包.对应奖励名 = new[] { 名称("新手礼包", "Starter pack"), 名称("宝石礼包", "Gem pack") };
        礼包.对应图像 = new[] { new Sprite { name = "新手礼包" }, new Sprite { name = "宝石礼包" } };
        补齐(礼包);
        // The invalid-code panel is created by 补齐 and hidden straight after it.
        礼包.无效兑换码.SetActive(false);

        var 画质 = 挂<画质>(UI物体("画质", 设置界面.transform, typeof(Button)));
        画质.画质两字语言 = new[]
        {
            new 画质.画质两字语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 画质两字显示文本 = "画质：" },
            new 画质.画质两字语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 画质两字显示文本 = "Quality: " },
        };
        画质.画质语言 = new[]
        {
            new 画质.画质语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 画质显示文本 = new[] { "极低", "低", "中", "高", "极高", "超高" } },
            new 画质.画质语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 画质显示文本 = new[] { "Lowest", "Low", "Medium", "High", "Very high", "Ultra" } },
        };
        // Both language tables list their languages in the same order, codes 0 and 1.
        补齐(画质);

        挂<打开网页>(UI物体("打开网页", 设置界面.transform, typeof(Button))).要打开的网页 = "https://example.org/";
        var 窗口 = 挂<弹出Windows窗口>(UI物体("弹出Windows窗口", 设置界面.transform, typeof(Button)));
        窗口.标题 = "提示";
        窗口.文本 = "谢谢游玩";
        窗口.类型 = 64;

        var 缩放 = 挂<UI大小缩放>(画布);
        缩放.屏幕刷新时间 = 1f;
        缩放.选择方式 = UI大小缩放.修改分辨率方式.固定分辨率;
        // The canvas's own CanvasScaler is the only one listed for resizing.
        缩放.要进行自动分辨率的UI界面 = new[] { 画布.GetComponent<CanvasScaler>() };
    }

    /// <summary>
    /// Builds the two-language name record used by the gift rewards, Chinese under code 0 and
    /// English under code 1.
    /// </summary>
    private static 所有名称 名称(string 中文, string 英文) => new 所有名称
    {
        语言 = new[]
        {
            new 语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 对应语言的名称 = 中文 },
            new 语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 对应语言的名称 = 英文 },
        }
    };
}
