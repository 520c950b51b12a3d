// Does the loader's and the game's part.
using HarmonyLib;
using LethalNutcrackers;
using Unity.Netcode;

// Calls the plugin's Awake by reflection, as the loader would, before any patched game method
// runs.
AccessTools.Method(typeof(LethalNutcrackersBase), "Awake").Invoke(new LethalNutcrackersBase(), null);
// A second argument of "client" makes this a non-host run.
RoundManager.Instance = new()
{
    NetworkManager = new() { IsHost = args is not [_, "client", ..] },
    currentLevel = new() { PlanetName = args.Length > 0 ? args[0] : "61 March" },
};
new StartOfRound().StartGame();
AccessTools.Method(typeof(HUDManager), "Awake").Invoke(new HUDManager(), null);
