using BepInEx.Bootstrap;
using HarmonyLib;
using Mineshafts.Components;
using Xunit;
using Plugin = MineshaftMiningPatch.MineshaftMiningPatch;

public class PluginTests
{
    static PluginTests() => Chainloader.Load<Plugin>();

    [Fact]
    public void LoadAppliesEveryPatchUnderItsGuid()
    {
        Assert.Contains(Plugin.PluginGUID, Harmony.GetPatchInfo(AccessTools.Method(typeof(MineTileDestructible), "RPC_Damage")).Owners);
        Assert.Contains(Plugin.PluginGUID, Harmony.GetPatchInfo(AccessTools.Method(typeof(DropTable), "GetDropList", [typeof(int)])).Owners);
    }
}
