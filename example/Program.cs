// Does the host's part: BepInEx loads the plug-in.
using BepInEx.Bootstrap;

Chainloader.Load<MineshaftMiningPatch.MineshaftMiningPatch>();
