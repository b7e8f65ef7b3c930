/*
 * Prints a console walk-through of the mod's cost icons and play rules. The plug-in component is
 * made and the game managers are filled first. Each of three cards then gets one extended cost
 * property and has its icons from both acts' cost renderers listed by size. Depending on CanPlay,
 * it is either played into the first empty slot or passed to the unplayable-card click handler.
 * The closing line prints the maximum energy again, so a change from playing a card shows against
 * the starting 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DiskCardGame;
using GBC;
using InscryptionAPI.Card;
using InscryptionCommunityPatch.Card;
using UnityEngine;

namespace RallaLix.Example
{
    // Does BepInEx's and the game's part: loads the plug-in, sets up a battle, then draws three cards and plays or clicks each.
    public static class Program
    {
        public static void Main()
        {
            // AddComponent calls any Awake the plug-in has, so its start-up work is done before
            // the managers below are filled.
            new GameObject("BepInEx_Manager").AddComponent<Plugin>();

            CustomCoroutine.Instance = new CustomCoroutine();
            TextDisplayer.Instance = new TextDisplayer();
            TextBox.Instance = new TextBox();
            BoardManager.Instance = new BoardManager { playerSlots = Enumerable.Range(0, 4).Select(_ => new CardSlot()).ToList() };
            // Slot 1 starts taken by a gem card, so any card played lands in slot 2 or later.
            BoardManager.Instance.playerSlots[0].Card = new PlayableCard { Info = new CardInfo { name = "Emerald Mox", traits = { Trait.Gem } } };
            ResourcesManager.Instance = new ResourcesManager { PlayerEnergy = 3, PlayerMaxEnergy = 3 };
            Console.WriteLine($"Board: 1 gem card; maximum energy: {ResourcesManager.Instance.PlayerMaxEnergy}");

            PlayerHand hand = new PlayerHand();
            // The two OverchargeCost cards ask for 2 and 5 cells, below and above the starting
            // maximum energy of 3.
            foreach (var (property, cost) in new[] { ("PrismCost", 2), ("OverchargeCost", 2), ("OverchargeCost", 5) })
            {
                PlayableCard card = new PlayableCard { Info = new CardInfo { name = $"{property} {cost}" }.SetExtendedProperty(property, cost) };
                Console.WriteLine($"{card.Info.name}: Act 1 icons {Describe(Part1CardCostRender.GetCostTextures(card.Info))}, Act 2 icons {Describe(Part2CardCostRender.GetCostTextures(card.Info))}");
                if (card.CanPlay())
                {
                    CustomCoroutine.Instance.StartCoroutine(hand.SelectSlotForCard(card));
                    // FindIndex gives -1 when the card sits in no slot, so the printed slot number
                    // would then be 0.
                    Console.WriteLine($"{card.Info.name}: played into slot {BoardManager.Instance.playerSlots.FindIndex(slot => slot.Card == card) + 1}");
                }
                else
                {
                    Console.WriteLine($"{card.Info.name}: can't be played");
                    HintsHandler.OnNonplayableCardClicked(card);
                }
            }
            Console.WriteLine($"Maximum energy: {ResourcesManager.Instance.PlayerMaxEnergy}");
        }

        /// <summary>
        /// Gives the count and then each icon's size, e.g. two 64x28 icons give "2 (64x28, 64x28)"
        /// and no icons give "0 ()".
        /// </summary>
        private static string Describe(List<Texture2D> icons) => $"{icons.Count} ({string.Join(", ", icons.Select(icon => $"{icon.width}x{icon.height}"))})";
    }
}
