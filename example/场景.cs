using UnityEngine;

/// <summary>The build settings: which builder makes the scene of each build index.</summary>
public static class 场景
{
    public const int 启动 = 0, 选择关卡 = 1, 第一关 = 2;

    public static void 注册()
    {
        Host.RegisterScene(启动, 选择关卡场景.启动);
        Host.RegisterScene(选择关卡, 选择关卡场景.选择关卡);
        for (int i = 0; i < 选择关卡场景.关卡名.GetLength(0); i++)
        {
            int 序号 = i;
            Host.RegisterScene(第一关 + i, () => 关卡场景.构建(序号));
        }
    }
}
