/*
 * Checks that loading the plug-in puts a postfix owned by Plugin.GUID on each of four game
 * methods. Parallel runs are off for the whole assembly, since the tests share static managers and
 * the console.
 */
using System.Linq;
using DiskCardGame;
using HarmonyLib;
using RallaLix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RallaLix.Tests
{
    public class PluginTests
    {
        [Fact]
        public void LoadingThePluginPatchesTheGameUnderItsGuid()
        {
            // Calling Battle first runs its static constructor, so the plug-in is loaded before
            // the patches are looked up.
            Battle.Start();
            foreach (var method in new[] { AccessTools.Method(typeof(PlayableCard), "CanPlay"), AccessTools.Method(typeof(PlayerHand), "PlayCardOnSlot"),
                AccessTools.Method(typeof(PlayerHand), "SelectSlotForCard"), AccessTools.Method(typeof(HintsHandler), "OnNonplayableCardClicked") })
            {
                Assert.Contains(Harmony.GetPatchInfo(method).Postfixes, patch => patch.owner == Plugin.GUID);
            }
        }
    }
}
