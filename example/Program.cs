// The host's part: load the Mining mod and the plug-in, then mine a tile.
using System;
using System.Linq;
using BepInEx.Bootstrap;
using Mineshafts.Components;
using UnityEngine;

// Mining's Awake binds the yield factor and registers the skill RPC.
Chainloader.Load<MiningPlugin>();
Chainloader.Load<MineshaftMiningPatch.MineshaftMiningPatch>();
var player = Player.m_localPlayer = new Player();
player.m_nview.GetZDO().Set("Mining Skill Factor", 0.97f);
var tile = new MineTileDestructible { m_dropTable = new() { m_drops = [new GameObject("CopperOre"), new GameObject("TinOre")] } };
HitData Hit(Character attacker) => new() { m_attacker = attacker, m_toolTier = 2, m_damage = { m_pickaxe = 25 } };
// A hit by a plain Character still takes 25 health, so 75 is printed, but it raises no skill.
tile.RPC_Damage(0, Hit(new Character()));
Console.WriteLine($"Tile health: {tile.m_health}");
// Three player hits take 75 to 0, and the last one fills m_dropped.
while (tile.m_health > 0)
    tile.RPC_Damage(0, Hit(player));
Console.WriteLine("Dropped: " + string.Join(", ", tile.m_dropped.Select(drop => drop.name)));
