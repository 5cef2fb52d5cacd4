using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What a scene file would hold, made in code: objects, prefabs kept out of the scene, blank
/// placeholder art, and the unset object fields of a script filled with fresh placeholders.
/// </summary>
public static class 场景工具
{
    private static Transform 预制体仓库;

    public static GameObject 物体(string 名字, Transform 父 = null, params Type[] 组件)
    {
        var g = new GameObject(名字, 组件);
        if (父 != null) g.transform.SetParent(父, false);
        return g;
    }

    public static GameObject UI物体(string 名字, Transform 父 = null, params Type[] 组件)
    {
        var g = 物体(名字, 父, typeof(RectTransform));
        foreach (var t in 组件) g.AddComponent(t);
        return g;
    }

    public static T 挂<T>(GameObject g) where T : Component => g.AddComponent<T>();

    /// <summary>A prefab: kept under an inactive holder, so only its clones take part in the scene.</summary>
    public static GameObject 预制体(string 名字, params Type[] 组件)
    {
        if (!预制体仓库)
        {
            预制体仓库 = new GameObject("预制体").transform;
            预制体仓库.gameObject.SetActive(false);
        }
        return 物体(名字, 预制体仓库, 组件);
    }

    public static AudioClip 音乐(string 名字, float 秒) => AudioClip.Create(名字, (int)(秒 * 44100), 2, 44100, false);

    /// <summary>Fills the script's unset Inspector fields of object types with placeholders under 父.</summary>
    public static T 补齐<T>(T 脚本, Transform 父 = null) where T : MonoBehaviour
    {
        foreach (var f in 脚本.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.IsDefined(typeof(HideInInspector)) || !(f.GetValue(脚本) is null)) continue;
            object 值 = 占位(f.FieldType, f.Name, 父 ?? 脚本.transform);
            if (值 != null) f.SetValue(脚本, 值);
        }
        return 脚本;
    }

    private static object 占位(Type 类型, string 名字, Transform 父)
    {
        if (类型 == typeof(Sprite)) return new Sprite { name = 名字 };
        if (类型 == typeof(Material)) return new Material { name = 名字 };
        if (类型 == typeof(AudioClip)) return 音乐(名字, 1f);
        if (类型 == typeof(GameObject)) return UI物体(名字, 父, typeof(CanvasGroup));
        if (类型 == typeof(RectTransform) || 类型 == typeof(Transform)) return UI物体(名字, 父).transform;
        if (!typeof(Component).IsAssignableFrom(类型) || 类型 == typeof(Camera) || typeof(MonoBehaviour).IsAssignableFrom(类型)) return null;
        var g = UI物体(名字, 父);
        if (类型 == typeof(Button)) g.AddComponent<Image>();
        return g.AddComponent(类型);
    }
}
