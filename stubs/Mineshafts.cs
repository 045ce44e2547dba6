// Stand-in for the Mineshafts tunnel add-on.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Mineshafts.Components
{
    public class MineTileDestructible : MonoBehaviour
    {
        public float m_health = 100f;
        public DropTable m_dropTable;
        public List<GameObject> m_dropped = new();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RPC_Damage(long sender, HitData hit)
        {
            if ((m_health -= hit.m_damage.m_pickaxe) <= 0)
                m_dropped.AddRange(m_dropTable.GetDropList(m_dropTable.m_drops.Count));
        }
    }
}

namespace Mineshafts.Configuration
{
    public static class ModConfig { public static class General { public static int min_pickaxe_tier = 2; } }
}
