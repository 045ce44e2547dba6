/*
 * Raises the attacker's mining skill when a mineshaft tile is hit, and multiplies the items that
 * drop during that hit. A Harmony prefix on MineTileDestructible.RPC_Damage reads a mining factor
 * from the attacking player's ZDO, sends a skill-increase RPC and sets a shared static flag. A
 * finalizer clears the flag. A postfix on DropTable.GetDropList acts only while the flag is set.
 * It scales each drop by that factor and by a yield factor read from another plugin's config.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace MineshaftMiningPatch
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class MineshaftMiningPatch : BaseUnityPlugin
    {
        public const string PluginGUID = "DALSATRA_MineshaftPatch";
        public const string PluginName = "Mineshaft mining skill patch";
        public const string PluginVersion = "0.0.1";
        public static readonly ManualLogSource DALSATRALogger = BepInEx.Logging.Logger.CreateLogSource("MineshaftMiningPatch");
        private Harmony _harmony;
        private static float miningItemYieldFactor;

        private void Awake()
        {
            // Patches every HarmonyPatch-annotated class in this assembly, including both nested
            // classes below, under the plugin GUID as the Harmony ID.
            _harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), PluginGUID);
            DALSATRALogger.LogMessage("Mineshaft + Mining skill patch loaded");
            
        }

        [HarmonyPatch(typeof(Mineshafts.Components.MineTileDestructible), "RPC_Damage")]
        public static class mineshaftMiningCompatPatch
        {
            /// <summary>
            /// Shared with the drop-list postfix. It is true only between a prefix that gets past
            /// its early return and the finalizer, so only drop lists built in that window are
            /// multiplied.
            /// </summary>
            public static bool IsMining = false;
            public static float MiningFactor = 0f;

            // Check http://harmony.pardeike.net/api/HarmonyLib.HarmonyTranspiler.html and https://harmony.pardeike.net/articles/patching-finalizer.html
            public static bool Prefix(Mineshafts.Components.MineTileDestructible __instance, HitData hit)
            {
                if (__instance == null || !(hit.GetAttacker() is Player local) || !Player.m_localPlayer)
                {
                    DALSATRALogger.LogWarning("HONKKKKKK (instance was null, player was not the attacker, or there was no local player)");
                    // The original RPC_Damage still runs, so the tile takes damage with no skill or
                    // yield bonus.
                    return true;
                }
                IsMining = true;
                // A missing ZDO gives 0, which usually leaves one copy of each drop.
                MiningFactor = local.m_nview.GetZDO()?.GetFloat("Mining Skill Factor", 0f) ?? 0f;
                DALSATRALogger.LogInfo("Mining Factor: " + MiningFactor);
                // The skill rises only when the tool tier meets Mineshafts' configured minimum and
                // the hit deals pickaxe damage.
                if (hit.m_toolTier >= Mineshafts.Configuration.ModConfig.General.min_pickaxe_tier && hit.m_damage.m_pickaxe > 0)
                {
                    local.m_nview.InvokeRPC("Mining IncreaseSkill", 1);
                    DALSATRALogger.LogDebug("Succesfully increased mining skill");
                }
                return true;
            }

            /// <summary>
            /// Harmony runs finalizers even when RPC_Damage throws, so the flag cannot stay set and
            /// multiply drops from later, unrelated calls.
            /// </summary>
            private static void Finalizer()
            {
                IsMining = false;
            }
        }

        [HarmonyPatch(typeof(DropTable), nameof(DropTable.GetDropList), new Type[] { typeof(int) })]
        private class IncreaseItemYieldMineshaftPatch
        {
            // VeryLow priority runs this postfix after other GetDropList postfixes, so it
            // multiplies their final list.
            [UsedImplicitly, HarmonyPriority(Priority.VeryLow)]
            private static void Postfix(ref List<UnityEngine.GameObject> __result)
            {
                if (!mineshaftMiningCompatPatch.IsMining)
                {
                    return;
                }

                // The general idea is to iterate through the __result and "multiply" the one we do.
                // It is probably not the best way to do it, but until we find one, we will do it that way.

                // Getting the mining method parameters.
                if (!BepInEx.Bootstrap.Chainloader.PluginInfos.TryGetValue("org.bepinex.plugins.mining", out PluginInfo miningPluginInfo) || miningPluginInfo?.Instance == null)
                {
                    return;
                }
                if (!miningPluginInfo.Instance.Config.TryGetEntry("2 - Mining", "Mining Yield Factor", out ConfigEntry<float> miningYieldFactorEntry))
                {
                    return;
                }
                miningItemYieldFactor = miningYieldFactorEntry.Value;

                List<UnityEngine.GameObject> tempResultList = new List<UnityEngine.GameObject>();

                foreach (UnityEngine.GameObject drop in __result)
                {
                    // The factor will be multiplied by the current item count. 
                    for (int i = UnityEngine.Mathf.FloorToInt(1 + mineshaftMiningCompatPatch.MiningFactor * (miningItemYieldFactor - 1) + UnityEngine.Random.Range(0f, 1f)); i > 0; --i)
                    {
                        //Adds 1 object to the drop list
                        tempResultList.Add(drop);
                    }
                }
                // Set the result list
                __result = tempResultList;
            }
        }
    }
}
