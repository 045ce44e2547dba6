// Stand-in for the Mineshafts tunnel add-on: a mine tile and its config.
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Mineshafts.Components
{
    public class MineTileDestructible : MonoBehaviour
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RPC_Damage(long sender, HitData hit) { }
    }
}

namespace Mineshafts.Configuration
{
    public static class ModConfig
    {
        public static class General
        {
            public static int min_pickaxe_tier = 2;
        }
    }
}
