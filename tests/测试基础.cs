using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static state, so tests run one at a time, each from a fresh host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class 测试基础
{
    protected 测试基础()
    {
        Host.Reset();
        // Static fields of the scripts go back to their initial values, as in a new run of the game.
        foreach (Type t in typeof(线).Assembly.GetTypes())
        {
            if (t.ContainsGenericParameters) continue;
            foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            t.TypeInitializer?.Invoke(null, null);
        }
        场景.注册();
    }

    /// <summary>Loads a scene of example/ and runs its first frame.</summary>
    protected static void 进入(int 编号)
    {
        Host.LoadScene(编号);
        Host.Frame();
    }

    protected static void 近似(Vector3 期望, Vector3 实际, float 误差 = 0.02f) =>
        Assert.True((期望 - 实际).magnitude <= 误差, $"expected {期望}, got {实际}");
}
