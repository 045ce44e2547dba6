// Does the host's part: BepInEx loads the Mining mod and the plug-in, then a mineshaft tile is mined.
using System;
using BepInEx.Bootstrap;
using Mineshafts.Components;

Chainloader.Load<MiningPlugin>();
Chainloader.Load<MineshaftMiningPatch.MineshaftMiningPatch>();
var player = Player.m_localPlayer = new Player();
var tile = new MineTileDestructible();
tile.RPC_Damage(0, new HitData { m_attacker = new Character(), m_toolTier = 2, m_damage = { m_pickaxe = 25 } });
Console.WriteLine($"Tile health after a non-player hit: {tile.m_health}");
while (tile.m_health > 0)
    tile.RPC_Damage(0, new HitData { m_attacker = player, m_toolTier = 2, m_damage = { m_pickaxe = 25 } });
Console.WriteLine("The tile broke");
