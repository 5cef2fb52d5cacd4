/*
 * Handles leaving the revive screen. It zeroes 线's crown count, calls 线.游戏结束, and cross-fades from
 * the revive panel to the end panel over 0.5 s. It then clears the revive flag so that only the
 * end panel stays active.
 */
using UnityEngine;
using DG.Tweening;

public class 关卡内复活界面 : MonoBehaviour
{
    public void 当按下返回按钮时()
    {
        // Going back gives up the revive: the run ends as a death with no crown left.
        线 线 = FindObjectOfType<线>();
        // The count is zeroed before 游戏结束 runs, so that call sees no crowns.
        线.目前皇冠数 = 0;
        线.游戏结束(false, true);
        关卡内UI设定 UI = FindObjectOfType<关卡内UI设定>();
        UI.是在选择增强道具界面 = false;
        UI.是在准备界面 = false;
        // Both flags stay true so both panels remain active during the cross-fade.
        UI.是在复活界面 = true;
        UI.是在结束界面 = true;
        UI.复活界面.GetComponent<CanvasGroup>().alpha = 1;
        UI.结束界面.GetComponent<CanvasGroup>().alpha = 0;
        DOTween.To(() => UI.复活界面.GetComponent<CanvasGroup>().alpha, alpha => UI.复活界面.GetComponent<CanvasGroup>().alpha = alpha, 0, 0.5f);
        DOTween.To(() => UI.结束界面.GetComponent<CanvasGroup>().alpha, alpha => UI.结束界面.GetComponent<CanvasGroup>().alpha = alpha, 1, 0.5f);
        // Matches the 0.5 s tweens, so the revive panel is deactivated only after it is fully
        // transparent.
        Invoke("当按下返回按钮时_执行2", 0.5f);
    }
    void 当按下返回按钮时_执行2()
    {
        关卡内UI设定 UI = FindObjectOfType<关卡内UI设定>();
        UI.是在选择增强道具界面 = false;
        UI.是在准备界面 = false;
        UI.是在复活界面 = false;
        UI.是在结束界面 = true;
    }
}
