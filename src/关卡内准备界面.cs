/*
 * Runs the preparation screen. Each frame it shows either the skin panel or the start graphic and
 * button, sets the 引导线 button sprite from 关卡内UI设定.引导线状态, and treats Escape as back. The button
 * handlers set 关卡内UI设定's four panel flags and tween a CanvasGroup alpha with DOTween. Then they
 * Invoke a follow-up after the same delay that settles the flags, so the panels involved stay
 * active while they fade. Button presses shrink the button by 0.3 per axis over 0.125 s, then grow
 * it back.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class 关卡内准备界面 : MonoBehaviour
{
    public GameObject 开始游戏图案;
    public GameObject 开始游戏按钮;

    public GameObject 选择皮肤界面;

    public Sprite 引导线开启中;
    public Sprite 引导线关闭中;

    public Button 引导线;

    public Button 商店;
    public bool 商店界面已显示;

    void Start()
    {
    }

    void Update()
    {
        商店界面显示设定();
        图案();
        // Any Escape press runs the back action, whatever panel is showing.
        if (Input.GetKeyDown(KeyCode.Escape) == true)
        {
            当按下返回按钮时();
        }
    }
    void 商店界面显示设定()
    {
        // The skin panel and the start controls are always shown opposite each other.
        选择皮肤界面.gameObject.SetActive(商店界面已显示);
        开始游戏图案.gameObject.SetActive(!商店界面已显示);
        开始游戏按钮.gameObject.SetActive(!商店界面已显示);

    }
    void 图案()
    {
        // 可添加 hides the button, and the other two states show it with the matching sprite.
        if (FindObjectOfType<关卡内UI设定>().引导线状态 == 关卡内UI设定.增强道具状态.关闭中)
        {
            引导线.gameObject.SetActive(true);
            引导线.GetComponent<Image>().sprite = 引导线关闭中;
        }
        if (FindObjectOfType<关卡内UI设定>().引导线状态 == 关卡内UI设定.增强道具状态.开启中)
        {
            引导线.gameObject.SetActive(true);
            引导线.GetComponent<Image>().sprite = 引导线开启中;
        }
        if (FindObjectOfType<关卡内UI设定>().引导线状态 == 关卡内UI设定.增强道具状态.可添加)
        {
            引导线.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Both flags stay true during the fade so both panels remain active while the boost panel
    /// fades in from 0 over 0.25 seconds.
    /// </summary>
    public void 当按下返回按钮时()
    {

        FindObjectOfType<关卡内UI设定>().是在选择增强道具界面 = true;
        FindObjectOfType<关卡内UI设定>().是在准备界面 = true;
        FindObjectOfType<关卡内UI设定>().是在复活界面 = false;
        FindObjectOfType<关卡内UI设定>().是在结束界面 = false;
        // Setting alpha here first makes the tween below always start from fixed values, even if a
        // panel was mid-fade.
        FindObjectOfType<关卡内UI设定>().准备界面.GetComponent<CanvasGroup>().alpha = 1;
        FindObjectOfType<关卡内UI设定>().选择增强道具界面.GetComponent<CanvasGroup>().alpha = 0;
        DOTween.To(() => FindObjectOfType<关卡内UI设定>().选择增强道具界面.GetComponent<CanvasGroup>().alpha, alpha => FindObjectOfType<关卡内UI设定>().选择增强道具界面.GetComponent<CanvasGroup>().alpha = alpha, 1, 0.25f);
        // After the fade, the follow-up clears 是在准备界面 so only the boost panel stays active, at
        // full alpha.
        Invoke("当按下返回按钮时_0", 0.25f);
    }
    public void 当按下返回按钮时_0()
    {
        FindObjectOfType<关卡内UI设定>().是在选择增强道具界面 = true;
        FindObjectOfType<关卡内UI设定>().是在准备界面 = false;
        FindObjectOfType<关卡内UI设定>().是在复活界面 = false;
        FindObjectOfType<关卡内UI设定>().是在结束界面 = false;
        FindObjectOfType<关卡内UI设定>().准备界面.GetComponent<CanvasGroup>().alpha = 1;
        FindObjectOfType<关卡内UI设定>().选择增强道具界面.GetComponent<CanvasGroup>().alpha = 1;
    }
    public void 当按下开始按钮时()
    {

        // Sets 线.开始了 before the fade, so the run starts at once while the panel fades out.
        FindObjectOfType<线>().开始了 = true;
        FindObjectOfType<关卡内UI设定>().是在选择增强道具界面 = false;
        FindObjectOfType<关卡内UI设定>().是在准备界面 = true;
        FindObjectOfType<关卡内UI设定>().是在复活界面 = false;
        FindObjectOfType<关卡内UI设定>().是在结束界面 = false;
        FindObjectOfType<关卡内UI设定>().准备界面.GetComponent<CanvasGroup>().alpha = 1;
        // The panel stays active through the one-second fade from 1 to 0.
        DOTween.To(() => FindObjectOfType<关卡内UI设定>().准备界面.GetComponent<CanvasGroup>().alpha, alpha => FindObjectOfType<关卡内UI设定>().准备界面.GetComponent<CanvasGroup>().alpha = alpha, 0, 1);
        Invoke("当按下开始按钮时_0", 1f);
    }
    public void 当按下开始按钮时_0()
    {
        FindObjectOfType<关卡内UI设定>().是在选择增强道具界面 = false;
        FindObjectOfType<关卡内UI设定>().是在准备界面 = false;
        FindObjectOfType<关卡内UI设定>().是在复活界面 = false;
        FindObjectOfType<关卡内UI设定>().是在结束界面 = false;
        // Restores alpha to 1 after the panel is hidden, so it is opaque the next time its flag
        // turns it on.
        FindObjectOfType<关卡内UI设定>().准备界面.GetComponent<CanvasGroup>().alpha = 1;

    }
    public void 当按下引导线按钮时()
    {
        // Shrinks from the current scale; for example, a scale of 1 tweens to 0.7 over 0.125 s.
        引导线.GetComponent<RectTransform>().DOScale(new Vector3(引导线.GetComponent<RectTransform>().localScale.x - 0.3f, 引导线.GetComponent<RectTransform>().localScale.y - 0.3f, 引导线.GetComponent<RectTransform>().localScale.z - 0.3f), 0.125f);
        // Only 开启中 and 关闭中 swap; in 可添加 the state is left unchanged.
        if (FindObjectOfType<关卡内UI设定>().引导线状态 == 关卡内UI设定.增强道具状态.开启中)
        {
            FindObjectOfType<关卡内UI设定>().引导线状态 = 关卡内UI设定.增强道具状态.关闭中;
        }
        else if (FindObjectOfType<关卡内UI设定>().引导线状态 == 关卡内UI设定.增强道具状态.关闭中)
        {
            FindObjectOfType<关卡内UI设定>().引导线状态 = 关卡内UI设定.增强道具状态.开启中;
        }
        // Fires when the shrink ends, so the grow step reads about 0.7 and tweens back to about 1.
        Invoke("当按下引导线按钮时_动画2", 0.125f);
    }
    void 当按下引导线按钮时_动画2()
    {
        // The scale is read at call time, so the pair restores the start scale only if the shrink
        // has finished.
        引导线.GetComponent<RectTransform>().DOScale(new Vector3(引导线.GetComponent<RectTransform>().localScale.x + 0.3f, 引导线.GetComponent<RectTransform>().localScale.y + 0.3f, 引导线.GetComponent<RectTransform>().localScale.z + 0.3f), 0.125f);
    }

    public void 当按下商店按钮时()
    {
        商店.GetComponent<RectTransform>().DOScale(new Vector3(商店.GetComponent<RectTransform>().localScale.x - 0.3f, 商店.GetComponent<RectTransform>().localScale.y - 0.3f, 商店.GetComponent<RectTransform>().localScale.z - 0.3f), 0.125f);
        // The toggled flag is applied by 商店界面显示设定 on the next Update.
        商店界面已显示 = !商店界面已显示;
        Invoke("当按下商店按钮时_动画2", 0.125f);
    }
    void 当按下商店按钮时_动画2()
    {
        商店.GetComponent<RectTransform>().DOScale(new Vector3(商店.GetComponent<RectTransform>().localScale.x + 0.3f, 商店.GetComponent<RectTransform>().localScale.y + 0.3f, 商店.GetComponent<RectTransform>().localScale.z + 0.3f), 0.125f);
    }

    public void 在商店界面时当在空白处按下鼠标时()
    {
        // Toggles the same flag with no button animation.
        商店界面已显示 = !商店界面已显示;
    }
}
