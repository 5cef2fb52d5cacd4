/*
 * Update runs only while 开始了 is set and 结束了 is clear. In that state it moves the head forward,
 * turns on clicks through 选择方向, and starts a new segment with 克隆线尾. It also stretches the newest
 * segment so that it trails the head. Progress ticks on a timer from Start. Wall collisions call
 * 游戏结束, which either pauses for a revive or ends the run and saves the best results with 保存分数.
 * Other scripts also write 开始了, 死亡 and 可以继续移动.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Drives the player line: it moves forward every frame of the run, turns on each click, grows a trail segment
/// and ends the run on walls.
/// </summary>
public class 线 : MonoBehaviour
{
    /// <summary>
    /// Segments are queued oldest first; 皇冠.复活 destroys all of them.
    /// </summary>
    [HideInInspector]
    public Queue<GameObject> Way = new Queue<GameObject>();//一个负责记录线的身体的队列，即尾巴
    [Header("音乐设定")]
    public AudioSource 音乐;
    /// <summary>
    /// Progress ticks every clip length ÷ this value seconds, so with 100 and a 120 s clip it gains
    /// one percent every 1.2 s.
    /// </summary>
    public float 平衡音乐切分 = 100f;//一般情况下为100
    [Header("音效")]
    public AudioClip 死亡音效;
    [Header("效果")]
    public GameObject 线的尾巴;
    public GameObject 死亡效果;//粒子特效
    public GameObject 跳跃效果;
    [Header("颜色/材质")]
    public Color 此关卡线的颜色;
    public Color 此关卡钻石的颜色;
    public Material 线的材质;
    public Material 钻石的材质;
    [Header("UI设定")]
    public Text 百分比文字;
    public GameObject 复活界面;
    public GameObject 结束界面;//游戏结束界面
    [Header("设定区")]
    public bool 开始了;//是否开始
    public bool 死亡;
    public bool 通关;
    public bool 结束了;
    public bool 不在地面;
    public Vector3 目前方向;
    public Vector3 第一次点击的方向;
    public Vector3 第二次点击的方向;
    public bool 可以移动 = true;//是否可以移动
    public bool 可以继续移动 = true;//一般情况下是可以继续移动，但如果线撞到了墙，那么可以继续移动就应当为 -> false
    public bool 可以克隆线尾 = true;//一般情况下可以克隆线尾，但如果游戏结束的话，那么可以克隆线尾就应当为 -> false
    [Header("数据区")]
    public int 目标百分比;
    public float 速度 = 1f;
    [Header("数据区")]
    public int 目标钻石数;
    [Header("数据区")]
    public int 目标皇冠数;
    public int 目前百分比;
    public int 目前钻石数;
    public int 目前皇冠数;
    public int 目前爱心存档点数;
    [HideInInspector]
    public string 保存百分比;
    [HideInInspector]
    public string 保存钻石数;
    [HideInInspector]
    public string 保存皇冠数;
    public int 该场景编号;
    [HideInInspector]
    public 关卡内货币 货币;
    public bool 已减去方块;
    [HideInInspector]
    public bool 开始播放音乐了;
    [HideInInspector]
    public bool 播放过死亡音效了;
    [HideInInspector]
    public bool 死亡效果出现了;
    [HideInInspector]
    public bool 开始缩放;
    [HideInInspector]
    public bool 可以保存了;
    [HideInInspector]
    public bool 完美通关;
    [HideInInspector]
    public bool 胜利;
    [HideInInspector]
    public Camera 摄像机;
    [HideInInspector]
    public GameObject 线身;
    [HideInInspector]
    public GameObject 最后线身;
    private void Start()//启动
    {
        // The first segment is created at the spawn point, so a trail exists before the first
        // click.
        克隆线尾();
        该场景编号 = SceneManager.GetActiveScene().buildIndex;
        音乐.Stop();
        开始了 = false;
        货币 = FindObjectOfType<关卡内货币>();
        摄像机 = FindObjectOfType<Camera>();
        线的材质.color = 此关卡线的颜色;//设置线的颜色
        钻石的材质.color = 此关卡钻石的颜色;//设置钻石的颜色
        InvokeRepeating("新增百分比", 0f, 音乐.clip.length / 平衡音乐切分);//使进度条增加（每 音乐长度/平衡音乐切分 秒加一次）
    }
    private void Update()
    {
        // The keys come from the build index, so scene 3 uses "3百分比", "3钻石" and "3皇冠"; 保存分数 reads
        // them.
        保存百分比 = 该场景编号.ToString() + "百分比";
        保存钻石数 = 该场景编号.ToString() + "钻石";
        保存皇冠数 = 该场景编号.ToString() + "皇冠";
        if (!结束了 && 开始了)//当游戏为还没结束且开始了时
        {
            // 已减去方块 stays true after a revive, so each run takes only one 方块.
            if (开始了 && !已减去方块)
            {
                FindObjectOfType<关卡内货币>().方块--;
                已减去方块 = true;
            }
            if (!开始播放音乐了)//当还没开始播放音乐时开始播放音乐
            {
                货币.不需要货币界面();
                if (音乐)
                {
                    音乐.Play();
                    开始播放音乐了 = true;
                }
            }
            if (!不在地面 && 可以移动 && Input.GetMouseButtonDown(0))//鼠标单机左键
            {
                选择方向();//选择方向
                克隆线尾();
            }
            if (线身 != null && !不在地面 && !FindObjectOfType<关卡内暂停界面>().UI界面.activeInHierarchy)//游戏开始时
            {
                // The segment grows 5×速度 per second and moves forward half that, so a centred unit
                // mesh keeps its back end fixed while its front follows the head. At speed 1,
                // after 1 s the scale z grows by 5 and the centre moves 2.5.
                float 增长长度 = 5f;
                float 移动距离 = 增长长度 / 2f;
                线身.transform.localScale = new Vector3(线身.transform.localScale.x, 线身.transform.localScale.y, 线身.transform.localScale.z + 增长长度 * 速度 * Time.deltaTime);
                线身.transform.Translate(Vector3.forward * 移动距离 * 速度 * Time.deltaTime, Space.Self);//线的追尾（通过缩放和坐标的改变构成）
            }
        }
        if (可以继续移动 && 开始了 && !结束了)
        {
            // 5×速度 per second matches the segment growth rate above.
            transform.Translate(Vector3.forward * 速度 * 5f * Time.deltaTime, Space.Self);//线的向前移动
        }
    }
    private void 新增百分比()
    {
        // The text is written before the increment, so the display shows the previous tick's
        // value.
        百分比文字.text = 目前百分比 + "%";
        if (开始了 && !结束了 && !FindObjectOfType<关卡内暂停界面>().UI界面.activeInHierarchy)
        {
            目前百分比++;//每加一次目前百分比
        }
        if (开始了 && 通关)
        {
            目前百分比 = 100;
        }
    }
    /// <summary>
    /// The line alternates between the two set directions. At the start, 目前方向 usually matches
    /// neither, so the first click picks 第一次点击的方向.
    /// </summary>
    private void 选择方向()
    {
        if (目前方向 == 第一次点击的方向)
        {
            目前方向 = 第二次点击的方向;
        }
        else
        {
            目前方向 = 第一次点击的方向;
        }
        transform.eulerAngles = 目前方向;
    }
    public void 游戏结束(bool 完成关卡, bool 死亡了)
    {
        // && binds before ||, so the run ends when no crown is held, or when there are no heart
        // save points and less than one heart; otherwise the line stops and the revive screen flag
        // is set.
        if (目前皇冠数 == 0 || 目前爱心存档点数 == 0 && 货币.爱心 < 1)//没有皇冠，或爱心存档点和爱心都用完了
        {
            结束了 = true;
        }
        else if (目前皇冠数 >= 0 || 目前爱心存档点数 >= 0 && 货币.爱心 > 0)//还可以复活
        {
            开始了 = false;//等待复活时线停下
            FindObjectOfType<关卡内UI设定>().是在复活界面 = true;
            货币.还原货币界面();
        }
        if (结束了)
        {
            开始了 = false;
            货币.还原货币界面();
            if (完成关卡 || 死亡了)
            {
                if (!完成关卡)
                {
                    if (死亡了)
                    {
                        // The end screen fades in from alpha 0 to 1 over 0.5 s. Crowns are zeroed
                        // before saving, and clicks are blocked.
                        FindObjectOfType<关卡内UI设定>().是在结束界面 = true;
                        FindObjectOfType<关卡内UI设定>().结束界面.GetComponent<CanvasGroup>().alpha = 0f;
                        DOTween.To(() => FindObjectOfType<关卡内UI设定>().结束界面.GetComponent<CanvasGroup>().alpha, (alpha) => FindObjectOfType<关卡内UI设定>().结束界面.GetComponent<CanvasGroup>().alpha = alpha, 1f, 0.5f);
                        完美通关 = false;
                        目前皇冠数 = 0;
                        可以保存了 = true;
                        可以移动 = false;
                    }
                }
                if (完成关卡 && !死亡了)
                {
                    胜利 = true;
                    // On completion, this branch sets 可以保存了 only when both crowns and diamonds are
                    // below their targets.
                    if (目前皇冠数 < 目标皇冠数 && 目前钻石数 < 目标钻石数)
                    {
                        目前皇冠数 = 0;
                        可以保存了 = true;
                    }
                }
            }
            if (可以保存了)
            {
                保存分数();
            }
        }
    }
    public void 克隆线尾()
    {
        // The new segment starts at the head's pose and becomes the one Update stretches.
        线身 = Instantiate(线的尾巴, transform.position, transform.rotation);
        if (线身 != null)
        {
            最后线身 = 线身;
        }
        if (最后线身 != null)
        {
            Way.Enqueue(最后线身);
        }
        // The segment is queued even when it is hidden.
        线身.SetActive(可以克隆线尾);
    }
    public void 保存分数()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first save stores any positive
        // value; each stat keeps its own best.
        if (目前百分比 > PlayerPrefs.GetInt(保存百分比))
        {
            PlayerPrefs.SetInt(保存百分比, 目前百分比);
        }
        if (目前皇冠数 > PlayerPrefs.GetInt(保存皇冠数))
        {
            PlayerPrefs.SetInt(保存皇冠数, 目前皇冠数);
        }
        if (目前钻石数 > PlayerPrefs.GetInt(保存钻石数))
        {
            PlayerPrefs.SetInt(保存钻石数, 目前钻石数);
        }
    }
    #region 判断是否在地面
    public bool 是在地面()
    {
        // The ray is half the height plus 0.1 long, so it hits only ground just below the head.
        return Physics.Raycast(transform.position, Vector3.down, transform.localScale.y / 2f + 0.1f);
    }
    private void OnCollisionExit(Collision collision)
    {
        不在地面 = !是在地面();
    }
    #endregion
    private void OnCollisionEnter(Collision collision)
    {
        // Contact with the growing segment marks the head airborne, which pauses turning and
        // growth. Landing on anything else clears that and spawns a jump effect near the feet,
        // removed after 0.8 s.
        if (collision.collider.gameObject == 线身)//和线身碰撞的话
        {
            不在地面 = true;
        }
        else//和其他的碰撞的话
        {
            if (不在地面)
            {
                不在地面 = false;
                Destroy(Instantiate(跳跃效果, new Vector3(transform.position.x, transform.position.y - transform.lossyScale.y / 2 + 0.2f, transform.position.z), transform.rotation), 0.8f);
            }
        }
        if (collision.collider.tag == "墙" && !结束了)
        {
            // On a wall hit the body is frozen, forward motion stops, and the music fades over 3 s
            // before 游戏结束 runs.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            可以继续移动 = false;
            if (!死亡效果出现了)
            {
                开始缩放 = true;
                死亡效果出现了 = true;
                Destroy(Instantiate(死亡效果, transform), 6f);
            }
            DOTween.To(() => 音乐.volume, (sound) => 音乐.volume = sound, 0f, 3f);//音乐变小声到没有
            死亡 = true;
            AudioSource.PlayClipAtPoint(死亡音效, transform.position);
            Destroy(Instantiate(死亡效果, transform), 4f);//生成死亡粒子效果并在4秒后摧毁他
            游戏结束(false, true);
        }
    }
}
