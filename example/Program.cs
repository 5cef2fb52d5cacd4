/*
 * Drives one run through all three kinds of scene and prints each step through 说, whose prefix is
 * the active scene's build index. It frames the start-up scene until the build index changes,
 * logging only new progress texts. On level select it steps the cards, unlocks card 0 with gems if
 * it is locked, and enters the level. There it presses both start buttons, clicks three times,
 * triggers diamonds, a crown and the three pyramid zones, and quits. The two formatters read the
 * static 选择关卡界面设定.关卡ID and PlayerPrefs.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

/// <summary>
/// The start: registers the scenes, loads scene 0 and plays one short session through the player
/// loop as a user would, printing a line a step with what the scripts computed.
/// </summary>
public static class Program
{
    public static void Main()
    {
        场景.注册();
        Host.LoadScene(场景.启动);
        var 加载 = Object.FindObjectOfType<进入游戏时加载>();
        string 上次 = null;
        while (SceneManager.GetActiveScene().buildIndex == 场景.启动)
        {
            Host.Frame();
            // 加载 is tested as a Unity object, so a destroyed loader counts as false. A line is
            // printed only when the progress text differs from the last one printed.
            if (加载 && 加载.进度条文字.text != 上次)
                说("加载", (上次 = 加载.进度条文字.text) + " 进度条 " + 加载.要填充的进度条.fillAmount.ToString("0.00"));
        }
        Host.Frames(2);
        var UI = Object.FindObjectOfType<选择关卡界面设定>();
        说("选择关卡", 关卡卡片(UI));

        UI.右边按钮.右按钮选我();
        Host.Seconds(0.5f);
        说("向右", 关卡卡片(UI));
        UI.左边按钮.左按钮选我();
        Host.Seconds(0.5f);
        说("向左", 关卡卡片(UI));
        // One more left press runs only when the right-then-left pair did not bring 关卡ID back to
        // 0.
        if (选择关卡界面设定.关卡ID != 0)
        {
            UI.左边按钮.左按钮选我();
            Host.Seconds(0.5f);
            说("向左", 关卡卡片(UI));
        }
        if (UI.关卡合集[0].是否解锁 == 0)
        {
            UI.用宝石解锁关卡选我();
            Host.Frame();
            说("解锁", 关卡卡片(UI) + " 解锁 " + UI.关卡合集[0].是否解锁);
        }
        UI.进入关卡按钮.选我();
        Host.Frames(2);

        var 线 = Object.FindObjectOfType<线>();
        说("进入关卡", 关卡状态(线));
        Object.FindObjectOfType<关卡内选择增强道具界面>().按下开始按钮时();
        Host.Seconds(1.5f);
        var UI设定 = Object.FindObjectOfType<关卡内UI设定>();
        说("增强道具界面 开始", "准备界面 " + UI设定.准备界面.activeSelf + " 选择增强道具界面 " + UI设定.选择增强道具界面.activeSelf);
        Object.FindObjectOfType<关卡内准备界面>().当按下开始按钮时();
        Host.Seconds(1.5f);
        说("准备界面 开始", 关卡状态(线));

        for (int i = 0; i < 3; i++)
        {
            Host.Click();
            Host.Seconds(0.5f);
            说("点击转向", "朝向 " + 线.transform.eulerAngles + " 位置 " + 线.transform.position + " 线尾 " + 线.Way.Count);
        }
        // The range takes the first three diamonds in the order FindObjectsOfType returns them;
        // with fewer than three it throws.
        foreach (var 钻石 in Object.FindObjectsOfType<钻石>()[..3]) Host.Trigger(线.gameObject, 钻石.gameObject);
        Host.Frame();
        说("钻石", 关卡状态(线));
        Host.Trigger(线.gameObject, 关卡场景.皇冠们[0].gameObject);
        Host.Frame();
        说("皇冠", 关卡状态(线));
        Host.Trigger(线.gameObject, 关卡场景.金字塔门口);
        Host.Trigger(线.gameObject, 关卡场景.金字塔开门区);
        Host.Seconds(1.5f);
        Host.Trigger(线.gameObject, 关卡场景.金字塔内部);
        Host.Seconds(1f);
        var 结束 = Object.FindObjectOfType<关卡内结束界面>();
        说("金字塔", 关卡状态(线) + " 结束界面 " + 结束.展示关卡名.text + " " + 结束.展示进度.text + " " + 结束.展示钻石.text
            + " 透明度 " + UI设定.结束界面.GetComponent<CanvasGroup>().alpha.ToString("0.00"));

        Object.FindObjectOfType<关卡内暂停界面>().退出游戏();
        Host.Seconds(1.2f);
        UI = Object.FindObjectOfType<选择关卡界面设定>();
        // The record is read under the key stored in the selected card's 百分比 field, while 关卡状态
        // builds its key from 该场景编号 plus "百分比".
        说("回到选择关卡", 关卡卡片(UI) + " 记录 " + PlayerPrefs.GetInt(UI.关卡合集[选择关卡界面设定.关卡ID].百分比) + "%");
    }

    private static void 说(string 步骤, string 内容) =>
        Console.WriteLine($"[场景 {SceneManager.GetActiveScene().buildIndex}] {步骤}: {内容}");

    private static string 关卡卡片(选择关卡界面设定 UI) =>
        $"关卡 {选择关卡界面设定.关卡ID} {UI.关卡文字.text} {UI.百分比文字.text} 钻石 {UI.钻石文字.text} 皇冠 {UI.目前皇冠数} "
        + $"方块 {UI.货币.方块} 宝石 {UI.货币.宝石}";

    private static string 关卡状态(线 线) =>
        $"{线.目前百分比}% 钻石 {线.目前钻石数} 皇冠 {线.目前皇冠数} 方块 {Object.FindObjectOfType<关卡内货币>().方块} "
        + $"宝石 {Object.FindObjectOfType<关卡内货币>().宝石} 记录 {PlayerPrefs.GetInt(线.该场景编号 + "百分比")}%";
}
