/*
 * Builds the Basics and Sequences tween examples on new GameObjects, steps Host time, and checks
 * the positions, rotation and scale they reach at set times. Basics must yoyo without end, while
 * Sequences must run its steps in order and then come to rest at the origin.
 */
using DG.Tweening;
using UnityEngine;
using Xunit;

public class 补间样例测试 : 测试基础
{
    [Fact]
    public void D1_基础补间往返不止()
    {
        var a = new GameObject("cubeA").transform;
        var b = new GameObject("cubeB").transform;
        a.position = new Vector3(1, 0, 0);
        var 样例 = new GameObject("Basics").AddComponent<Basics>();
        样例.cubeA = a;
        样例.cubeB = b;

        // After 1 s cubeA has moved from (1, 0, 0) to (-1, 2, 0) and cubeB from the origin to (-2,
        // 2, 0); after another second both are back at their starts.
        Host.Seconds(1f);
        近似(new Vector3(-1, 2, 0), a.position);
        近似(new Vector3(-2, 2, 0), b.position);
        Host.Seconds(1f);
        近似(new Vector3(1, 0, 0), a.position);
        近似(Vector3.zero, b.position);
        // A further 100.5 s is over fifty round trips, and cubeA is still away from its start, so
        // the loop has not stopped.
        Host.Seconds(100.5f);
        Assert.True(a.position.y > 0.5f, "the yoyo goes on after a hundred loops");
    }

    [Fact]
    public void D2_序列依次播放并整体往返四次()
    {
        var 目标 = new GameObject("Cube").transform;
        new GameObject("Sequences").AddComponent<Sequences>().target = 目标;

        // At 1 s y is already 2 while x is still moving and y rotation is 135; at 2 s the target
        // reaches (4, 2, 0) with scale (1, 0.2, 1).
        Host.Seconds(1f);
        Assert.Equal(2f, 目标.position.y, 2);
        Assert.InRange(目标.position.x, 1f, 3.9f);
        Assert.Equal(135f, 目标.eulerAngles.y, 1);
        近似(Vector3.one, 目标.localScale);
        Host.Seconds(1f);
        近似(new Vector3(4, 2, 0), 目标.position);
        近似(new Vector3(1, 0.2f, 1), 目标.localScale);
        // At 4 s the sequence has played backwards to its starting state, which shows it yoyos as
        // a whole.
        Host.Seconds(2f);
        近似(Vector3.zero, 目标.position);
        近似(Vector3.one, 目标.localScale);
        Assert.Equal(0f, 目标.eulerAngles.y, 1);
        Host.Seconds(1f);
        Assert.Equal(2f, 目标.position.y, 2);
        // At 8.5 s the target is at the origin with full scale, so the loops have ended there.
        Host.Seconds(3.5f);
        近似(Vector3.zero, 目标.position);
        近似(Vector3.one, 目标.localScale);
    }
}
