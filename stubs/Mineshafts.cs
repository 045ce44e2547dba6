// Stand-in for the Mineshafts tunnel add-on.
using System.Runtime.CompilerServices;

namespace Mineshafts.Components
{
    public class MineTileDestructible : UnityEngine.MonoBehaviour
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RPC_Damage(long sender, HitData hit) { }
    }
}

namespace Mineshafts.Configuration
{
    public static class ModConfig { public static class General { public static int min_pickaxe_tier = 2; } }
}
