/*
 * Picks a daily free level index and stores it in PlayerPrefs with the weekday it was chosen on.
 * Each frame it shows that level's name and offers the free-level button only while that level is
 * the selected one.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class 免费关卡 : MonoBehaviour
{
    public bool 此次免费;
    /// <summary>
    /// Static, so it survives scene reloads and a new level is drawn at most once per app run.
    /// </summary>
    public static bool 已经随机完毕;
    public static int 此次免费关卡;
    public Button 免费关卡按钮;
    public Text 免费关卡展示名;
    [HideInInspector] public 选择关卡界面设定 UI;

    void Start()
    {
        UI = FindObjectOfType<选择关卡界面设定>();

        // This method writes weekdays 0 to 6, and PlayerPrefs returns 0 for a missing key, so a
        // first launch takes the else branch.
        if (PlayerPrefs.GetInt("免费关卡上一次刷新时间") >= 7)
        {
            if (int.Parse(DateTime.Now.DayOfWeek.ToString("D")) >= 1)
            {
                if (已经随机完毕 == false)
                {
                    // With int bounds, Random.Range excludes the maximum, so the index runs from 0
                    // to 关卡合集.Length - 1.
                    此次免费关卡 = UnityEngine.Random.Range(0, UI.关卡合集.Length);

                    PlayerPrefs.SetInt("上一次的免费关卡", 此次免费关卡);
                    已经随机完毕 = true;
                }
            }
        }

        else
        {
            // Example: stored 6 (Saturday) and today 0 (Sunday) differ, so a new level is drawn. On
            // the same day the saved index is reused.
            if (PlayerPrefs.GetInt("免费关卡上一次刷新时间") != int.Parse(DateTime.Now.DayOfWeek.ToString("D")))
            {
                if (已经随机完毕 == false)
                {
                    此次免费关卡 = UnityEngine.Random.Range(0, UI.关卡合集.Length);

                    PlayerPrefs.SetInt("上一次的免费关卡", 此次免费关卡);
                    已经随机完毕 = true;
                }
            }
            else
            {
                此次免费关卡 = PlayerPrefs.GetInt("上一次的免费关卡");
            }
        }

        PlayerPrefs.SetInt("免费关卡上一次刷新时间", int.Parse(DateTime.Now.DayOfWeek.ToString("D")));
    }

    void Update()
    {
        免费关卡展示名.text = UI.关卡合集[此次免费关卡].关卡名称;

        // Compares level objects, not indices. An already unlocked free level still shows the
        // button, but with 此次免费 false.
        if (UI.关卡合集[选择关卡界面设定.关卡ID] == UI.关卡合集[此次免费关卡])
        {
            if (UI.关卡合集[此次免费关卡].是否解锁 == 0)
            {
                此次免费 = true;
                免费关卡按钮.gameObject.SetActive(true);
            }
            else
            {
                此次免费 = false;
                免费关卡按钮.gameObject.SetActive(true);
            }
        }

        if (UI.关卡合集[选择关卡界面设定.关卡ID] != UI.关卡合集[此次免费关卡])
        {
            此次免费 = false;
            免费关卡按钮.gameObject.SetActive(false);
        }
    }

    public void 每日免费to前往选我()
    {
        选择关卡界面设定.关卡ID = 此次免费关卡;
    }

    public void 今日免费关卡选我()
    {
        SceneManager.LoadScene(UI.关卡合集[此次免费关卡].场景ID);
    }
}
