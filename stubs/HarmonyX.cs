// Stand-in for HarmonyX, the Harmony that BepInEx ships: the one member it adds that the plug-in calls,
// handed on to Lib.Harmony.
using System.Reflection;

namespace HarmonyLib
{
    public static class HarmonyX
    {
        extension(Harmony)
        {
            public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
            {
                var harmony = new Harmony(harmonyInstanceId);
                harmony.PatchAll(assembly);
                return harmony;
            }
        }
    }
}
