// Stand-in for the one overload of HarmonyX (the Harmony that BepInEx ships) that Lib.Harmony lacks.
using System.Reflection;

namespace HarmonyLib
{
    public static class HarmonyXExtensions
    {
        extension(Harmony)
        {
            // Makes a Harmony with that id and applies every patch class of the assembly.
            public static Harmony CreateAndPatchAll(Assembly assembly, string harmonyInstanceId)
            {
                Harmony harmony = new Harmony(harmonyInstanceId);
                harmony.PatchAll(assembly);
                return harmony;
            }
        }
    }
}
