/*
 * Drives the bottom tab bar from five flags. The tab scripts' 选我 methods, and 我的勋章 here, set
 * exactly one flag. Every frame, 设定状态 pushes that choice out: the chosen tab shows itself as
 * selected, the other four show as unselected, and only that tab's panel is active. 影子 then shows
 * a shadow over every tab that is not chosen. The selected tab also slides this bar to one of the
 * 是…坐标 positions.
 */
using UnityEngine;

public class 下方状态栏 : MonoBehaviour
{
    public GameObject 旅程界面;
    public GameObject 关卡;
    public GameObject 挑战界面;
    public GameObject 商店界面;
    public GameObject 徽章界面;
    public GameObject 设置界面;
    public GameObject 旅程_影子, 挑战_影子, 商店_影子, 徽章_影子, 设置_影子;
    /// <summary>
    /// Target anchored positions for this bar, read by each tab script when its tab becomes
    /// selected.
    /// </summary>
    public Vector2 是旅程坐标, 是挑战坐标, 是商店坐标, 是徽章坐标, 是设置坐标;

    [HideInInspector] public 旅程 旅程;
    [HideInInspector] public 挑战 挑战;
    [HideInInspector] public 商店 商店;
    [HideInInspector] public 徽章 徽章;
    [HideInInspector] public 设置 设置;

    /// <summary>
    /// Only a state with exactly one flag set has any effect. All start false, so nothing changes
    /// until a tab sets one.
    /// </summary>
    [HideInInspector] public bool 是旅程, 是挑战, 是商店, 是徽章, 是设置;

    void Start()
    {
        // 设定状态 calls into all five tab components every frame, so each must exist in the scene.
        旅程 = FindObjectOfType<旅程>();
        挑战 = FindObjectOfType<挑战>();
        商店 = FindObjectOfType<商店>();
        徽章 = FindObjectOfType<徽章>();
        设置 = FindObjectOfType<设置>();
    }

    void Update()
    {
        设定状态();
        影子();
    }

    /// <summary>
    /// Runs every frame, not only on a change, so the selection and panel visibility are reapplied
    /// continuously. If no flag or several flags are true, no branch matches and the last applied
    /// state stays.
    /// </summary>
    void 设定状态()
    {
        if (是旅程 == true && 是挑战 == false && 是商店 == false && 是徽章 == false && 是设置 == false)
        {
            旅程.如果是此按钮引用();
            挑战.如果非此按钮引用();
            商店.如果非此按钮引用();
            徽章.如果非此按钮引用();
            设置.如果非此按钮引用();
            旅程界面.gameObject.SetActive(true);
            // 关卡 is shown only together with the 旅程 panel.
            关卡.gameObject.SetActive(true);
            挑战界面.gameObject.SetActive(false);
            商店界面.gameObject.SetActive(false);
            徽章界面.gameObject.SetActive(false);
            设置界面.gameObject.SetActive(false);
        }

        if (是旅程 == false && 是挑战 == true && 是商店 == false && 是徽章 == false && 是设置 == false)
        {
            旅程.如果非此按钮引用();
            挑战.如果是此按钮引用();
            商店.如果非此按钮引用();
            徽章.如果非此按钮引用();
            设置.如果非此按钮引用();
            旅程界面.gameObject.SetActive(false);
            关卡.gameObject.SetActive(false);
            挑战界面.gameObject.SetActive(true);
            商店界面.gameObject.SetActive(false);
            徽章界面.gameObject.SetActive(false);
            设置界面.gameObject.SetActive(false);
        }

        if (是旅程 == false && 是挑战 == false && 是商店 == true && 是徽章 == false && 是设置 == false)
        {
            旅程.如果非此按钮引用();
            挑战.如果非此按钮引用();
            商店.如果是此按钮引用();
            徽章.如果非此按钮引用();
            设置.如果非此按钮引用();
            旅程界面.gameObject.SetActive(false);
            关卡.gameObject.SetActive(false);
            挑战界面.gameObject.SetActive(false);
            商店界面.gameObject.SetActive(true);
            徽章界面.gameObject.SetActive(false);
            设置界面.gameObject.SetActive(false);
        }

        if (是旅程 == false && 是挑战 == false && 是商店 == false && 是徽章 == true && 是设置 == false)
        {
            旅程.如果非此按钮引用();
            挑战.如果非此按钮引用();
            商店.如果非此按钮引用();
            徽章.如果是此按钮引用();
            设置.如果非此按钮引用();
            旅程界面.gameObject.SetActive(false);
            关卡.gameObject.SetActive(false);
            挑战界面.gameObject.SetActive(false);
            商店界面.gameObject.SetActive(false);
            徽章界面.gameObject.SetActive(true);
            设置界面.gameObject.SetActive(false);
        }

        if (是旅程 == false && 是挑战 == false && 是商店 == false && 是徽章 == false && 是设置 == true)
        {
            旅程.如果非此按钮引用();
            挑战.如果非此按钮引用();
            商店.如果非此按钮引用();
            徽章.如果非此按钮引用();
            设置.如果是此按钮引用();
            旅程界面.gameObject.SetActive(false);
            关卡.gameObject.SetActive(false);
            挑战界面.gameObject.SetActive(false);
            商店界面.gameObject.SetActive(false);
            徽章界面.gameObject.SetActive(false);
            设置界面.gameObject.SetActive(true);
        }
    }

    void 影子()
    {
        旅程_影子.gameObject.SetActive(!是旅程);
        挑战_影子.gameObject.SetActive(!是挑战);
        商店_影子.gameObject.SetActive(!是商店);
        徽章_影子.gameObject.SetActive(!是徽章);
        设置_影子.gameObject.SetActive(!是设置);
    }

    /// <summary>
    /// Selects the 徽章 tab as 徽章.选我 does, but leaves the music unchanged.
    /// </summary>
    public void 我的勋章()
    {
        是旅程 = false;
        是挑战 = false;
        是商店 = false;
        是徽章 = true;
        是设置 = false;
    }
}
