/*
 * Pauses and resumes a started run. Pressing 暂停按键 or Unity's application-pause message shows UI界面,
 * clears 线's two move flags, freezes its Rigidbody and pauses its audio. 继续游戏 undoes these steps,
 * and 退出游戏 fades in an overlay before loading the level-select scene.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class 关卡内暂停界面 : MonoBehaviour
{
    public KeyCode 暂停按键 = KeyCode.Escape;
    public int 选择关卡界面场景编号 = 2;

    public CanvasGroup 退出动画界面;

    public GameObject UI界面;

    void Update()
    {
        // Before 线.开始了 is set, the pause key does nothing.
        if (FindObjectOfType<线>().开始了 == true)
        {
            if (Input.GetKeyDown(暂停按键))
            {
                UI界面.gameObject.SetActive(true);
                FindObjectOfType<线>().可以移动 = false;
                FindObjectOfType<线>().可以继续移动 = false;
                FindObjectOfType<线>().GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                FindObjectOfType<线>().GetComponent<AudioSource>().Pause();


            }
        }
    }
    void OnApplicationPause()
    {
        // Same steps as the key press, gated the same way.
        if (FindObjectOfType<线>().开始了 == true)
        {
            UI界面.gameObject.SetActive(true);
            FindObjectOfType<线>().可以移动 = false;
            FindObjectOfType<线>().可以继续移动 = false;
            FindObjectOfType<线>().GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            FindObjectOfType<线>().GetComponent<AudioSource>().Pause();
        }
    }
    public void 继续游戏()
    {
        UI界面.gameObject.SetActive(false);
        FindObjectOfType<线>().可以移动 = true;
        FindObjectOfType<线>().可以继续移动 = true;
        // The complement of FreezePositionY sets every other flag, so X and Z position and all
        // rotation are frozen and only Y position moves.
        FindObjectOfType<线>().GetComponent<Rigidbody>().constraints = ~RigidbodyConstraints.FreezePositionY;
        FindObjectOfType<线>().GetComponent<AudioSource>().Play();
    }
    public void 退出游戏()
    {
        退出动画界面.alpha = 0;
        // The overlay reaches full alpha after 0.25 s, and the scene loads at 1 s, so it stays
        // covered for 0.75 s.
        DOTween.To(() => 退出动画界面.alpha, x => 退出动画界面.alpha = x, 1, 0.25f);
        Invoke("退出游戏_2", 1);
    }
    void 退出游戏_2()
    {
        // Loads by build index, 2 by default.
        SceneManager.LoadScene(选择关卡界面场景编号);
    }
}
