/*
 * Builds one looping DOTween sequence on target in Start that raises, turns and flattens it while
 * it slides sideways.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
    public Transform target;

    void Start()
    {
        /* 
         *DOTween.Sequence() =>  创建一个空的补间序列#，补花其他的tween进去

         。每个插入进去的tween间隔是0ms
         。每个插入进去的tween都有自己的持续时间/缓动和时间轴。
         ：序列的整体持续时间=最后一个tween播放完毕的时间-第一个tween开始播放的时间。
         ：循环序列中的一次循环包括所有的插入进去的tween。

        */

        Sequence mySequence = DOTween.Sequence();


        // Duration() is read after the first three calls, so it is 2 seconds (1 s move and turn,
        // then 1 s scale), and the relative +4 X move spans the whole sequence.
        mySequence.Append(target.DOMoveY(2, 1))
                  .Join(target.DORotate(new Vector3(0, 135, 0), 1))
                  .Append(target.DOScaleY(.2f, 1))
                  .Insert(0, target.DOMoveX(4, mySequence.Duration()).SetRelative())
                  .SetLoops(4, LoopType.Yoyo);


    }
}
