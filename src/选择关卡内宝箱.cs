/*
 * Runs a paid prize draw. 用钻石抽奖按钮选我 takes 价格 gems from 选择关卡内货币 and calls 抽奖, which fixes a prize
 * index, and 设置UI shows that prize. 领取按钮选我 then turns the index into a currency, level or skin
 * reward. Update saves the draw count, shows it as a bar out of 10, and places the highlight frame
 * at the slot for 目前虚拟. Start looks up the status bar, level screen, currency and skin components,
 * so the buttons need Start to have run.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class 选择关卡内宝箱 : MonoBehaviour
{
    [HideInInspector]
    public 下方状态栏 Lower;
    [HideInInspector]
    public 选择关卡界面设定 UI;
    [HideInInspector]
    public 选择关卡内货币 货币;
    [HideInInspector]
    public 选择关卡内皮肤 皮肤;
    /// <summary>
    /// Loop counter for 抽奖; 用钻石抽奖按钮选我 resets it to 300 before each draw.
    /// </summary>
    [HideInInspector]
    public int 剩余时间 = 300;
    public GameObject 状态栏;
    public GameObject 获得奖励界面;
    public Image 黄色方块框;
    public string[] 各个奖励名称;
    public Vector3[] 黄色方块框坐标;
    public Sprite[] 各个奖励图标;
    public Text 宝箱抽奖次数文字;
    public Image 宝箱抽奖次数图像;
    public bool 必得大奖;
    public float 宝箱抽奖次数;
    /// <summary>
    /// 已定的奖励 indexes 各个奖励名称 and selects the reward in 领取按钮选我; 目前虚拟 indexes 黄色方块框坐标 every frame, so
    /// that array needs an entry for each value it takes.
    /// </summary>
    public int 已定的奖励, 目前虚拟, 价格 = 100;
    [HideInInspector]
    public int 奖励随机关卡, 奖励随机舞线;
    public Image 图标;
    public Text 奖励名, 添加了多少文字;
    public Button 用广告礼物1, 用宝石礼物1;

    void Start()
    {
        黄色方块框.gameObject.SetActive(false);

        Lower = FindObjectOfType<下方状态栏>(); //找到它
        UI = FindObjectOfType<选择关卡界面设定>(); //找到UI(选择关卡界面设定)
        货币 = FindObjectOfType<选择关卡内货币>();
        皮肤 = FindObjectOfType<选择关卡内皮肤>();

        // The inspector value is the default when nothing is saved; Update writes it back every
        // frame.
        宝箱抽奖次数 = PlayerPrefs.GetFloat("宝箱抽奖次数", 宝箱抽奖次数);
    }

    void Update()
    {
        PlayerPrefs.SetFloat("宝箱抽奖次数", 宝箱抽奖次数);
        黄色方块坐标();
        抽奖次数();
    }

    private void 抽奖次数()
    {
        // A count of 4 gives "4/10" and a fill of 0.4.
        宝箱抽奖次数文字.text = 宝箱抽奖次数 + "/10";
        宝箱抽奖次数图像.fillAmount = 宝箱抽奖次数 / 10.0F;
    }

    private void 黄色方块坐标()
    {
        黄色方块框.GetComponent<RectTransform>().position =
            黄色方块框坐标[目前虚拟];
    }

    private void 抽奖()
    {
        黄色方块框.gameObject.SetActive(true);
        if (必得大奖)
        {
            已定的奖励 = 4;
        }
        if (!必得大奖)
        {
            // The int overload excludes the max, so a normal draw gives 0 to 8 and prize 9 is not
            // drawn here; 必得大奖 forces prize 4.
            已定的奖励 = Random.Range(0, 9);
        }
        // Counts 剩余时间 down to 0. 目前虚拟 is not changed inside the loop, so both checks use its value
        // on entry; from 用钻石抽奖按钮选我 it is 1, neither fires, and the drawn prize stands.
        while (剩余时间 > 0)
        {
            剩余时间 -= 1;
            if (目前虚拟 > 8)
            {
                已定的奖励 += 1;
            }
            if (目前虚拟 == 9)
            {
                已定的奖励 = 0;
            }
        }
        // Moves the frame to the prize slot, then hides it before 设置UI opens the result panel.
        目前虚拟 = 已定的奖励;
        黄色方块框.gameObject.SetActive(false);
        设置UI();
    }

    /// <summary>
    /// Prizes 4 and 8 show an extra-time line. Prize 0 swaps the name for the name of the level
    /// 领取按钮选我 will unlock.
    /// </summary>
    private void 设置UI()
    {
        获得奖励界面.gameObject.SetActive(true);
        // The icon pops in from scale 0 to 2 over 0.25 s.
        图标.GetComponent<RectTransform>().localScale = new Vector3(0, 0, 0);
        图标.GetComponent<RectTransform>().DOScale(new Vector3(2F, 2F, 2F), 0.25F);
        奖励名.text = 各个奖励名称[已定的奖励];
        if (已定的奖励 == 4 || 已定的奖励 == 8)
        {
            添加了多少文字.gameObject.SetActive(true);
        }
        if (已定的奖励 == 4)
        {
            添加了多少文字.text = "+ 15 分钟";
        }
        if (已定的奖励 == 8)
        {
            添加了多少文字.text = "+ 5 分钟";
        }
        if (已定的奖励 != 4 && 已定的奖励 != 8)
        {
            添加了多少文字.gameObject.SetActive(false);
        }
        if (已定的奖励 == 0)
        {
            奖励随机关卡 = Random.Range(0, UI.关卡合集.Length);
            // Rerolls up to 100 times for a level whose 是否解锁 isn't 1; if every roll lands on an
            // unlocked level, the last roll is kept.
            int 尝试次数 = 0;
            while (UI.关卡合集[奖励随机关卡].是否解锁 == 1 && 尝试次数 < 100)
            {
                奖励随机关卡 = Random.Range(0, UI.关卡合集.Length);
                尝试次数 += 1;
            }
            奖励名.text = UI.关卡合集[奖励随机关卡].关卡名称;
        }
    }

    public void 用广告抽奖按钮选我()
    {
        UI.观看广告临时解锁关卡选我();
    }

    public void 用钻石抽奖按钮选我()
    {
        // The reset happens even when the purchase fails; with fewer than 价格 gems (100 by default)
        // nothing is charged or drawn.
        已定的奖励 = 0;
        目前虚拟 = 1;
        剩余时间 = 300;
        if (货币.宝石 >= 价格)
        {
            货币.宝石 -= 价格;
            抽奖();
        }
    }

    public void 返回按钮选我()
    {
        // Restores the shop layout only when the shop is the sole active tab; the chest panel
        // hides itself in every case.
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
        gameObject.SetActive(false);
    }

    public void 领取按钮选我()
    {
        // Unlocks the level picked in 设置UI, so 设置UI must have run for the current prize.
        if (已定的奖励 == 0)
        {
            UI.关卡合集[奖励随机关卡].是否解锁 = 1;
        }
        if (已定的奖励 == 1)
        {
            货币.爱心 += 3;
        }
        if (已定的奖励 == 2)
        {
            货币.方块 += 15;
        }
        if (已定的奖励 == 3)
        {
            货币.爱心 += 5;
        }
        // Prizes 4 and 8 add 15 and 5 to the unlimited block and heart counters, the amounts 设置UI
        // shows as "+ 15 分钟" and "+ 5 分钟".
        if (已定的奖励 == 4)
        {
            货币.无限方块 += 15;
        }
        if (已定的奖励 == 5)
        {
            货币.方块 += 10;
        }
        if (已定的奖励 == 6)
        {
            货币.宝石 += 100;
        }
        if (已定的奖励 == 7)
        {
            // Starts from the current 奖励随机舞线 (0 before any skin prize) and rerolls up to 100 times
            // for a locked skin; the final pick is unlocked even if already owned.
            int 尝试次数 = 0;
            while (皮肤.是否解锁舞线[奖励随机舞线] == 1 && 尝试次数 < 100)
            {
                奖励随机舞线 = Random.Range(0, 皮肤.是否解锁舞线.Length);
                尝试次数 += 1;
            }
            皮肤.是否解锁舞线[奖励随机舞线] = 1;
        }
        //加5分钟
        if (已定的奖励 == 8)
        {
            货币.无限爱心 += 5;
        }
        if (已定的奖励 == 9)
        {
            货币.宝石 += 25;
        }
    }

    public void 用宝石再来一次按钮选我()
    {
        // Claims first because the new draw overwrites 已定的奖励 and, for prize 0, 奖励随机关卡.
        领取按钮选我();
        用钻石抽奖按钮选我();
    }
}
