/*
 * Tests the patch plug-in against the stubs, checking three things. Its Harmony patches on the
 * tile's damage RPC and on the drop table are owned by its GUID. The mining skill rises only for a
 * local-player hit of the minimum tier. Drops are multiplied only when a hit breaks a tile, and
 * only while the Mining plug-in is registered. The static constructor loads both plug-ins once for
 * every test, Mining first. The tests share Player.m_localPlayer, the Chainloader registry and the
 * Mining config, so a test that changes the registry puts it back.
 */
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using HarmonyLib;
using Mineshafts.Components;
using UnityEngine;
using Xunit;
using Plugin = MineshaftMiningPatch.MineshaftMiningPatch;

public class PluginTests
{
    static PluginTests()
    {
        Chainloader.Load<MiningPlugin>();
        Chainloader.Load<Plugin>();
    }

    /// <summary>
    /// Each hit does 10 pickaxe damage, so a fresh tile at 100 health needs ten hits to break.
    /// </summary>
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
        tile.RPC_Damage(0, Hit(player, 1));
        // Health 80 shows that both hits did damage, and the tier-1 hit did too. A factor of 0.01
        // is a single IncreaseSkill call with 1 (0 + 1/100), from the tier-2 hit only.
        Assert.Equal((80f, 0.01f), (tile.m_health, player.m_nview.GetZDO().GetFloat("Mining Skill Factor", 0f)));
        tile.RPC_Damage(0, Hit(new Character(), 2));
        // With no local player, even the player's own hit below must leave the factor at 0.01.
        Player.m_localPlayer = null;
        tile.RPC_Damage(0, Hit(player, 2));
        Assert.Equal((60f, 0.01f), (tile.m_health, player.m_nview.GetZDO().GetFloat("Mining Skill Factor", 0f)));
    }

    [Fact]
    public void OnlyDropsOfADamagedTileAreMultiplied()
    {
        var player = Player.m_localPlayer = new Player();
        player.m_nview.GetZDO().Set("Mining Skill Factor", 1f);
        // This is the entry that the Mining plug-in's Awake bound with a default of 2.
        Chainloader.PluginInfos["org.bepinex.plugins.mining"].Instance.Config.TryGetEntry("2 - Mining", "Mining Yield Factor", out ConfigEntry<float> yieldFactor);
        yieldFactor.Value = 3f;
        GameObject copper = new("CopperOre"), tin = new("TinOre");
        var tile = new MineTileDestructible { m_health = 10f, m_dropTable = new() { m_drops = [copper, tin] } };
        tile.RPC_Damage(0, Hit(player, 2));
        // A skill factor of 1 and a yield of 3 give three of each drop, grouped by drop.
        Assert.Equal([copper, copper, copper, tin, tin, tin], tile.m_dropped);
        Assert.Equal([copper, tin], tile.m_dropTable.GetDropList(2));
        Chainloader.PluginInfos.Remove("org.bepinex.plugins.mining", out var mining);
        tile.m_health = 10f;
        tile.RPC_Damage(0, Hit(player, 2));
        // The first six entries come from the earlier break, so only the two new drops are
        // checked.
        Assert.Equal([copper, tin], tile.m_dropped[6..]);
        Chainloader.PluginInfos["org.bepinex.plugins.mining"] = mining;
    }
}
