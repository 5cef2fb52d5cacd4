/*
 * Builds level 序号 in code: camera and canvas, prefabs held off the scene, the in-level screens
 * with only the power-up screen active, the line and its follow camera, then track objects laid
 * along +z and zones that change the camera, fog, light, materials and objects. The static fields
 * keep the contact objects and the three crowns so Program and 按下复活按钮 can reach them after the
 * build. Scripts get their explicit fields first and 补齐 afterwards, so only fields still null
 * receive placeholders. Panels that 补齐 creates are then switched off right after it.
 */
using UnityEngine;
using UnityEngine.UI;
using static 场景工具;

/// <summary>
/// A level scene (each level's 场景ID builds one), as its scene file would hold it: the line, the
/// camera, the in-level screens and a short track ending at a pyramid.
/// </summary>
public static class 关卡场景
{
    // What the host side touches: the objects Unity's physics would bring into contact.
    public static GameObject 墙, 地面, 金字塔门口, 金字塔内部, 金字塔开门区, 死亡区;
    public static 皇冠[] 皇冠们;

    /// <summary>
    /// 序号 indexes 选择关卡场景.关卡颜色 and the rows of 关卡名, so it must be below their length (3); 场景.注册
    /// passes 0, 1 and 2.
    /// </summary>
    public static void 构建(int 序号)
    {
        var 摄像头 = 挂<Camera>(物体("Main Camera"));
        // The camera starts 15 above and 15 behind the origin, where the line starts.
        摄像头.transform.position = new Vector3(0, 15, -15);
        var 画布 = UI物体("Canvas", null, typeof(CanvasScaler));

        // Prefabs the scripts clone.
        var 线尾 = 预制体("线的尾巴", typeof(BoxCollider));
        var 死亡效果 = 预制体("死亡效果");
        挂<缩小死亡效果块>(死亡效果);
        var 跳跃效果 = 预制体("跳跃效果");
        var 皇冠获取效果 = 预制体("皇冠获取效果", typeof(Rigidbody));
        var 钻石碎片 = 预制体("钻石碎片");
        var 圆圈效果 = 预制体("圆圈效果");
        var 引导效果 = 预制体("引导线效果");
        var 引导标记 = 预制体("引导线", typeof(BoxCollider));
        // The effect is set on the prefab's script, so every clone of the guide mark carries the
        // same effect object.
        挂<引导线>(引导标记).效果 = 引导效果;
        var 路 = 预制体("路", typeof(BoxCollider));

        // The in-level screens; the power-up screen shows first.
        var UI = 挂<关卡内UI设定>(UI物体("关卡内UI", 画布.transform));
        UI.选择增强道具界面 = UI物体("选择增强道具界面", UI.transform, typeof(CanvasGroup));
        UI.准备界面 = UI物体("准备界面", UI.transform, typeof(CanvasGroup));
        UI.复活界面 = UI物体("复活界面", UI.transform, typeof(CanvasGroup));
        UI.结束界面 = UI物体("结束界面", UI.transform, typeof(CanvasGroup));
        UI.引导线 = 物体("引导线们");
        // These two flags, together with the SetActive calls below, put the level in its power-up
        // screen at load.
        UI.这是单个关卡 = false;
        UI.是在选择增强道具界面 = true;
        foreach (var 界面 in new[] { UI.准备界面, UI.复活界面, UI.结束界面 }) 界面.SetActive(false);

        var 货币 = 挂<关卡内货币>(UI物体("货币", 画布.transform));
        // 补齐 must run before the next line reads the purchase screens, which it creates; otherwise
        // SetActive would be called on null.
        补齐(货币);
        foreach (var 界面 in new[] { 货币.方块的购买界面, 货币.宝石的购买界面, 货币.爱心的购买界面 }) 界面.SetActive(false);

        var 暂停 = 挂<关卡内暂停界面>(UI物体("暂停", 画布.transform));
        暂停.选择关卡界面场景编号 = 场景.选择关卡;
        暂停.退出动画界面 = 挂<CanvasGroup>(UI物体("退出动画界面", 暂停.transform));
        // Alpha 0 leaves the exit overlay invisible until something raises it.
        暂停.退出动画界面.alpha = 0f;
        暂停.UI界面 = UI物体("暂停界面", 暂停.transform);
        暂停.UI界面.SetActive(false);

        // The line, on the ground, heading +z; clicks turn it between 90° and 0°.
        地面 = 物体("地面", null, typeof(BoxCollider));
        // The ground box is centred at z 50 with scale 200, so it spans z −50 to 150 and covers
        // every track object up to the pyramid at z 100.
        地面.transform.position = new Vector3(0, -0.5f, 50);
        地面.transform.localScale = new Vector3(200, 1, 200);
        var 线物体 = 物体("线", null, typeof(AudioSource), typeof(Rigidbody), typeof(BoxCollider));
        线物体.tag = "线";
        线物体.transform.position = new Vector3(0, 0.5f, 0);
        var 线 = 挂<线>(线物体);
        线.音乐 = 线物体.GetComponent<AudioSource>();
        // 音乐 makes a silent stereo clip of 20 × 44100 = 882000 samples, named after the level.
        线.音乐.clip = 音乐("关卡" + 序号, 20f);
        线.线的尾巴 = 线尾;
        线.死亡效果 = 死亡效果;
        线.跳跃效果 = 跳跃效果;
        线.此关卡线的颜色 = 选择关卡场景.关卡颜色[序号];
        线.此关卡钻石的颜色 = new Color(0.3f, 0.8f, 1f);
        线.复活界面 = UI.复活界面;
        线.结束界面 = UI.结束界面;
        线.第一次点击的方向 = new Vector3(0, 90, 0);
        线.第二次点击的方向 = Vector3.zero;
        线.目标百分比 = 100;
        线.目标钻石数 = 10;
        线.目标皇冠数 = 3;
        线.百分比文字 = 挂<Text>(UI物体("百分比", 画布.transform));
        // Runs after the explicit assignments, so 补齐 fills only the line's fields still left null.
        补齐(线);

        var 跟随 = 挂<跟随摄像机>(摄像头.gameObject);
        跟随.要跟随的物体 = 线物体.transform;
        挂<结束坐标>(物体("结束坐标"));

        var 选择 = 挂<关卡内选择增强道具界面>(UI.选择增强道具界面);
        选择.开始按钮 = UI物体("开始按钮", UI.选择增强道具界面.transform).GetComponent<RectTransform>();
        选择.开启中大小 = Vector3.one;
        选择.关闭中大小 = new Vector3(0.8f, 0.8f, 0.8f);
        选择.返回 = 挂<切换场景>(UI物体("返回", UI.选择增强道具界面.transform, typeof(Button)));
        选择.返回.要切换的场景 = 场景.选择关卡;
        选择.返回.true则使用按钮false则使用按键 = true;
        // The purchase and video screens exist only after 补齐 and are hidden straight after it.
        补齐(选择);
        选择.购买界面.SetActive(false);
        选择.无法连接到视频界面.SetActive(false);

        // 补齐 returns the script it was given, which lets the screen be added and filled in one
        // expression.
        var 准备 = 补齐(挂<关卡内准备界面>(UI.准备界面));
        准备.选择皮肤界面.SetActive(false);
        挂<关卡内复活界面>(UI.复活界面);
        var 结束 = 挂<关卡内结束界面>(UI.结束界面);
        结束.关卡名 = new[]
        {
            new 关卡内结束界面.语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 该语言关卡名 = 选择关卡场景.关卡名[序号, 0] },
            new 关卡内结束界面.语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 该语言关卡名 = 选择关卡场景.关卡名[序号, 1] },
        };
        // The end screen's names come from the same 关卡名 row as the level-select card, so both show
        // one name per language.
        补齐(结束);

        // The track: ten diamonds, a purple block, three crowns, guide marks and a wall.
        for (int i = 0; i < 10; i++)
        {
            var 钻石 = 挂<钻石>(物体("钻石" + i, null, typeof(BoxCollider)));
            // Diamonds stand every 5 units, at z 5, 10, … 50.
            钻石.transform.position = new Vector3(0, 0.5f, 5 + i * 5);
            钻石.钻石的模型 = 物体("模型", 钻石.transform);
            钻石.钻石碎片 = 钻石碎片;
            钻石.圆圈效果 = 圆圈效果;
        }
        var 紫色 = 挂<紫色方块>(物体("紫色方块", null, typeof(BoxCollider)));
        // The purple block sits at z 12, between the second and third diamonds.
        紫色.transform.position = new Vector3(0, 0.5f, 12);
        紫色.紫色方块的模型 = 物体("模型", 紫色.transform);
        紫色.圆圈效果 = 圆圈效果;
        var 未获取 = new Material { name = "未获取皇冠" };
        var 已获取 = new Material { name = "已获取皇冠" };
        皇冠们 = new 皇冠[3];
        for (int i = 0; i < 3; i++)
        {
            var 皇冠 = 挂<皇冠>(物体("皇冠" + (i + 1), null, typeof(BoxCollider)));
            // Crowns stand at z 15, 30 and 45, and each is bound to its own marker.
            皇冠.transform.position = new Vector3(0, 0.5f, 15 + i * 15);
            皇冠.皇冠的模型 = 物体("模型", 皇冠.transform);
            皇冠.皇冠获取效果 = 皇冠获取效果;
            var 标记 = 挂<皇冠标记>(物体("皇冠标记" + (i + 1), null, typeof(MeshRenderer)));
            标记.未获取皇冠 = 未获取;
            标记.已获取皇冠 = 已获取;
            // Every marker starts with the shared not-taken material; both materials are single
            // instances shared by all three markers.
            标记.GetComponent<MeshRenderer>().material = 未获取;
            皇冠.请绑定对应的皇冠标记 = 标记;
            皇冠们[i] = 皇冠;
        }
        for (int i = 0; i < 3; i++)
        {
            // Three marks at z 8, 18 and 28, raised 0.025 and turned 90° about x to lie flat on
            // the ground; only the first is manual.
            var 标 = Object.Instantiate(引导标记, new Vector3(0, 0.025f, 8 + i * 10), Quaternion.Euler(90, 0, 0));
            标.GetComponent<引导线>().选择模式 = i == 0 ? 引导线.模式.手动 : 引导线.模式.自动;
            // worldPositionStays true keeps each mark at the world position given to Instantiate
            // after reparenting.
            标.transform.SetParent(UI.引导线.transform, true);
        }
        墙 = 物体("墙", null, typeof(BoxCollider));
        墙.tag = "墙";
        // The wall stands at z 70 and is tagged 墙, which the scripts can test for.
        墙.transform.position = new Vector3(0, 1, 70);
        // Parented to the line's transform, so the maker moves with the line.
        var 制造者 = 挂<引导线制造者>(物体("引导线制造者", 线物体.transform));
        制造者.引导线 = 引导标记;
        var 道路 = 挂<道路制造者>(物体("道路制造者"));
        道路.路的形体 = 路;
        道路.路宽 = 0.5f;

        // The pyramid at the end: the trigger that finishes, the doors and the stop zone.
        var 金字塔 = 挂<金字塔>(物体("金字塔"));
        // The pyramid at z 100 owns the two doors as children; the three zone objects get no
        // position and stay at the origin.
        金字塔.transform.position = new Vector3(0, 0, 100);
        金字塔.皇冠_1 = 音乐("皇冠1", 1f);
        金字塔.皇冠_2 = 音乐("皇冠2", 1f);
        金字塔.皇冠_3 = 音乐("皇冠3", 1f);
        金字塔.结束等待时间 = 1f;
        金字塔门口 = 物体("金字塔触发器", null, typeof(BoxCollider));
        var 触发器 = 挂<金字塔触发器>(金字塔门口);
        触发器.金字塔 = 金字塔;
        触发器.摄像头距离 = 30f;
        触发器.摄像头方向 = new Vector3(30, 0, 0);
        触发器.进入该触发器时将线旋转至 = Vector3.zero;
        金字塔开门区 = 物体("金字塔开门", null, typeof(BoxCollider));
        var 开门 = 挂<金字塔开门>(金字塔开门区);
        开门.左门 = 物体("左门", 金字塔.transform);
        开门.右门 = 物体("右门", 金字塔.transform);
        金字塔内部 = 物体("金字塔停止移动", null, typeof(BoxCollider));
        挂<金字塔停止移动>(金字塔内部);
        死亡区 = 物体("死亡触发器", null, typeof(BoxCollider));
        // The death zone lies 20 below the ground's centre.
        死亡区.transform.position = new Vector3(0, -20, 50);
        挂<死亡触发器>(死亡区);

        // Zones that change the camera, fog, light, materials and objects on the way.
        var 光 = 挂<Light>(物体("Directional Light"));
        var 区 = 挂<改变跟随摄像头>(物体("改变跟随摄像头", null, typeof(BoxCollider)));
        区.摄像头 = 跟随;
        区.新的跟随的物体 = 线物体.transform;
        区.新的X坐标 = 60;
        区.新的从跟随的物体到这个摄像机的距离 = 25;
        var 背景 = 挂<改变摄像头背景颜色>(物体("改变摄像头背景颜色", null, typeof(BoxCollider)));
        背景.摄像头 = 摄像头;
        背景.新的BackGroundColor = new Color32(20, 30, 60, 255);
        背景.渐变所需的时间 = 1f;
        var 雾 = 挂<改变雾>(物体("改变雾", null, typeof(BoxCollider)));
        雾.Fog = true;
        雾.Mode = FogMode.Linear;
        雾.Color = new Color(0.8f, 0.7f, 0.6f);
        雾.Linear的End = 60;
        雾.当BoxCollider或Rigbody碰到此BoxCollider时等待多少时间后执行 = 0.5f;
        雾.从这之前雾的设置改变以上为以上数据需要多少时间 = 1f;
        var 改光 = 挂<改变光>(物体("改变光", null, typeof(BoxCollider)));
        改光.光 = 光;
        改光.Type = LightType.Point;
        var 材质 = 挂<改变材质颜色>(物体("改变材质颜色", null, typeof(BoxCollider)));
        // The assignment's value is the new material itself, so the zone targets the very material
        // given to the ground's renderer.
        材质.想要改变的材质 = 地面.AddComponent<MeshRenderer>().material = new Material { name = "地面" };
        材质.选取修改之后的颜色 = new Color32(200, 120, 40, 255);
        材质.改变所需的时间 = 1f;
        var 平台 = 物体("平台", null, typeof(BoxCollider));
        平台.transform.position = new Vector3(0, -0.5f, 80);
        var 改坐标 = 挂<改变坐标>(物体("改变坐标", null, typeof(BoxCollider)));
        改坐标.想要改变坐标的物体 = 平台;
        // The platform moves from z 80 to z 85 over 1 second.
        改坐标.输入修改之后的坐标 = new Vector3(0, -0.5f, 85);
        改坐标.改变所需的时间 = 1f;
        var 加坐标 = 挂<增加坐标>(物体("增加坐标", null, typeof(BoxCollider)));
        加坐标.想要改变坐标的物体 = 平台;
        加坐标.选择坐标属性 = 增加坐标.坐标属性.旋转;
        // After a 0.5 second wait, 45° is added to the platform's y rotation over 0.5 seconds.
        加坐标.输入想要增加的坐标 = new Vector3(0, 45, 0);
        加坐标.等待之后执行的时间 = 0.5f;
        加坐标.改变所需的时间 = 0.5f;
        var 跳跃 = 挂<线跳跃>(物体("线跳跃", null, typeof(BoxCollider)));
        跳跃.线 = 线物体;
        跳跃.跳跃时间 = 0.5f;
        var 判断 = 挂<判断是否该给予钻石>(物体("判断是否该给予钻石"));
        // The reward diamond is a child of the script that decides whether to give it.
        判断.钻石 = 物体("奖励钻石", 判断.transform);
        挂<决定是否给予钻石>(物体("决定是否给予钻石", null, typeof(BoxCollider))).要判断的钻石体 = 判断;

        // Light, language and sync settings of the level.
        var 光影 = 挂<关卡内光影设定>(物体("关卡内光影设定"));
        光影.PostProcessVolume = 物体("PostProcessVolume");
        var 可视文本 = 挂<关卡内可视文本语言设定>(物体("关卡内可视文本"));
        // Texts and 显示文本 entries pair by index, so each language array needs one string per
        // TextMesh.
        可视文本.文本 = new[] { 挂<TextMesh>(物体("开始牌", 可视文本.transform)) };
        可视文本.语言设定 = new[]
        {
            new 关卡内可视文本语言设定.语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 显示文本 = new[] { "点击转向" } },
            new 关卡内可视文本语言设定.语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 显示文本 = new[] { "Tap to turn" } },
        };
        var UI语言 = 挂<关卡内UI设定语言>(UI物体("关卡内UI设定语言", 画布.transform));
        // Index 0 is the start text on the power-up screen and index 1 the resume text on the
        // pause screen, matching the order of each language's 显示文本.
        UI语言.UI文本 = new[] { 挂<Text>(UI物体("开始文字", UI.选择增强道具界面.transform)), 挂<Text>(UI物体("继续文字", 暂停.UI界面.transform)) };
        UI语言.语言设定 = new[]
        {
            new 关卡内UI设定语言.语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 显示文本 = new[] { "开始", "继续" } },
            new 关卡内UI设定语言.语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 显示文本 = new[] { "Start", "Resume" } },
        };
        var 移位 = 挂<关卡内UI对应语言时修改坐标>(UI物体("关卡内UI对应语言时修改坐标", 画布.transform));
        // Only the start text moves, and only sideways: English puts it 20 further left than
        // Chinese.
        移位.选定的UI物体 = UI语言.UI文本[0].GetComponent<RectTransform>();
        移位.坐标语言 = new[]
        {
            new 关卡内UI对应语言时修改坐标.语言列表 { 语言名_方便查看仅此 = "简体中文", 语言编号 = 0, 当前语言时的坐标 = new Vector3(0, -200, 0) },
            new 关卡内UI对应语言时修改坐标.语言列表 { 语言名_方便查看仅此 = "English", 语言编号 = 1, 当前语言时的坐标 = new Vector3(-20, -200, 0) },
        };
        // Added last, with no fields set and no 补齐.
        挂<关卡内画音同步>(物体("关卡内画音同步"));
    }

    /// <summary>
    /// The revive panel's button: revives at the last crown taken and closes the panel, as its
    /// onClick list in the scene does.
    /// </summary>
    public static void 按下复活按钮()
    {
        // Searching from the end revives at the furthest taken crown: with crowns 0 and 1 taken,
        // crown 1 revives. A destroyed crown counts as false and is skipped.
        for (int i = 皇冠们.Length - 1; i >= 0; i--)
        {
            if (皇冠们[i] && 皇冠们[i].已被获取)
            {
                皇冠们[i].复活();
                break;
            }
        }
        // The flag is cleared even when no crown was taken and nothing revived.
        Object.FindObjectOfType<关卡内UI设定>().是在复活界面 = false;
    }
}
