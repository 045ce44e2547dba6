// Stand-in for the Mining skill mod: the RPC that raises the skill, and its yield factor.
using BepInEx;

[BepInPlugin("org.bepinex.plugins.mining", "Mining", "1.0.0")]
public class MiningPlugin : BaseUnityPlugin
{
    private void Awake()
    {
        Config.Bind("2 - Mining", "Mining Yield Factor", 2f);
        // The factor is the skill level / 100, at most 1.
        ZNetView.Register("Mining IncreaseSkill", (view, parameters) => view.GetZDO().Set("Mining Skill Factor",
            System.Math.Min(1f, view.GetZDO().GetFloat("Mining Skill Factor", 0f) + (int)parameters[0] / 100f)));
    }
}
