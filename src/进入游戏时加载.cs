/*
 * Shows a simulated loading bar: roughly every 100 frames, progress jumps by a random amount, and
 * once it reaches 100 the scene at build index 畅玩所有关卡场景编号 loads.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class 进入游戏时加载 : MonoBehaviour
{
    public int 畅玩所有关卡场景编号 = 1;
    public float 进度;
    public Text 进度条文字;
    public Image 要填充的进度条;
    public double 隐藏进度;

    void Update()
    {
        文字();
        填充();
        加载();
        切换场景();
    }

    void 文字()
    {
        进度条文字.text = 进度.ToString() + "%";
    }

    void 加载()
    {
        if (隐藏进度 >= 1)
        {
            隐藏进度 = 0;
            // The int overload excludes its maximum, so each jump is 1 to 49.
            进度 += Random.Range(1, 50);
        }
        隐藏进度 += 0.01;
    }

    void 填充()
    {
        要填充的进度条.fillAmount = 进度 / 100;
    }

    void 切换场景()
    {
        if (进度 >= 100)
        {
            SceneManager.LoadScene(畅玩所有关卡场景编号);
        }
    }
}
