/*
 * Gives every test the same setup. Start swaps in fresh managers with a four-slot board, Card
 * builds a card carrying only the cost properties asked for, and AddGem fills the next free slot
 * with a gem card. AddGem reads the board of the latest Start, so calling Start again clears
 * earlier gems.
 */
using System.Linq;
using DiskCardGame;
using GBC;
using InscryptionAPI.Card;
using UnityEngine;

namespace RallaLix.Tests
{
    // The game's part: the plug-in loaded once, as BepInEx loads it, and a battle with the managers that the mod uses.
    internal static class Battle
    {
        /// <summary>
        /// A static constructor runs once, before Battle is first used, so the plug-in is made only
        /// once however many tests call in.
        /// </summary>
        static Battle()
        {
            new GameObject("RallaLix").AddComponent<Plugin>();
        }

        public static void Start(int maxEnergy = 3)
        {
            CustomCoroutine.Instance = new CustomCoroutine();
            TextDisplayer.Instance = new TextDisplayer();
            TextBox.Instance = new TextBox();
            BoardManager.Instance = new BoardManager { playerSlots = Enumerable.Range(0, 4).Select(_ => new CardSlot()).ToList() };
            ResourcesManager.Instance = new ResourcesManager { PlayerEnergy = maxEnergy, PlayerMaxEnergy = maxEnergy };
        }

        /// <summary>
        /// A cost of 0 or less sets no property, so Card() gives a card with no extra cost at all.
        /// </summary>
        public static PlayableCard Card(int prismCost = 0, int overchargeCost = 0)
        {
            CardInfo info = new CardInfo { name = "Card" };
            if (prismCost > 0) info.SetExtendedProperty("PrismCost", prismCost);
            if (overchargeCost > 0) info.SetExtendedProperty("OverchargeCost", overchargeCost);
            return new PlayableCard { Info = info };
        }

        public static void AddGem(params Ability[] abilities)
        {
            PlayableCard gem = new PlayableCard { Info = new CardInfo { traits = { Trait.Gem }, abilities = abilities.ToList() } };
            // First throws once all four slots are full.
            BoardManager.Instance.playerSlots.First(slot => slot.Card == null).Card = gem;
        }
    }
}
