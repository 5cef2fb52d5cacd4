/*
 * On each physics step that a collider stays inside this trigger, sets the target's 给予钻石 to
 * whether that collider's tag is "线".
 */
using UnityEngine;

public class 决定是否给予钻石 : MonoBehaviour
{
    public 判断是否该给予钻石 要判断的钻石体;

    private void OnTriggerStay(Collider 碰撞箱)
    {
        if (碰撞箱.tag == "线")
        {
            要判断的钻石体.给予钻石 = true;

        }
        else
        {
            要判断的钻石体.给予钻石 = false;
        }
    }
}
