/*
 * Drives the settings tab button. Selecting it sets the 下方状态栏 tab flags to settings and restarts
 * the current level's music. The two state methods tween the button between its open and closed
 * layouts over 0.25 s, using the references Start finds.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
public class 设置 : MonoBehaviour
{// 为注释中文
    public Vector2 开启中坐标, 关闭中坐标;
    public Vector3 开启中大小, 关闭中大小;
    public Sprite 开启中图片, 关闭中图片;
    [HideInInspector]
    public 下方状态栏 Lower;

    private 选择关卡界面设定 UI;

    void Start()
    {
        Lower = FindObjectOfType<下方状态栏>(); //找到它
        UI = FindObjectOfType<选择关卡界面设定>(); //找到UI(选择关卡界面设定)
    }

    public void 如果非此按钮引用()
    {
        GetComponent<Button>().enabled = true;
        GetComponent<RectTransform>().DOAnchorPos(关闭中坐标, 0.25F);
        GetComponent<RectTransform>().DOScale(关闭中大小, 0.25F);
        GetComponent<Image>().sprite = 关闭中图片;
    }
    public void 如果是此按钮引用()
    {
        // Disabled while open so it can't be pressed again; 如果非此按钮引用 re-enables it.
        GetComponent<Button>().enabled = false;
        GetComponent<RectTransform>().DOAnchorPos(开启中坐标, 0.25F);
        GetComponent<RectTransform>().DOScale(开启中大小, 0.25F);
        GetComponent<Image>().sprite = 开启中图片;
        Lower.GetComponent<RectTransform>().
            DOAnchorPos(Lower.是设置坐标, 0.25F); //移动到是设置坐标
    }
    public void 选我()
    {
        // Exactly one flag is left true, which the currency close button relies on when it picks
        // the screen to reopen.
        Lower.是旅程 = false;
        Lower.是挑战 = false;
        Lower.是商店 = false;
        Lower.是徽章 = false;
        Lower.是设置 = true;
        播放音乐();
    }

    private void 播放音乐() //播放♫音乐
    {
        UI.音乐.clip = UI.关卡合集[选择关卡界面设定.关卡ID].音乐;
        UI.音乐.Play();
    }
}
