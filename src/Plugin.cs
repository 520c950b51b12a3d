/*
 * Binds an entity number from config and applies this class's two Harmony postfixes: when a round
 * starts on "61 March", the host spawns that entity at a fixed point, and when the HUD wakes it
 * shows a load message.
 */
using BepInEx;
using HarmonyLib;
using Unity.Netcode;
using UnityEngine;
using BepInEx.Configuration;
using TMPro;

namespace LethalNutcrackers
{
    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
    public class LethalNutcrackersBase : BaseUnityPlugin
    {
        private readonly Harmony harmony = new Harmony(PluginInfo.PLUGIN_GUID);
        private static ConfigEntry<int> Entity;
        private void Awake()
        {
            // Entity is static, so only the first Awake binds it and later instances reuse that
            // entry.
            if (Entity == null)
            {
                Entity = Config.Bind("Settings", "EntityID", 9);
            }
            // PatchAll with this type applies the HarmonyPatch attributes on this class's static
            // methods.
            harmony.PatchAll(typeof(LethalNutcrackersBase));
            Logger.LogInfo("Plugin " + PluginInfo.PLUGIN_NAME + " Patches Complete!, 1 Function Patched.");
        }
		
		//Spawns The Entity at Game Start
        [HarmonyPatch(typeof(StartOfRound), "StartGame"), HarmonyPostfix]
        static void SpawnNutcracker()
        {
            // Only the host runs the spawn call.
            if (RoundManager.Instance.NetworkManager.IsHost)
            {
                if (RoundManager.Instance.currentLevel.PlanetName == "61 March")
                {
                    RoundManager.Instance.SpawnEnemyServerRpc(new Vector3(-4.3f,-219.5f,66f), 0.0f, Entity.Value);
                }
            }
        }

        //Lets the player see when the mod loads
        //Runs on start of game
        [HarmonyPatch(typeof(HUDManager), "Awake"), HarmonyPostfix]
        static void AlertPlayer(ref TextMeshProUGUI ___deviceChangeText, ref Animator ___deviceChangeAnimator)
        {
            // Harmony fills the triple-underscore parameters with HUDManager's private fields of
            // those names.
            ___deviceChangeText.text = "LethalNutcrackers v1.1.0 Loaded";
            ___deviceChangeAnimator.SetTrigger("display");
        }        
    }
    
    //Used so its easier and more protable for debugging and testing patched funtions.
    public static class PluginInfo
    {
        /// <summary>
        /// This ID also names the Harmony instance that owns the patches.
        /// </summary>
        public const string PLUGIN_GUID = "LethalNutcrackers";
        public const string PLUGIN_NAME = "LethalNutcrackers";
        public const string PLUGIN_VERSION = "1.1.0";
    }
}
