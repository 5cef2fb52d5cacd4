/*
 * Drives the level-select screen from the 关卡合集 array, indexed by the static 关卡ID. Start loads
 * currencies and unlock flags from PlayerPrefs, picks the free level on the first showing in a
 * run, starts that level's music and sets the camera pose. Update then runs a full pass every
 * frame: camera look from the 下方状态栏 tab flags, progress read from PlayerPrefs keys named by the
 * level, the arrow buttons, crowns, the enter or locked panels, and a camera slide to the level's
 * x. The pass ends by writing currencies and unlock flags back. Public handlers unlock with gems,
 * shake the lock icon or show the video-unavailable popups.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class 选择关卡界面设定 : MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen level survives scene reloads within a run. It must stay inside the
    /// bounds of 关卡合集.
    /// </summary>
    public static int 关卡ID;

    public GameObject 旅程界面中视频暂不可用界面;
    public GameObject 旅程界面中视频暂不可用界面内部弹窗;
    public GameObject 旅程界面中视频暂不可用并需检查网络连接界面;
    public GameObject 旅程界面中视频暂不可用并需检查网络连接界面内部弹窗;
    public GameObject 未解锁关卡界面;
    public GameObject 锁的图标;
    public Text 关卡价格文字;

    [HideInInspector] public 免费关卡 免费关卡;

    public AudioClip 挑战的背景音乐;
    public AudioClip 敬请期待;

    public Text 关卡文字;
    public Text 钻石文字;
    public Text 百分比文字;

    public ParticleSystem 摄像头背景效果;

    public Camera 摄像头;

    public  AudioSource 音乐;

    public 下方状态栏 Lower;

    public 切换场景 进入关卡按钮;
    public Button 没方块了;

    public 切换关卡按钮 左边按钮;
    public 切换关卡按钮 右边按钮;
    public Image 左边按钮图标;
    public Image 右边按钮图标;

    public 选择关卡内货币 货币;

    public 关卡[] 关卡合集;

    /// <summary>
    /// Static flag, so the free level overrides 关卡ID only the first time this screen starts in a
    /// run.
    /// </summary>
    public static bool 免费关卡已展示;

    /// <summary>
    /// PlayerPrefs key names for the current level's progress, copied from its 关卡 entry by 设定关卡.
    /// </summary>
    public string 获取百分比;
    public string 获取钻石数;
    public string 获取皇冠数;

    /// <summary>
    /// Values stored under those keys; a missing key reads as 0.
    /// </summary>
    public int 目前百分比;
    public int 目前钻石数;
    public int 目前皇冠数;

    public int 要进入的场景ID;

    /// <summary>
    /// 此次免费关卡 is static, so the free pick is read through the type before the 免费关卡 field is
    /// found below.
    /// </summary>
    private void Start()
    {
        if (免费关卡已展示==false)
        {
            关卡ID = 免费关卡.此次免费关卡;
            // The flag was false, so this sets it true, and later loads keep whatever 关卡ID holds.
            免费关卡已展示 = !免费关卡已展示;
        }
        开始时获取数据();

        // Looked up after the static read above; 解锁关卡 reads it every frame.
        免费关卡 = FindObjectOfType<免费关卡>();

        音乐.clip = 关卡合集[关卡ID].音乐;
        音乐.Play();

        // Set in Start from the level shown at that moment.
        进入关卡按钮.要切换的场景 = 关卡合集[ 关卡ID].场景ID;

        // Fixed starting pose; Update then moves only x, through 摄像头x坐标设定.
        摄像头.GetComponent<Transform>().position = new Vector3(0, 11, -17.5f);
        摄像头.GetComponent<Transform>().rotation = Quaternion.Euler(new Vector3(30, 0, 0));
        摄像头.GetComponent<Transform>().localScale = new Vector3(1, 1, 1);
    }

    private void Update()
    {
        // Order matters: 解锁关卡 runs after 该不该进入关卡. With blocks above 0, its panel choice overwrites
        // the enter button state; with 0 blocks it returns early and leaves that state alone.
        摄像头背景效果是否显示();
        摄像头背景色设定();
        设定文字();
        设定关卡();
        获取数据();
        切换关卡按钮();
        皇冠设定();
        该不该进入关卡();
        解锁关卡();
        摄像头x坐标设定();
        保存数据();
    }

    /// <summary>
    /// Runs every frame from Update; the PlayerPrefs.Save call in OnApplicationQuit flushes the
    /// values to storage. Unlock keys are "是否解锁关卡" plus the index, for example "是否解锁关卡2".
    /// </summary>
    private void 保存数据()
    {
        PlayerPrefs.SetInt("方块", 货币.方块);
        PlayerPrefs.SetInt("宝石", 货币.宝石);
        PlayerPrefs.SetInt("爱心", 货币.爱心);
        PlayerPrefs.SetInt("音符", 货币.音符);

        for (int i = 0; i < 关卡合集.Length; i++)
        {
            PlayerPrefs.SetInt("是否解锁关卡" + i, 关卡合集[i].是否解锁);
        }
    }

    /// <summary>
    /// Missing keys read as 0, so a run with no saved keys starts with empty currencies and every
    /// level locked (0).
    /// </summary>
    private void 开始时获取数据()
    {
        货币.方块 = PlayerPrefs.GetInt("方块");
        货币.宝石 = PlayerPrefs.GetInt("宝石");
        货币.爱心 = PlayerPrefs.GetInt("爱心");
        货币.音符 = PlayerPrefs.GetInt("音符");

        for (int i = 0; i < 关卡合集.Length; i++)
        {
            关卡合集[i].是否解锁 = PlayerPrefs.GetInt("是否解锁关卡" + i);
        }
    }

    /// <summary>
    /// Zero blocks hides the enter button and shows 没方块了, and above zero does the reverse. A
    /// negative count matches neither branch and leaves both as they were.
    /// </summary>
    private void 该不该进入关卡()
    {
        if (货币.方块 == 0)
        {
            进入关卡按钮.gameObject.SetActive(false);
            没方块了.gameObject.SetActive(true);
        }
        if (货币.方块 >0)
        {
            进入关卡按钮.gameObject.SetActive(true);
            没方块了.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Starts a new 0.5 s DOMove every frame toward the level's x, keeping the camera's current y
    /// and z.
    /// </summary>
    private void 摄像头x坐标设定()
    {
        摄像头.GetComponent<Transform>().DOMove(new Vector3(关卡合集[关卡ID].gameObject.transform.position.x,  
            摄像头.GetComponent<Transform>().position.y, 摄像头.GetComponent<Transform>().position.z),0.5f);
    }
    /// <summary>
    /// Reads the current level's name, scene ID, key names and stored progress.
    /// </summary>
    private void 设定关卡()
    {
        关卡文字.text = 关卡合集[关卡ID].关卡名称;
        要进入的场景ID = 关卡合集[关卡ID].场景ID;

        获取百分比 = 关卡合集[关卡ID].百分比;
        获取钻石数 = 关卡合集[关卡ID].钻石;
        获取皇冠数 = 关卡合集[关卡ID].皇冠;

        目前百分比 =  PlayerPrefs.GetInt(关卡合集[关卡ID].百分比);
        目前钻石数 =  PlayerPrefs.GetInt(关卡合集[关卡ID].钻石);
        目前皇冠数 =  PlayerPrefs.GetInt(关卡合集[关卡ID].皇冠);
    }
    /// <summary>
    /// For example, 7 diamonds and 85 percent display as "7/10" and "85%".
    /// </summary>
    private void 设定文字()
    {
        钻石文字.text =  目前钻石数.ToString() + "/10";
        百分比文字.text = 目前百分比.ToString() + "%";
        关卡文字.text = 关卡合集[关卡ID].关卡名称;
    }

    /// <summary>
    /// Only raises each value, and only when the stored value is larger.
    /// </summary>
    private void 获取数据()
    {
        if (PlayerPrefs.GetInt(获取百分比) > 目前百分比)
        {
            目前百分比 = PlayerPrefs.GetInt(获取百分比);
        }
        if (PlayerPrefs.GetInt(获取钻石数) > 目前钻石数)
        {
            目前钻石数 = PlayerPrefs.GetInt(获取钻石数);
        }
        if (PlayerPrefs.GetInt(获取皇冠数) > 目前皇冠数)
        {
            目前皇冠数 =  PlayerPrefs.GetInt(获取皇冠数);
        }
    }

    /// <summary>
    /// Matches only combinations with exactly one tab flag set. 旅程, 商店 or 设置 alone use the level's
    /// 背景颜色, and 挑战 or 徽章 alone use dark grey; any other mix leaves the color unchanged.
    /// </summary>
    private void 摄像头背景色设定()
    {
        if ((Lower.是旅程 == true && Lower.是挑战 == false && Lower.是商店 == false && Lower.是徽章 == false && Lower.是设置== false)
            || (Lower.是旅程 == false && Lower.是挑战 == false && Lower.是商店 == true && Lower.是徽章 == false && Lower.是设置 == false)
            ||(Lower.是旅程 == false && Lower.是挑战 == false && Lower.是商店 == false && Lower.是徽章 == false && Lower.是设置 == true))
        {
            摄像头.backgroundColor = 关卡合集[关卡ID].背景颜色;
        }
        if ((Lower.是旅程==false && Lower.是挑战 == true && Lower.是商店 == false && Lower.是徽章 == false && Lower.是设置 == false)
            ||(Lower.是旅程 == false && Lower.是挑战 == false && Lower.是商店 == false && Lower.是徽章 == true && Lower.是设置 == false))
        {
            摄像头.backgroundColor = new Color32(51, 51, 51, 255);
        }

    }
    /// <summary>
    /// 旅程 or 商店 alone shows the particle effect, while 挑战, 徽章 or 设置 alone hides it. Any other mix
    /// leaves it as it is.
    /// </summary>
    private void 摄像头背景效果是否显示()
    {
        if ((Lower.是旅程 == true && Lower.是挑战 == false && Lower.是商店 == false && Lower.是徽章 == false && Lower.是设置 == false)
            ||(Lower.是旅程 == false && Lower.是挑战 == false && Lower.是商店 == true && Lower.是徽章 == false && Lower.是设置 == false))  
        {
            摄像头背景效果.gameObject.SetActive(true);
        }
        if ((Lower.是旅程 == false && Lower.是挑战 == true && Lower.是商店 == false && Lower.是徽章 == false && Lower.是设置 == false)
            || (Lower.是旅程 == false && Lower.是挑战 == false && Lower.是商店 == false && Lower.是徽章 == true && Lower.是设置 == false)
            ||(Lower.是旅程 == false && Lower.是挑战 == false && Lower.是商店 == false && Lower.是徽章 == false && Lower.是设置 == true))
        {
            摄像头背景效果.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Greys (120) and disables the left arrow at index 0 and the right arrow at the last index.
    /// With 5 levels, Length - 2 is 3, so 关卡ID 4 disables the right arrow.
    /// </summary>
    private void 切换关卡按钮()
    {
        if (关卡ID <=0)
        {
            左边按钮图标.color = new Color32(120, 120, 120, 255);
            左边按钮.GetComponent<Button>().enabled = false;
        }
        else
        {
            左边按钮图标.color = new Color32(255, 255, 255, 255);
            左边按钮.GetComponent<Button>().enabled = true;
        }

        if (关卡ID > 关卡合集.Length - 2)
        {
            右边按钮图标.color = new Color32(120, 120, 120, 255);
            右边按钮.GetComponent<Button>().enabled = false;
        }
        else
        {
            右边按钮图标.color = new Color32(255, 255, 255, 255);
            右边按钮.GetComponent<Button>().enabled = true;
        }
    }

    /// <summary>
    /// Shows one normal crown per stored crown, up to 3. Three crowns plus at least 10 diamonds and
    /// 100 percent hide the normal crowns and show 完美皇冠 instead.
    /// </summary>
    private void 皇冠设定()
    {
        if (目前皇冠数 < 1)
        {
            关卡合集[关卡ID].普通皇冠1.SetActive(false);
            关卡合集[关卡ID].普通皇冠2.SetActive(false);
            关卡合集[关卡ID].普通皇冠3.SetActive(false);
        }
        if (目前皇冠数 == 1)
        {
            关卡合集[关卡ID].普通皇冠1.SetActive(true);
            关卡合集[关卡ID].普通皇冠2.SetActive(false);
            关卡合集[关卡ID].普通皇冠3.SetActive(false);
        }
        if (目前皇冠数 == 2)
        {
            关卡合集[关卡ID].普通皇冠1.SetActive(true);
            关卡合集[关卡ID].普通皇冠2.SetActive(true);
            关卡合集[关卡ID].普通皇冠3.SetActive(false);
        }
        if (目前皇冠数 >= 3)
        {
            关卡合集[关卡ID].普通皇冠1.SetActive(true);
            关卡合集[关卡ID].普通皇冠2.SetActive(true);
            关卡合集[关卡ID].普通皇冠3.SetActive(true);
        }

        if (目前皇冠数 >=3 && 目前钻石数 >= 10 && 目前百分比 >=100)
        {
            关卡合集[关卡ID].普通皇冠1.SetActive(false);
            关卡合集[关卡ID].普通皇冠2.SetActive(false);
            关卡合集[关卡ID].普通皇冠3.SetActive(false);
            关卡合集[关卡ID].完美皇冠.SetActive(true);
        }
        else
        {
            关卡合集[关卡ID].完美皇冠.SetActive(false);
        }
    }

    /// <summary>
    /// With blocks left, a locked level (0) shows its price and the locked panel, unless 免费关卡.此次免费
    /// is true; then both the enter button and the panel are hidden. An unlocked level (1) shows
    /// the enter button, and other values change nothing.
    /// </summary>
    private void 解锁关卡()
    {
        if (货币.方块 <= 0)
        {
            return;
        }

        if (关卡合集[关卡ID].是否解锁 == 0)
        {
            if (免费关卡.此次免费==false)
            {
                关卡价格文字.text = 关卡合集[关卡ID].价格.ToString();
                进入关卡按钮.gameObject.SetActive(false);
                未解锁关卡界面.gameObject.SetActive(true);
            }
            else
            {
                进入关卡按钮.gameObject.SetActive(false);
                未解锁关卡界面.gameObject.SetActive(false);
            }

        }
        if (关卡合集[关卡ID].是否解锁 == 1)
        {
            进入关卡按钮.gameObject.SetActive(true);
            未解锁关卡界面.SetActive(false);
        }
    }

    public void 锁的动画选我()
    {
        StartCoroutine(锁的动画());
    }

    /// <summary>
    /// Lock shake: each wait matches the length of the tween before it, so the turns to 20, -20 and
    /// back to 0 degrees play one after another, 0.4 s in all.
    /// </summary>
    IEnumerator 锁的动画()
    {
        锁的图标.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 0);
        锁的图标.GetComponent<RectTransform>().DORotate(new Vector3(0,0,20), 0.1f);
        yield return new WaitForSeconds(0.1f);
        锁的图标.GetComponent<RectTransform>().DORotate(new Vector3(0, 0, -20), 0.2f);
        yield return new WaitForSeconds(0.2f);
        锁的图标.GetComponent<RectTransform>().DORotate(new Vector3(0, 0, 0), 0.1f);

    }

    /// <summary>
    /// Writes the latest state, then flushes PlayerPrefs before exit.
    /// </summary>
    private void OnApplicationQuit()
    {
        保存数据();
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Too few gems for the price opens the add-gems panel and leaves the level locked.
    /// </summary>
    public void 用宝石解锁关卡选我()
    {
        // Example: a price of 30 with 50 gems leaves 20 gems and marks the level unlocked; the
        // next Update's 保存数据 stores both.
        if (关卡合集[关卡ID].价格 <= 货币.宝石)
        {
            货币.宝石 = 货币.宝石 - 关卡合集[关卡ID].价格;
            关卡合集[关卡ID].是否解锁 = 1;
        }
        else if (关卡合集[关卡ID].价格 > 货币.宝石)
        {
            货币.如果是添加宝石按钮选我();
            关卡合集[关卡ID].是否解锁 = 0;
        }
    }

    /// <summary>
    /// Both branches show a video-unavailable popup. When there is no network reachability, the
    /// variant asking the player to check the connection is used.
    /// </summary>
    public void 观看广告临时解锁关卡选我()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            旅程界面中视频暂不可用并需检查网络连接界面.gameObject.SetActive(true);
            旅程界面中视频暂不可用并需检查网络连接界面内部弹窗.GetComponent<RectTransform>().DOAnchorPos(new Vector3(3.7906f, -2.4109993f, 0), 1);
            旅程界面中视频暂不可用并需检查网络连接界面内部弹窗.GetComponent<RectTransform>().DOAnchorPos(new Vector3(3.7906f, 47.589f, 0), 1f);
            // Alpha starts at 0, and DOTween.To fades it to 1 over 1 second.
            旅程界面中视频暂不可用并需检查网络连接界面内部弹窗.GetComponent<CanvasGroup>().alpha = 0;
            DOTween.To(() => 旅程界面中视频暂不可用并需检查网络连接界面内部弹窗.GetComponent<CanvasGroup>().alpha,
                                  alpha => 旅程界面中视频暂不可用并需检查网络连接界面内部弹窗.GetComponent<CanvasGroup>().alpha = alpha, 1f, 1f);
        }
        else
        {
            旅程界面中视频暂不可用界面.gameObject.SetActive(true);
            旅程界面中视频暂不可用界面内部弹窗.GetComponent<RectTransform>().DOAnchorPos(new Vector3(3.7906f, -2.4109993f, 0), 1);
            旅程界面中视频暂不可用界面内部弹窗.GetComponent<RectTransform>().DOAnchorPos(new Vector3(3.7906f, 47.589f, 0), 1f);
            旅程界面中视频暂不可用界面内部弹窗.GetComponent<CanvasGroup>().alpha = 0;
            DOTween.To(() => 旅程界面中视频暂不可用界面内部弹窗.GetComponent<CanvasGroup>().alpha,
                                 alpha => 旅程界面中视频暂不可用界面内部弹窗.GetComponent<CanvasGroup>().alpha = alpha, 1f, 1f);
        }
    }
}
