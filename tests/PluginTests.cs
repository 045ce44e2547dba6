using BepInEx.Bootstrap;
using HarmonyLib;
using Mineshafts.Components;
using Xunit;
using Plugin = MineshaftMiningPatch.MineshaftMiningPatch;

public class PluginTests
{
    static PluginTests()
    {
        Chainloader.Load<MiningPlugin>();
        Chainloader.Load<Plugin>();
    }

    private static HitData Hit(Character attacker, int toolTier) => new() { m_attacker = attacker, m_toolTier = toolTier, m_damage = { m_pickaxe = 10 } };

    [Fact]
    public void LoadAppliesEveryPatchUnderItsGuid()
    {
        Assert.Contains(Plugin.PluginGUID, Harmony.GetPatchInfo(AccessTools.Method(typeof(MineTileDestructible), "RPC_Damage")).Owners);
        Assert.Contains(Plugin.PluginGUID, Harmony.GetPatchInfo(AccessTools.Method(typeof(DropTable), "GetDropList", [typeof(int)])).Owners);
    }

    [Fact]
    public void OnlyAPlayerHitOfTheMinimumTierRaisesTheSkill()
    {
        var player = Player.m_localPlayer = new Player();
        var tile = new MineTileDestructible();
        tile.RPC_Damage(0, Hit(player, 2));
        Assert.Equal((90f, 0.01f), (tile.m_health, player.m_nview.GetZDO().GetFloat("Mining Skill Factor", 0f)));
        tile.RPC_Damage(0, Hit(player, 1));
        Assert.Equal((80f, 0.01f), (tile.m_health, player.m_nview.GetZDO().GetFloat("Mining Skill Factor", 0f)));
        tile.RPC_Damage(0, Hit(new Character(), 2));
        Player.m_localPlayer = null;
        tile.RPC_Damage(0, Hit(player, 2));
        Assert.Equal(80f, tile.m_health);
    }
}
