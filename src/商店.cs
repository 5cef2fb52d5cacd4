/*
 * Shop tab of the bottom bar. 选我 makes 商店 the only true flag in 下方状态栏. That bar's Update then
 * calls 如果是此按钮引用 here every frame, and 如果非此按钮引用 while another tab is chosen.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 商店 : MonoBehaviour
{
    public Vector2 开启中坐标;
    public Vector2 关闭中坐标;
    public Vector3 开启中大小;
    public Vector3 关闭中大小;
    public Sprite 开启中图片;
    public Sprite 关闭中图片;

    [HideInInspector] public 下方状态栏 Lower;
    private 选择关卡界面设定 UI;

    void Start()
    {
        Lower = FindObjectOfType<下方状态栏>();
        UI = FindObjectOfType<选择关卡界面设定>();
    }

    public void 如果非此按钮引用()
    {
        GetComponent<Button>().enabled = true;
        GetComponent<RectTransform>().DOAnchorPos(关闭中坐标, 0.25f);
        GetComponent<RectTransform>().DOScale(关闭中大小, 0.25f);
        GetComponent<Image>().sprite = 关闭中图片;
    }

    public void 如果是此按钮引用()
    {
        // Disabling the Button stops the selected tab from being pressed again. The 0.25 s tweens
        // move and scale the tab to its open layout and also slide the whole bar to 是商店坐标.
        GetComponent<Button>().enabled = false;
        GetComponent<RectTransform>().DOAnchorPos(开启中坐标, 0.25f);
        GetComponent<RectTransform>().DOScale(开启中大小, 0.25f);
        GetComponent<Image>().sprite = 开启中图片;
        Lower.GetComponent<RectTransform>().DOAnchorPos(Lower.是商店坐标, 0.25f);
    }

    public void 选我()
    {
        Lower.是旅程 = false;
        Lower.是挑战 = false;
        Lower.是商店 = true;
        Lower.是徽章 = false;
        Lower.是设置 = false;
        播放音乐();
    }

    void 播放音乐()
    {
        UI.音乐.clip = UI.关卡合集[选择关卡界面设定.关卡ID].音乐;
        UI.音乐.Play();
    }
}
