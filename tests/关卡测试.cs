/*
 * Drives the first level through its run with xunit facts. Each fact enters the scene, mostly
 * through 开局, and feeds clicks, collisions and triggers through Host while advancing time. It then
 * asserts on the 线 object, the panels of 关卡内UI设定 and the PlayerPrefs records "2百分比", "2钻石" and
 * "2皇冠". 开局 and 开始 give the order the level needs before play: the power-up screen's start, then
 * the ready screen's start. Several facts run a second round by calling 开局 again, and PlayerPrefs
 * values written before that call, such as "爱心", choose which branch the round takes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class 关卡测试 : 测试基础
{
    /// <summary>Enters the first level with 15 blocks and starts a run.</summary>
    static 线 开局()
    {
        // Fifteen 方块 are stored before entering; G1 expects 14 after the ready screen, so starting
        // a run spends one.
        PlayerPrefs.SetInt("方块", 15);
        进入(场景.第一关);
        return 开始();
    }

    /// <summary>The power-up screen's start, then the ready screen's start.</summary>
    static 线 开始()
    {
        // G1 shows the 线 object holding its spawn position for 2 s after this first call, so
        // movement only begins after the ready screen's start.
        Object.FindObjectOfType<关卡内选择增强道具界面>().按下开始按钮时();
        Host.Seconds(1.5f);
        Object.FindObjectOfType<关卡内准备界面>().当按下开始按钮时();
        Host.Seconds(1.5f);
        // The returned 线 belongs to the freshly entered scene, and the facts keep using it until
        // their next 开局.
        return Object.FindObjectOfType<线>();
    }

    /// <summary>
    /// Looked up on every use, so after a second 进入 it returns the newly loaded scene's object.
    /// </summary>
    static 关卡内UI设定 UI => Object.FindObjectOfType<关卡内UI设定>();
    /// <summary>
    /// Matches the exact name, so spawned copies are counted with their "(Clone)" suffix; for
    /// example, 数("死亡效果(Clone)") is 2 after a crash with no revive.
    /// </summary>
    static int 数(string 名) => Object.FindObjectsOfType<GameObject>().Count(o => o.name == 名);
    /// <summary>
    /// Compares only red, green and blue through 近似, so alpha plays no part in the check.
    /// </summary>
    static void 同色(Color 期望, Color 实际) => 近似(new Vector3(期望.r, 期望.g, 期望.b), new Vector3(实际.r, 实际.g, 实际.b));

    /// <summary>Stay messages inside each frame, as physics sends them while two objects touch.</summary>
    class 接触中 : MonoBehaviour
    {
        public GameObject a, b;
        /// <summary>
        /// Update runs each frame while the helper exists, so the Stay repeats until the helper is
        /// destroyed, as G9 does right after its frame.
        /// </summary>
        void Update() => Host.Trigger(a, b, "Stay");
    }

    [Fact]
    public void G1_线前进点击转向线尾生长()
    {
        PlayerPrefs.SetInt("方块", 15);
        进入(场景.第一关);
        var 线 = Object.FindObjectOfType<线>();
        var 出生点 = 线.transform.position;
        Object.FindObjectOfType<关卡内选择增强道具界面>().按下开始按钮时();
        Host.Seconds(2f);
        // Two seconds after the power-up screen's start the position is unchanged: that screen
        // alone does not start the run.
        近似(出生点, 线.transform.position);
        Object.FindObjectOfType<关卡内准备界面>().当按下开始按钮时();
        Host.Seconds(1.5f);
        Assert.Equal(14, Object.FindObjectOfType<关卡内货币>().方块);
        Assert.True(线.音乐.isPlaying);
        var 起点 = 线.transform.position;
        int 百分比 = 线.目前百分比;
        Host.Seconds(1f);
        // One second moves 5 units along z and raises 目前百分比 by 5, so on this stretch the rate is 5
        // units and 5 percent per second.
        近似(起点 + new Vector3(0, 0, 5), 线.transform.position);
        Assert.Equal(百分比 + 5, 线.目前百分比);

        int 段数 = 线.Way.Count;
        Host.Click();
        Host.Frame();
        // One click plus one frame is enough to turn the heading to 90 degrees and add one entry
        // to Way.
        Assert.Equal(90f, 线.transform.eulerAngles.y, 1);
        Assert.Equal(段数 + 1, 线.Way.Count);
        起点 = 线.transform.position;
        float 长 = 线.线身.transform.localScale.z;
        Host.Seconds(1f);
        近似(起点 + new Vector3(5, 0, 0), 线.transform.position);
        // After the turn, one second moves 5 along x and lengthens 线身's local z scale by the same
        // 5, so the body grows by the distance travelled.
        Assert.Equal(长 + 5, 线.线身.transform.localScale.z, 2);
        // Turning spends no 方块.
        Assert.Equal(14, Object.FindObjectOfType<关卡内货币>().方块);
    }

    [Fact]
    public void G2_撞墙无皇冠时结束保存_有皇冠时停住等复活()
    {
        var 线 = 开局();
        Host.Collide(线.gameObject, 关卡场景.墙);
        // Without a crown, the crash ends the run on the same step: the flags are set, the body is
        // frozen, two 死亡效果 clones spawn and the percentage is saved at once.
        Assert.True(线.死亡 && 线.结束了 && !线.开始了);
        Assert.Equal(RigidbodyConstraints.FreezeAll, 线.GetComponent<Rigidbody>().constraints);
        Assert.Equal(2, 数("死亡效果(Clone)"));
        Assert.True(线.目前百分比 > 0);
        Assert.Equal(线.目前百分比, PlayerPrefs.GetInt("2百分比"));
        var 位置 = 线.transform.position;
        Host.Seconds(0.5f);
        Assert.True(UI.结束界面.activeSelf);
        Assert.Equal(1f, UI.结束界面.GetComponent<CanvasGroup>().alpha, 2);
        Assert.False(UI.复活界面.activeSelf);
        Host.Seconds(2.5f);
        近似(位置, 线.transform.position);
        // Three seconds after the crash the position has not moved and the music has faded to 0.
        Assert.Equal(0f, 线.音乐.volume, 3);

        // A crown and a heart left: the revive panel waits and the run stands.
        PlayerPrefs.SetInt("爱心", 1);
        线 = 开局();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Collide(线.gameObject, 关卡场景.墙);
        (位置, int 百分比, float 长) = (线.transform.position, 线.目前百分比, 线.线身.transform.localScale.z);
        // This click during the wait must neither turn nor move the 线 object: the asserts after it
        // expect the same position, heading 0, and unchanged percentage and body length.
        Host.Click();
        Host.Seconds(2f);
        Assert.True(UI.复活界面.activeSelf);
        Assert.False(线.结束了 || UI.结束界面.activeSelf);
        近似(位置, 线.transform.position);
        Assert.Equal(0f, 线.transform.eulerAngles.y, 1);
        Assert.Equal((百分比, 长), (线.目前百分比, 线.线身.transform.localScale.z));
    }

    [Fact]
    public void G3_钻石紫色方块与奖励钻石()
    {
        var 线 = 开局();
        var 钻石 = Object.FindObjectsOfType<钻石>();
        Host.Trigger(线.gameObject, 钻石[0].gameObject);
        // A trigger from 地面 leaves 钻石[1] active and the count at 1, so only contact with the 线
        // object collects.
        Host.Trigger(关卡场景.地面, 钻石[1].gameObject);
        Assert.Equal(1, 线.目前钻石数);
        Assert.False(钻石[0].gameObject.activeSelf);
        Assert.True(钻石[1].gameObject.activeSelf);
        Assert.Equal(1, 数("钻石碎片(Clone)"));
        Assert.Equal(1, 数("圆圈效果(Clone)"));

        var 紫色 = Object.FindObjectOfType<紫色方块>();
        Host.Trigger(线.gameObject, 紫色.gameObject);
        Assert.False(紫色.gameObject.activeSelf);
        Assert.Equal(2, 数("圆圈效果(Clone)"));
        // The purple block spawns a second 圆圈效果 but adds no 钻石.
        Assert.Equal(1, 线.目前钻石数);
        Host.Seconds(8f);
        // Eight seconds later no 圆圈效果 or 钻石碎片 clone remains.
        Assert.Equal(0, 数("圆圈效果(Clone)") + 数("钻石碎片(Clone)"));

        var 奖励 = Object.FindObjectOfType<判断是否该给予钻石>().钻石;
        var 区 = Object.FindObjectOfType<决定是否给予钻石>().gameObject;
        Assert.False(奖励.activeSelf);
        // A Stay from the 线 object shows the reward 钻石 after one frame, and a Stay from 地面 hides
        // it again, so the zone reacts to which object is inside.
        Host.Trigger(线.gameObject, 区, "Stay");
        Host.Frame();
        Assert.True(奖励.activeSelf);
        Host.Trigger(关卡场景.地面, 区, "Stay");
        Host.Frame();
        Assert.False(奖励.activeSelf);
    }

    [Fact]
    public void G4_皇冠记点撞墙后复活回到皇冠()
    {
        PlayerPrefs.SetInt("方块", 15);
        PlayerPrefs.SetInt("爱心", 1);
        进入(场景.第一关);
        UI.引导线状态 = 关卡内UI设定.增强道具状态.开启中; // bought and on at the power-up screen
        var 线 = 开始();
        var 皇冠 = 关卡场景.皇冠们[0];
        var 标记 = 皇冠.请绑定对应的皇冠标记.GetComponent<MeshRenderer>();
        Host.Trigger(线.gameObject, 皇冠.gameObject);
        Assert.Equal(1, 线.目前皇冠数);
        // Collecting hides the crown's model and disables its collider, so a second trigger leaves
        // the count at 1.
        Assert.False(皇冠.皇冠的模型.activeSelf || 皇冠.GetComponent<BoxCollider>().enabled);
        Host.Trigger(线.gameObject, 皇冠.gameObject);
        Assert.Equal(1, 线.目前皇冠数);
        // The marker's material switches between 2.9 s and 3.1 s after the pickup.
        Host.Seconds(2.9f);
        Assert.Equal("未获取皇冠", 标记.material.name);
        Host.Seconds(0.2f);
        Assert.Equal("已获取皇冠", 标记.material.name);

        var 钻石 = Object.FindObjectOfType<钻石>();
        var 引导 = Object.FindObjectsOfType<引导线>()[1];
        Host.Trigger(线.gameObject, 钻石.gameObject);
        Host.Trigger(线.gameObject, 引导.gameObject, "Stay");
        Host.Collide(线.gameObject, 关卡场景.墙);
        Host.Seconds(2f);
        Assert.True(UI.复活界面.activeSelf);
        Assert.False(UI.结束界面.activeSelf || 线.结束了);

        // Called directly instead of through the revive button; the asserts after it expect the
        // pickups taken after the crown to be restored and both counters zeroed.
        皇冠.复活();
        近似(new Vector3(0, 0.5f, 15), 线.transform.position);
        Assert.Empty(线.Way);
        Assert.Equal(0, 数("线的尾巴(Clone)"));
        Assert.Equal(0, 线.目前皇冠数);
        Assert.Equal(0, 线.目前钻石数);
        Assert.True(钻石.gameObject.activeSelf && 引导.gameObject.activeSelf);
        Assert.Equal("未获取皇冠", 标记.material.name);
        Assert.False(皇冠);
        Assert.False(线.死亡);
        Assert.NotEqual(RigidbodyConstraints.FreezeAll, 线.GetComponent<Rigidbody>().constraints);
        int 百分比 = 线.目前百分比;
        Host.Click();
        Host.Seconds(1f);
        // A click and then one second moves the object 5 along +x from (0, 0.5, 15): after the
        // revive the heading starts at 0, and the first click turns it to 90 again.
        近似(new Vector3(5, 0.5f, 15), 线.transform.position);
        Assert.Equal(百分比 + 5, 线.目前百分比);
    }

    [Fact]
    public void G5_金字塔等待后通关记录百分百()
    {
        var 线 = 开局();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Click();
        // This click turns the heading to 90 before the pyramid.
        Host.Frame();
        var 摄像机 = Object.FindObjectOfType<跟随摄像机>();
        var 结束 = Object.FindObjectOfType<结束坐标>();
        int 段数 = 线.Way.Count;
        Host.Trigger(线.gameObject, 关卡场景.金字塔门口);
        // Entering 金字塔门口 adds two Way entries and hands the camera to 结束.线最后位置, at distance 30 and
        // X坐标 30.
        Assert.Equal(段数 + 2, 线.Way.Count);
        Assert.Same(结束.线最后位置, 摄像机.要跟随的物体);
        Assert.Equal(30f, 摄像机.从要跟随的物体到这个摄像机的距离);
        Assert.Equal(30f, 摄像机.X坐标);
        // The heading was 90 before 金字塔门口, yet both clicks leave it at 0, whereas working turns
        // would give 90 and then 0; input no longer turns it.
        for (int i = 0; i < 2; i++)
        {
            Host.Click();
            Host.Frame();
            Assert.Equal(0f, 线.transform.eulerAngles.y, 1);
        }

        var 门 = Object.FindObjectOfType<金字塔开门>();
        Host.Trigger(线.gameObject, 关卡场景.金字塔开门区);
        Host.Trigger(线.gameObject, 关卡场景.金字塔内部);
        (int 百分比, var 位置) = (线.目前百分比, 线.transform.position);
        Host.Seconds(0.5f);
        Assert.Equal(百分比, 线.目前百分比);
        近似(位置, 线.transform.position);
        Assert.Equal(-2f, 门.左门.transform.position.x, 2);
        Assert.Equal(2f, 门.右门.transform.position.x, 2);
        Assert.False(UI.结束界面.activeSelf || PlayerPrefs.HasKey("2百分比"));

        // By 1.1 s the run is complete: 100 percent and one crown are saved and the 皇冠1 clip sits
        // on an AudioSource. The end panel reaches full alpha one second later.
        Host.Seconds(0.6f);
        Assert.Equal(100, 线.目前百分比);
        Assert.Equal(100, PlayerPrefs.GetInt("2百分比"));
        Assert.Equal(1, PlayerPrefs.GetInt("2皇冠"));
        Assert.Contains(Object.FindObjectsOfType<AudioSource>(), a => a.clip && a.clip.name == "皇冠1");
        Host.Seconds(1f);
        Assert.True(UI.结束界面.activeSelf);
        Assert.Equal(1f, UI.结束界面.GetComponent<CanvasGroup>().alpha, 2);
    }

    [Fact]
    public void G6_死亡区强制死亡显示结束界面()
    {
        var 线 = 开局();
        var 结束 = Object.FindObjectOfType<结束坐标>();
        // The 死亡区 trigger ends the run at once and hands the camera to 线最后位置, which then stays
        // put.
        Host.Trigger(线.gameObject, 关卡场景.死亡区);
        Assert.True(线.死亡 && 线.结束了);
        Assert.Same(结束.线最后位置, Object.FindObjectOfType<跟随摄像机>().要跟随的物体);
        Assert.Equal(线.目前百分比, PlayerPrefs.GetInt("2百分比"));
        var 位置 = 结束.线最后位置.position;
        Host.Seconds(0.5f);
        近似(位置, 结束.线最后位置.position);
        Assert.True(UI.结束界面.activeSelf);
        Assert.Equal(1f, UI.结束界面.GetComponent<CanvasGroup>().alpha, 2);
        // At 0.5 s the music is mid-fade, between 0.1 and 0.9, against 0 three seconds after the
        // wall crash in G2.
        Assert.InRange(线.音乐.volume, 0.1f, 0.9f);

        // A revive left: the revive panel alone, and the line stands.
        PlayerPrefs.SetInt("爱心", 1);
        线 = 开局();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Trigger(线.gameObject, 关卡场景.死亡区);
        位置 = 线.transform.position;
        Host.Seconds(1f);
        Assert.True(UI.复活界面.activeSelf);
        Assert.False(UI.结束界面.activeSelf || 线.结束了);
        近似(位置, 线.transform.position);
    }

    [Fact]
    public void G7_摄像机跟随线并随区域改变()
    {
        var 线 = 开局();
        var 摄像机 = Object.FindObjectOfType<跟随摄像机>().transform;
        // The crash stops the 线 object first, so the camera is checked against a still target.
        Host.Collide(线.gameObject, 关卡场景.墙);
        Host.Seconds(8f);
        // After 8 s the camera sits 20 units back along its view from the 线 object and is rotated
        // (45, 45, 0), within 0.05.
        近似(线.transform.position + Quaternion.Euler(45, 45, 0) * new Vector3(0, 0, -20), 摄像机.position, 0.05f);
        近似(new Vector3(45, 45, 0), 摄像机.eulerAngles);

        // One Stay in 改变跟随摄像头 changes the camera's distance to 25 and its angle to (60, 45, 0).
        Host.Trigger(线.gameObject, Object.FindObjectOfType<改变跟随摄像头>().gameObject, "Stay");
        Host.Seconds(8f);
        近似(线.transform.position + Quaternion.Euler(60, 45, 0) * new Vector3(0, 0, -25), 摄像机.position, 0.05f);
        近似(new Vector3(60, 45, 0), 摄像机.eulerAngles, 0.05f);
    }

    [Fact]
    public void G8_场景触发器改变背景雾光材质坐标与跳跃()
    {
        var 线 = 开局().gameObject;
        // Returns the GameObject of the first component of type T found in the scene.
        GameObject 区<T>() where T : Component => Object.FindObjectOfType<T>().gameObject;
        var 加坐标 = Object.FindObjectOfType<增加坐标>();
        var 平台 = 加坐标.想要改变坐标的物体.transform;
        加坐标.重复执行 = true; // as the Inspector may set it
        foreach (var g in new[] { 区<改变摄像头背景颜色>(), 区<改变雾>(), 区<改变光>(), 区<改变坐标>(), 加坐标.gameObject, 区<线跳跃>() })
        {
            Host.Trigger(线, g); // physics sends Enter, then Stay each step the line stays inside
            Host.Trigger(线, g, "Stay");
            Host.Trigger(线, g, "Stay");
        }
        Host.Trigger(线, 区<改变材质颜色>());
        // After the 线跳跃 zone, the body's vertical velocity is 0.5.
        Assert.Equal(0.5f, 线.GetComponent<Rigidbody>().velocity.y, 3);
        Assert.Equal(LightType.Point, Object.FindObjectOfType<Light>().type);
        同色(new Color32(255, 244, 214, 255), Object.FindObjectOfType<Light>().color);
        // Without 使用完以后不隐藏, the 增加坐标 zone hides itself after use.
        Assert.False(加坐标.gameObject.activeSelf);
        Host.Seconds(0.4f);
        // At 0.4 s the fog end distance has not yet reached 60; fog, background, material and
        // platform values are checked at 1.5 s.
        Assert.NotEqual(60f, RenderSettings.fogEndDistance);

        Host.Seconds(1.1f);
        Assert.True(RenderSettings.fog);
        Assert.Equal(FogMode.Linear, RenderSettings.fogMode);
        Assert.Equal(60f, RenderSettings.fogEndDistance, 2);
        同色(new Color(0.8f, 0.7f, 0.6f), RenderSettings.fogColor);
        同色(new Color32(20, 30, 60, 255), Object.FindObjectOfType<Camera>().backgroundColor);
        同色(new Color32(200, 120, 40, 255), 关卡场景.地面.GetComponent<MeshRenderer>().material.color);
        // The platform ends at z 85 with yaw 90, starting from the (0, -0.5, 80) position and yaw
        // 0 that 重置 restores.
        近似(new Vector3(0, -0.5f, 85), 平台.position);
        Assert.Equal(90f, 平台.eulerAngles.y, 0);

        加坐标.重置();
        近似(new Vector3(0, -0.5f, 80), 平台.position);
        Assert.Equal(0f, 平台.eulerAngles.y, 1);
        var 改坐标 = Object.FindObjectOfType<改变坐标>();
        Host.Trigger(线, 改坐标.gameObject);
        // 改变坐标 alone moves the platform from z 80 to 85 within 1.1 s.
        Host.Seconds(1.1f);
        近似(new Vector3(0, -0.5f, 85), 平台.position);
        改坐标.重置();
        近似(new Vector3(0, -0.5f, 80), 平台.position);

        // Left shown after use, it adds its offset once for a pass however long the line stays inside.
        加坐标.重复执行 = false;
        Host.Seconds(1.5f); // the running chain adds its last offset and stops
        加坐标.重置();
        加坐标.使用完以后不隐藏 = true;
        加坐标.gameObject.SetActive(true);
        Host.Trigger(线, 加坐标.gameObject);
        // The helper sends a Stay every frame for the 1.5 s that follow; yaw 45 afterwards means
        // one offset was added for the whole pass.
        var 接触 = new GameObject("接触").AddComponent<接触中>();
        (接触.a, 接触.b) = (线, 加坐标.gameObject);
        Host.Seconds(1.5f);
        Assert.True(加坐标.gameObject.activeSelf);
        Assert.Equal(45f, 平台.eulerAngles.y, 0);
    }

    [Fact]
    public void G9_引导线手动自动与制造者()
    {
        PlayerPrefs.SetInt("方块", 15);
        进入(场景.第一关);
        UI.引导线状态 = 关卡内UI设定.增强道具状态.开启中; // bought and on at the power-up screen
        var 线 = 开始().gameObject;
        var 标 = Object.FindObjectsOfType<引导线>();
        // Zeroing the sizes and stepping one frame shows each guide collider restored: to one for
        // 标[0] and to (0.005, 1, 0.05) for 标[1].
        foreach (var 一 in 标) 一.GetComponent<BoxCollider>().size = Vector3.zero;
        Host.Frame();
        Assert.Equal(Vector3.one, 标[0].GetComponent<BoxCollider>().size);
        Assert.Equal(new Vector3(0.005f, 1, 0.05f), 标[1].GetComponent<BoxCollider>().size);
        // A Stay on 标[1] hides it and spawns one 引导线效果, while a Stay on 标[0] without a click
        // leaves it active.
        Host.Trigger(线, 标[1].gameObject, "Stay");
        Host.Trigger(线, 标[0].gameObject, "Stay");
        Assert.False(标[1].gameObject.activeSelf);
        Assert.True(标[0].gameObject.activeSelf);
        Assert.Equal(1, 数("引导线效果(Clone)"));

        var 接触 = new GameObject("接触").AddComponent<接触中>();
        (接触.a, 接触.b) = (线, 标[0].gameObject);
        int 路 = 数("路(Clone)");
        // With a Stay sent each frame, the click takes 标[0]: it hides, a second effect spawns and
        // one new parentless 引导线 appears 0.475 below the 线 object.
        Host.Click();
        Host.Frame();
        // Destroyed after the frame so that no further Stay reaches 标[0].
        Object.Destroy(接触.gameObject);
        Assert.False(标[0].gameObject.activeSelf);
        Assert.Equal(2, 数("引导线效果(Clone)"));
        var 新标 = Object.FindObjectsOfType<引导线>().Where(x => x.transform.parent == null).ToArray();
        Assert.Single(新标);
        近似(线.transform.position + new Vector3(0, -0.475f, 0), 新标[0].transform.position);

        // Holding button 0 for three frames places 路 clones; the newest sits one unit below the
        // tail, with the tail's rotation and a scale of (1.5, 1, tail length + 0.5).
        Host.Hold(0, true);
        Host.Frames(3);
        var 尾 = 线.GetComponent<线>().线身.transform;
        var 最后的路 = Object.FindObjectsOfType<GameObject>().Last(o => o.name == "路(Clone)").transform;
        近似(尾.position + Vector3.down, 最后的路.position);
        Assert.Equal(尾.eulerAngles, 最后的路.eulerAngles);
        近似(new Vector3(1.5f, 1, 尾.localScale.z + 0.5f), 最后的路.localScale);
        Host.Hold(0, false);
        Host.Frames(3);
        // In all there are four more 路 clones than before the click.
        Assert.Equal(路 + 4, 数("路(Clone)"));
    }

    [Fact]
    public void 转向交替且在空中不转不长()
    {
        var 线 = 开局();
        // Each click alternates the heading: 90, then 0, then 90.
        foreach (float 角 in new[] { 90f, 0f, 90f })
        {
            Host.Click();
            Host.Frame();
            Assert.Equal(角, 线.transform.eulerAngles.y, 1);
        }
        // A collision with its own 线身 marks 不在地面; while that holds, a click and ten frames leave
        // the heading, Way and body length unchanged.
        Host.Collide(线.gameObject, 线.线身);
        Assert.True(线.不在地面);
        int 段数 = 线.Way.Count;
        float 长 = 线.线身.transform.localScale.z;
        Host.Click();
        Host.Frames(10);
        Assert.Equal(90f, 线.transform.eulerAngles.y, 1);
        Assert.Equal(段数, 线.Way.Count);
        Assert.Equal(长, 线.线身.transform.localScale.z);

        // Landing on 地面 clears 不在地面 and spawns one 跳跃效果.
        Host.Collide(线.gameObject, 关卡场景.地面);
        Assert.False(线.不在地面);
        Assert.Equal(1, 数("跳跃效果(Clone)"));
        // An Exit from 地面 at ground height keeps the object grounded so turning works again, while
        // the same Exit two units higher sets 不在地面.
        Host.Collide(线.gameObject, 关卡场景.地面, "Exit");
        Assert.False(线.不在地面);
        Host.Click();
        Host.Frame();
        Assert.Equal(0f, 线.transform.eulerAngles.y, 1);
        线.transform.position += Vector3.up * 2; // where a jump would lift it
        Host.Collide(线.gameObject, 关卡场景.地面, "Exit");
        Assert.True(线.不在地面);
    }

    [Fact]
    public void 撞墙有皇冠和爱心时复活否则结束()
    {
        PlayerPrefs.SetInt("爱心", 1);
        var 线 = 开局();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Collide(线.gameObject, 关卡场景.墙);
        // The first crash with a crown and a heart spawns two 死亡效果, shows the revive panel after 1
        // s and writes no record yet.
        Assert.Equal(2, 数("死亡效果(Clone)"));
        Host.Seconds(1f);
        Assert.True(UI.复活界面.activeSelf);
        Assert.False(线.结束了 || UI.结束界面.activeSelf || PlayerPrefs.HasKey("2百分比"));
        关卡场景.按下复活按钮();
        Host.Seconds(6f);
        Host.Collide(线.gameObject, 关卡场景.墙);
        // The second crash spawns one 死亡效果 and ends the run, saving the percentage, and the revive
        // panel is not offered again.
        Assert.Equal(1, 数("死亡效果(Clone)"));
        Assert.True(线.结束了);
        Assert.Equal(线.目前百分比, PlayerPrefs.GetInt("2百分比"));
        Host.Seconds(0.5f);
        Assert.True(UI.结束界面.activeSelf);
        Assert.False(UI.复活界面.activeSelf);

        // A crown but no heart: the run ends, and the crown is not recorded.
        PlayerPrefs.SetInt("爱心", 0);
        线 = 开局();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Collide(线.gameObject, 关卡场景.墙);
        Host.Seconds(0.5f);
        Assert.True(线.结束了 && UI.结束界面.activeSelf);
        Assert.False(UI.复活界面.activeSelf);
        // With no heart, the crown counter is reset to 0 and "2皇冠" stays 0.
        Assert.Equal(0, 线.目前皇冠数);
        Assert.Equal(0, PlayerPrefs.GetInt("2皇冠"));
    }

    [Fact]
    public void 记录只在更高时保存()
    {
        PlayerPrefs.SetInt("2百分比", 50);
        PlayerPrefs.SetInt("2钻石", 2);
        PlayerPrefs.SetInt("2皇冠", 3);
        var 线 = 开局();
        // The [..3] slice needs at least three 钻石 in the level.
        foreach (var 钻石 in Object.FindObjectsOfType<钻石>()[..3]) Host.Trigger(线.gameObject, 钻石.gameObject);
        Host.Collide(线.gameObject, 关卡场景.墙);
        // A crash at 1 to 49 percent leaves the stored 50 in place, while 3 钻石 beat the stored 2
        // and replace it.
        Assert.InRange(线.目前百分比, 1, 49);
        Assert.Equal(50, PlayerPrefs.GetInt("2百分比"));
        Assert.Equal(3, PlayerPrefs.GetInt("2钻石"));

        线 = 开局();
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Trigger(线.gameObject, Object.FindObjectOfType<钻石>().gameObject);
        Host.Trigger(线.gameObject, 关卡场景.金字塔门口);
        Host.Seconds(1.1f);
        // A finish gives 100, which beats 50, but one 钻石 and one crown do not beat the stored 3 of
        // each.
        Assert.Equal(100, PlayerPrefs.GetInt("2百分比"));
        Assert.Equal(3, PlayerPrefs.GetInt("2钻石"));
        Assert.Equal(3, PlayerPrefs.GetInt("2皇冠"));
    }

    [Fact]
    public void 通关在结束等待时间后且皇冠声音按数目()
    {
        foreach (var (皇冠数, 声音) in new[] { (0, null), (2, "皇冠2"), (3, "皇冠3") })
        {
            var 线 = 开局();
            // The [..皇冠数] slice needs at least three crowns in 皇冠们.
            foreach (var 皇冠 in 关卡场景.皇冠们[..皇冠数]) Host.Trigger(线.gameObject, 皇冠.gameObject);
            Object.FindObjectOfType<金字塔>().结束等待时间 = 2f;
            Host.Trigger(线.gameObject, 关卡场景.金字塔门口);
            // With 结束等待时间 at 2 s, at 1.9 s there is neither 通关 nor the end panel and the
            // percentage is between 1 and 99; at 2.1 s both hold and the percentage is 100.
            Host.Seconds(1.9f);
            Assert.False(线.通关 || UI.结束界面.activeSelf);
            Assert.InRange(线.目前百分比, 1, 99);
            Host.Seconds(0.2f);
            Assert.True(线.通关 && UI.结束界面.activeSelf);
            Assert.Equal(100, 线.目前百分比);
            // For N crowns exactly one AudioSource holds the clip "皇冠N"; with 0 crowns none has a
            // name starting with "皇冠", so SingleOrDefault gives null.
            var 放的 = Object.FindObjectsOfType<AudioSource>().Where(a => a.clip && a.clip.name.StartsWith("皇冠"));
            Assert.Equal(声音, 放的.SingleOrDefault()?.clip.name);
            Host.Seconds(1f);
            // A further second leaves the percentage at 100.
            Assert.Equal(100, 线.目前百分比);
        }
    }
}
