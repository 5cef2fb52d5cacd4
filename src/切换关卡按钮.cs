/*
 * Steps the selected level index left or right. It then points the enter button at that level's
 * scene and restarts the music with the level's clip.
 */
using DG.Tweening;
using UnityEngine;

public class 切换关卡按钮 : MonoBehaviour
{
    public enum 切换
    {
        是左按钮, 是右按钮
    }

    public 切换 选择按钮方向;

    [HideInInspector] public bool 设定颜色完毕;
    [HideInInspector] public 选择关卡界面设定 UI;

    void Start()
    {
        UI = FindObjectOfType<选择关卡界面设定>();
    }

    void 设定进入关卡ID()
    {
        UI.进入关卡按钮.要切换的场景 = UI.关卡合集[选择关卡界面设定.关卡ID].场景ID;
    }

    void 设定背景颜色()
    {
        // Tweens the camera colour to the level's 背景颜色 over 0.5 seconds.
        UI.摄像头.DOColor(UI.关卡合集[选择关卡界面设定.关卡ID].背景颜色, 0.5f);
        设定颜色完毕 = true;
    }

    public void 左按钮选我()
    {
        if (选择按钮方向 == 切换.是左按钮)
        {
            设定颜色完毕 = false;

            // The index is clamped at the first level. At either end the index and colour stay as
            // they are, but the enter target and the music are still reapplied.
            if (选择关卡界面设定.关卡ID > 0)
            {
                选择关卡界面设定.关卡ID--;
                设定背景颜色();
            }
        }

        设定进入关卡ID();
        播放音乐();
    }

    public void 右按钮选我()
    {
        if (选择按钮方向 == 切换.是右按钮)
        {
            设定颜色完毕 = false;

            if (选择关卡界面设定.关卡ID < UI.关卡合集.Length - 1)
            {
                选择关卡界面设定.关卡ID++;
                设定背景颜色();
            }
        }

        设定进入关卡ID();
        播放音乐();
    }

    void 播放音乐()
    {
        UI.音乐.clip = UI.关卡合集[选择关卡界面设定.关卡ID].音乐;
        UI.音乐.Play();
    }
}
