/*
 * Each frame, turns the post-process volume on or off to follow 画质.最高画质.
 */
using UnityEngine;
using UnityEngine.Rendering;

public class 关卡内光影设定 : MonoBehaviour
{
    public GameObject PostProcessVolume;
    void Update()
    {
        PostProcessVolume.gameObject.SetActive(画质.最高画质);
    }
}
