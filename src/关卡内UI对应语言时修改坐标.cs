/*
 * Places one UI element at the position stored for the current language. Start searches once for
 * the entry whose 语言编号 equals 语言.目前语言, and Update writes that entry's world position every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class 关卡内UI对应语言时修改坐标 : MonoBehaviour
{
    public RectTransform 选定的UI物体;

    public 语言列表[] 坐标语言;
    [System.Serializable]
    public class 语言列表
    {
        public string 语言名_方便查看仅此;
        public int 语言编号;
        public Vector3 当前语言时的坐标;
    }
    [HideInInspector]
    public bool 语言完成设定;
    [HideInInspector]
    public int 目前确认的语言;
    [HideInInspector]
    public int 确认的语言;
    void Start()
    {
        语言完成设定 = false;
        目前确认的语言 = 0;
        // Requires a matching entry; with none, the index runs past the end of 坐标语言 and the access
        // throws.
        while (语言完成设定 == false)
        {
            if (坐标语言[目前确认的语言].语言编号 == 语言.目前语言)
            {
                确认的语言 = 目前确认的语言;
                语言完成设定 = true;
            }
            else 目前确认的语言++;
        }
    }
    void Update()
    {
        选定的UI物体.transform.position = 坐标语言[确认的语言].当前语言时的坐标;
    }
}
