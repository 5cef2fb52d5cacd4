/*
 * Finishes a level by playing a crown clip picked from 线.目前皇冠数 and writing 目前百分比 = 100 before
 * calling 保存分数. It then sets the 通关 and 是在结束界面 flags and fades in the end screen. 结束等待时间 is read
 * by 金字塔触发器 as the delay before 通关 runs.
 */
using UnityEngine;
using DG.Tweening;


public class 金字塔 : MonoBehaviour
{
    public AudioClip 皇冠_1;
    public AudioClip 皇冠_2;
    public AudioClip 皇冠_3;
    public float 结束等待时间;


    public void 通关()
    {
        
        播放皇冠声音();
        FindObjectOfType<线>().目前百分比=100;
        FindObjectOfType<线>().保存分数();
        FindObjectOfType<线>().通关 = true;
        FindObjectOfType<关卡内UI设定>().是在结束界面 = true;
        // Alpha is forced to 0 so the fade always starts from transparent.
        FindObjectOfType<关卡内UI设定>().结束界面.GetComponent<CanvasGroup>().alpha = 0;
        // Tweens alpha to 1 over one second.
        DOTween.To(() => FindObjectOfType<关卡内UI设定>().结束界面.GetComponent<CanvasGroup>().alpha,
            x => FindObjectOfType<关卡内UI设定>().结束界面.GetComponent<CanvasGroup>().alpha = x, 1, 1);
    }

    void 播放皇冠声音()
    {
        if (FindObjectOfType<线>().目前皇冠数 == 1)
        {
            AudioSource.PlayClipAtPoint(皇冠_1, FindObjectOfType<线>().transform.position);
        }else if (FindObjectOfType<线>().目前皇冠数 == 2)
        {
            AudioSource.PlayClipAtPoint(皇冠_2, FindObjectOfType<线>().transform.position);
        }
        else if(FindObjectOfType<线>().目前皇冠数 >= 3)
        {
            AudioSource.PlayClipAtPoint(皇冠_3, FindObjectOfType<线>().transform.position);
        }
    }
}
