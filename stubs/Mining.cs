// Stand-in for the Mining skill mod: the RPC that raises the skill, and its yield factor.
using BepInEx;

[BepInPlugin("org.bepinex.plugins.mining", "Mining", "1.0.0")]
public class MiningPlugin : BaseUnityPlugin
{
    private void Awake()
    {
        // The skill level is the factor × 100, so the factor stops at 1 when the level reaches 100.
        ZNetView.Register("Mining IncreaseSkill", (view, parameters) => view.GetZDO().Set("Mining Skill Factor",
            System.Math.Min(1f, view.GetZDO().GetFloat("Mining Skill Factor", 0f) + (int)parameters[0] / 100f)));
    }
}
