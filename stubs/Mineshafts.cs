// Stand-in for the Mineshafts tunnel add-on.
using System.Runtime.CompilerServices;

namespace Mineshafts.Components
{
    public class MineTileDestructible : UnityEngine.MonoBehaviour
    {
        public float m_health = 100f;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RPC_Damage(long sender, HitData hit) => m_health -= hit.m_damage.m_pickaxe;
    }
}

namespace Mineshafts.Configuration
{
    public static class ModConfig { public static class General { public static int min_pickaxe_tier = 2; } }
}
