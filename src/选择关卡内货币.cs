/*
 * Keeps currency counts in plain fields, redraws their counters every frame and regenerates
 * blocks. While 方块 is under 15, a coroutine takes one second off a shared static countdown each
 * second. 等待添加方块 in Update turns seconds into minutes and adds one block each time the countdown
 * reaches 0:00. The purchase buttons hide every 下方状态栏 screen and the status bar. The close button
 * reopens whichever screen has the only true tab flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class 选择关卡内货币 : MonoBehaviour
{
    public GameObject 设置界面的设置界面;
    // 不用PlayerPrefs储存，因为我需要方便更改。
    public int 方块 = 15, 宝石, 爱心, 音符, 无限方块, 无限爱心;
    public GameObject 方块的Gameobejct, 宝石的Gameobejct, 爱心的Gameobejct, 音符的Gameobejct;
    public GameObject 方块的购买界面, 宝石的购买界面, 爱心的购买界面, 音符的购买界面;
    public Text 方块的文字, 方块等待时间的文字, 宝石的文字, 爱心的文字, 音符的文字;
    public Text 爱心购买界面的文字;
    public GameObject 状态栏;

    public Button 方块添加, 宝石添加, 爱心添加, 音符添加;
    public Sprite 不可添加某个货币, 可添加某个货币;
    /// <summary>
    /// Static, so one countdown is shared and keeps its value across scene loads; 2:00 is the wait
    /// for one block.
    /// </summary>
    public static int 目前方块剩余几分钟 = 2, 目前方块剩余几秒 = 0, 毫秒计时 = 0;
    public Image 方块图标, 宝石图标, 爱心图标, 音符图标;
    public Sprite 方块的图像, 宝石的图像, 爱心的图像, 音符的图像;
    [HideInInspector]
    public 下方状态栏 Lower;
    /// <summary>
    /// Guards against starting a second countdown coroutine; Start clears it so a new instance
    /// starts its own.
    /// </summary>
    public bool 已开始计时;
    /// <summary>
    /// 已登录 limits the first-run grant in Start to once per run; 设定完时间 marks that the countdown was
    /// set to 2:00 for the current shortage.
    /// </summary>
    [HideInInspector]
    public static bool 已登录, 设定完时间;

    // Start is called before the first frame update
    void Start()
    {
        已开始计时 = false;

        Lower = FindObjectOfType<下方状态栏>(); //找到它

        // Only the saved "方块" key is raised to 15; the 方块 field keeps its own value. 已登录 is set
        // only inside this branch, so the write happens at most once per run.
        if (PlayerPrefs.GetInt("方块") < 15 && !已登录)
        {
            PlayerPrefs.SetInt("方块", 15); //第一次进游戏只会有15方块
            已登录 = true;
        }
    }
    void Update()
    {
        文字与图像();
        等待添加方块();
        //关于爱心添加的文字颜色
        if (爱心 > 40)
        {
            // Above 40 hearts the counter turns light blue; at 40 or below it is white.
            爱心的文字.color = new Color32(0, 192, 255, 255);
        }
        if (爱心 <= 40)
        {
            爱心的文字.color = new Color32(255, 255, 255, 255);
        }
    }

    private void 文字与图像()
    {
        //关于方块的文字
        方块的文字.text = "" + 方块 + "/15";
        // Pads single-digit seconds: 1 minute 5 seconds shows "1:05", 1 minute 12 shows "1:12".
        if (目前方块剩余几秒 < 10)
        {
            方块等待时间的文字.text = 目前方块剩余几分钟 + ":0" + 目前方块剩余几秒;
        }
        if (目前方块剩余几秒 >= 10)
        {
            方块等待时间的文字.text = 目前方块剩余几分钟 + ":" + 目前方块剩余几秒;
        }

        //显示文字
        宝石的文字.text = "" + 宝石;
        //些个文字
        音符的文字.text = "" + 音符;
        爱心的文字.text = "" + 爱心;
        //爱心购买界面的文字
        爱心购买界面的文字.text = 爱心的文字.text;
        //周边的图像
        宝石图标.sprite = 宝石的图像;
        音符图标.sprite = 音符的图像;
    }

    private void 等待添加方块()
    {
        //如果方块小于15
        if (方块 < 15)
        {
            if (!已开始计时)
            {
                StartCoroutine(方块等待时间减去1秒());
                已开始计时 = true;
            }
            // The first frame of a shortage sets the countdown to 2:00.
            if (!设定完时间)
            {
                目前方块剩余几分钟 = 2;
                目前方块剩余几秒 = 0;
                设定完时间 = true;
            }
            方块等待时间的文字.gameObject.SetActive(true);
            // This check must precede the rollover below. At 0:00 it adds a block and resets to
            // 2:00, which the rollover turns into 1:60 in the same frame. Swapped, 0:00 would
            // become -1:60 and no block would be added.
            if (目前方块剩余几分钟 == 0 && 目前方块剩余几秒 == 0)
            {
                目前方块剩余几分钟 = 2;
                目前方块剩余几秒 = 0;
                方块 += 1;
            }
            // Borrows a minute when seconds reach zero: 2:00 becomes 1:60, then the coroutine
            // counts 1:59, 1:58 and onward.
            if (目前方块剩余几秒 <= 0)
            {
                目前方块剩余几分钟 -= 1;
                目前方块剩余几秒 = 60;
            }
        }
        // At 15 or more the countdown coroutine is stopped, even mid-wait. Clearing 已开始计时 lets a
        // new one start the next time blocks drop below 15.
        if (方块 >= 15)
        {
            StopAllCoroutines();
            已开始计时 = false;
            方块等待时间的文字.gameObject.SetActive(false);
            // Clearing this makes the next shortage start again from a full 2:00.
            设定完时间 = false;
        }
    }

    /// <summary>
    /// Ticks once per second of scaled game time and ends by itself once blocks reach 15.
    /// </summary>
    public IEnumerator 方块等待时间减去1秒()
    {
        while (方块 < 15)
        {
            yield return new WaitForSeconds(1);
            目前方块剩余几秒 -= 1;
        }
    }

    /// <summary>
    /// Opens the block shop: its own add button is disabled, gem and heart stay usable. Every tab
    /// screen, the status bar and the settings sub-panel are hidden until the close button restores
    /// them.
    /// </summary>
    public void 如果是添加方块按钮选我()
    {
        方块添加.enabled = false;
        宝石添加.enabled = true;
        爱心添加.enabled = true;

        方块添加.GetComponent<Image>().sprite = 不可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 可添加某个货币;

        方块的购买界面.gameObject.SetActive(true);
        宝石的购买界面.gameObject.SetActive(false);
        爱心的购买界面.gameObject.SetActive(false);
        Lower.旅程界面.gameObject.SetActive(false);
        Lower.关卡.gameObject.SetActive(false);
        Lower.挑战界面.gameObject.SetActive(false);
        Lower.商店界面.gameObject.SetActive(false);
        Lower.徽章界面.gameObject.SetActive(false);
        Lower.设置界面.gameObject.SetActive(false);
        状态栏.gameObject.SetActive(false);
        设置界面的设置界面.gameObject.SetActive(false);
    }
    /// <summary>
    /// Like the block version, but the heart button is disabled too, leaving only the block button
    /// active.
    /// </summary>
    public void 如果是添加宝石按钮选我()
    {
        方块添加.enabled = true;
        宝石添加.enabled = false;
        爱心添加.enabled = false;

        方块添加.GetComponent<Image>().sprite = 可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 不可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 不可添加某个货币;

        方块的购买界面.gameObject.SetActive(false);
        宝石的购买界面.gameObject.SetActive(true);
        爱心的购买界面.gameObject.SetActive(false);
        Lower.旅程界面.gameObject.SetActive(false);
        Lower.关卡.gameObject.SetActive(false);
        Lower.挑战界面.gameObject.SetActive(false);
        Lower.商店界面.gameObject.SetActive(false);
        Lower.徽章界面.gameObject.SetActive(false);
        Lower.设置界面.gameObject.SetActive(false);
        状态栏.gameObject.SetActive(false);
        设置界面的设置界面.gameObject.SetActive(false);
    }
    /// <summary>
    /// Disables all three add buttons and slides the block, gem and heart counters to y 100 over
    /// 0.5 s; the close button slides them back to 0.
    /// </summary>
    public void 如果是添加爱心按钮选我()
    {
        方块添加.enabled = false;
        宝石添加.enabled = false;
        爱心添加.enabled = false;

        方块添加.GetComponent<Image>().sprite = 不可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 不可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 不可添加某个货币;

        方块的购买界面.gameObject.SetActive(false);
        宝石的购买界面.gameObject.SetActive(false);
        爱心的购买界面.gameObject.SetActive(true);

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100, 0.5f);
        Lower.旅程界面.gameObject.SetActive(false);
        Lower.关卡.gameObject.SetActive(false);
        Lower.挑战界面.gameObject.SetActive(false);
        Lower.商店界面.gameObject.SetActive(false);
        Lower.徽章界面.gameObject.SetActive(false);
        Lower.设置界面.gameObject.SetActive(false);
        状态栏.gameObject.SetActive(false);
        设置界面的设置界面.gameObject.SetActive(false);
    }
    /// <summary>
    /// Touches only the note button and panel, independent of the other three; 如果是音符关闭购买页面按钮选我
    /// undoes it.
    /// </summary>
    public void 如果是添加音符按钮选我()
    {//状态栏和其他都不会打开。
        音符添加.enabled = false;
        音符添加.GetComponent<Image>().sprite = 不可添加某个货币;
        音符的购买界面.gameObject.SetActive(true);
    }

    //关掉方块的购买界面 宝石的购买界面 爱心的购买界面
    public void 如果是方块or宝石or爱心关闭购买页面按钮选我()
    {
        方块添加.enabled = true;
        宝石添加.enabled = true;
        爱心添加.enabled = true;

        方块添加.GetComponent<Image>().sprite = 可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 可添加某个货币;

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f);

        方块的购买界面.gameObject.SetActive(false);
        宝石的购买界面.gameObject.SetActive(false);
        爱心的购买界面.gameObject.SetActive(false);

        // A screen reopens only when exactly one tab flag is true, and the journey tab also brings
        // back 关卡; with no flag or several set, every tab screen stays hidden.
        if (Lower.是旅程 && !Lower.是挑战 && !Lower.是商店 && !Lower.是徽章 && !Lower.是设置)
        {
            Lower.旅程界面.gameObject.SetActive(true);
            Lower.关卡.gameObject.SetActive(true);
            Lower.挑战界面.gameObject.SetActive(false);
            Lower.商店界面.gameObject.SetActive(false);
            Lower.徽章界面.gameObject.SetActive(false);
            Lower.设置界面.gameObject.SetActive(false);
            状态栏.gameObject.SetActive(true);
        }
        if (!Lower.是旅程 && Lower.是挑战 && !Lower.是商店 && !Lower.是徽章 && !Lower.是设置)
        {
            Lower.旅程界面.gameObject.SetActive(false);
            Lower.关卡.gameObject.SetActive(false);
            Lower.挑战界面.gameObject.SetActive(true);
            Lower.商店界面.gameObject.SetActive(false);
            Lower.徽章界面.gameObject.SetActive(false);
            Lower.设置界面.gameObject.SetActive(false);
            状态栏.gameObject.SetActive(true);
        }
        if (!Lower.是旅程 && !Lower.是挑战 && Lower.是商店 && !Lower.是徽章 && !Lower.是设置)
        {
            Lower.旅程界面.gameObject.SetActive(false);
            Lower.关卡.gameObject.SetActive(false);
            Lower.挑战界面.gameObject.SetActive(false);
            Lower.商店界面.gameObject.SetActive(true);
            Lower.徽章界面.gameObject.SetActive(false);
            Lower.设置界面.gameObject.SetActive(false);
            状态栏.gameObject.SetActive(true);
        }
        if (!Lower.是旅程 && !Lower.是挑战 && !Lower.是商店 && Lower.是徽章 && !Lower.是设置)
        {
            Lower.旅程界面.gameObject.SetActive(false);
            Lower.关卡.gameObject.SetActive(false);
            Lower.挑战界面.gameObject.SetActive(false);
            Lower.商店界面.gameObject.SetActive(false);
            Lower.徽章界面.gameObject.SetActive(true);
            Lower.设置界面.gameObject.SetActive(false);
            状态栏.gameObject.SetActive(true);
        }
        if (!Lower.是旅程 && !Lower.是挑战 && !Lower.是商店 && !Lower.是徽章 && Lower.是设置)
        {
            Lower.旅程界面.gameObject.SetActive(false);
            Lower.关卡.gameObject.SetActive(false);
            Lower.挑战界面.gameObject.SetActive(false);
            Lower.商店界面.gameObject.SetActive(false);
            Lower.徽章界面.gameObject.SetActive(false);
            Lower.设置界面.gameObject.SetActive(true);
            状态栏.gameObject.SetActive(true);
        }
    }

    //关掉音符的购买界面
    public void 如果是音符关闭购买页面按钮选我()
    {
        音符添加.enabled = true;
        音符添加.GetComponent<Image>().sprite = 可添加某个货币;

        音符的购买界面.gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the currency bar without touching any panel: disables the three add buttons and slides
    /// the counters to y 100; 还原货币界面 reverses exactly this.
    /// </summary>
    public void 不需要货币界面()
    {
        方块添加.enabled = false;
        宝石添加.enabled = false;
        爱心添加.enabled = false;

        方块添加.GetComponent<Image>().sprite = 不可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 不可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 不可添加某个货币;

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(100, 0.5f);
    }

    public void 还原货币界面()
    {
        方块添加.enabled = true;
        宝石添加.enabled = true;
        爱心添加.enabled = true;

        方块添加.GetComponent<Image>().sprite = 可添加某个货币;
        宝石添加.GetComponent<Image>().sprite = 可添加某个货币;
        爱心添加.GetComponent<Image>().sprite = 可添加某个货币;

        方块的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f);
        宝石的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f);
        爱心的Gameobejct.GetComponent<RectTransform>().DOAnchorPosY(0, 0.5f);
    }
}
