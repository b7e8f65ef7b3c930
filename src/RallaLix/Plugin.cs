using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using System.Reflection;

namespace RallaLix
{    
    [BepInPlugin(GUID, Name, Version)]
    [BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)] // Inscryption API
    [BepInDependency("community.inscryption.patch", BepInDependency.DependencyFlags.HardDependency)] // CommunityPatch
    public class Plugin : BaseUnityPlugin
    {
        // Plugin info
        public const string GUID = "lordarel.inscryption.RallaLix"; // required plugin id
        public const string Name = "RallaLix"; // required plugin name
        private const string Version = "1.0.0"; // requured plugin version

        // stores the plugin logger
        internal static ManualLogSource Log;

        // Harmony instance object for ability management
        private static Harmony _harmony;

        /// <summary>
        /// Runs once when BepInEx loads the plugin.
        /// </summary>
        private void Awake()
        {
            // Set logger instance
            Log = Logger;

            // Initilize harmony patches
            Log.LogInfo("[Plugin] Loading patches...");
            // Applies every [HarmonyPatch] in this assembly, including CostPatches, with the
            // plugin GUID as the Harmony id.
            _harmony = Harmony.CreateAndPatchAll(Assembly.GetExecutingAssembly(), GUID);

            // Initialize Helper
            Log.LogInfo("[Plugin] Done patches...");
            // Cost render handlers are registered once here; both hard dependencies above supply
            // the APIs they use.
            Prism.AddPrism();
            Overcharge.AddOvercharge();
            Log.LogInfo("[Plugin] Initialized");
        }
        private void Update()
        {
        }
    }
}
