// Stand-in for the game Valheim.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ZDO
{
    private readonly Dictionary<string, float> floats = new();
    public float GetFloat(string name, float defaultValue) => floats.GetValueOrDefault(name, defaultValue);
    public void Set(string name, float value) => floats[name] = value;
}

public class ZNetView : MonoBehaviour
{
    private static readonly Dictionary<string, System.Action<ZNetView, object[]>> handlers = new();
    private readonly ZDO zdo = new();
    public ZDO GetZDO() => zdo;
    /// <summary>
    /// Handlers are static and shared by all views, and InvokeRPC runs them directly; Valheim
    /// registers per view and routes calls through the network.
    /// </summary>
    public static void Register(string method, System.Action<ZNetView, object[]> handler) => handlers[method] = handler;
    public void InvokeRPC(string method, params object[] parameters) => handlers[method](this, parameters);
}

public class Character : MonoBehaviour { public ZNetView m_nview = new(); }

public class Player : Character { public static Player m_localPlayer; }

public struct DamageTypes { public float m_pickaxe; }

public class HitData
{
    public DamageTypes m_damage;
    public int m_toolTier;
    public Character m_attacker;
    public Character GetAttacker() => m_attacker;
}

public class DropTable
{
    public List<GameObject> m_drops = new();
    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<GameObject> GetDropList(int amount) => m_drops.GetRange(0, amount);
}
