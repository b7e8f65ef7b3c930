/*
 * Adds a board-based gem requirement to cards through Harmony patches. A card whose extended
 * property PrismCost is above zero can only be played when CheckPrism finds enough Gem-trait cards
 * on the player's side, after discounting gems needed for the card's ordinary gem cost. The
 * CanPlay postfix enforces this, and the click postfix explains it.
 */
using HarmonyLib;
using System;
using System.Collections;
using System.Linq;
using DiskCardGame;
using InscryptionAPI.Card;
using UnityEngine;
using System.Collections.Generic;

namespace RallaLix
{
    [HarmonyPatch]
    public class PrismPatches
    {
        /// <summary>
        /// Counts the player's board cards with the Gem trait, then subtracts one for each gem-cost
        /// entry whose colour some board card provides. Example: three gem cards, a Green cost and
        /// a green provider give 2, meeting a PrismCost of 2 but not 3.
        /// </summary>
        public static bool CheckPrism(int amnt, CardInfo inf)
        {
            int amount = 0;
            foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy)
            {
                if (slot.Card != null)
                {
                    if(slot.Card.HasTrait(Trait.Gem))
                    {
                        amount+=1;
                    }
                }
            }
            // Each inner loop stops at its first provider, so one cost entry removes at most one
            // from the count, and a repeated colour removes one per entry.
            foreach (GemType gem in inf.GemsCost)
            {
                switch (gem)
                {
                    case GemType.Green:
                        foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy)
                        {
                            if (slot.Card != null && slot.Card.HasAbility(Ability.GainGemGreen))
                            {
                                amount--;
                                break;
                            }
                        }
                        break;
                    case GemType.Orange:
                        foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy)
                        {
                            if (slot.Card != null && slot.Card.HasAbility(Ability.GainGemOrange))
                            {
                                amount--;
                                break;
                            }
                        }
                        break;
                    case GemType.Blue:
                        foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy)
                        {
                            if (slot.Card != null && slot.Card.HasAbility(Ability.GainGemBlue))
                            {
                                amount--;
                                break;
                            }
                        }
                        break;
                }
            }
            return amount >= amnt;
        }

        [HarmonyPatch(typeof(PlayableCard), "CanPlay")]
        [HarmonyPostfix]
        public static void IsCustomCostMet(ref bool __result, ref PlayableCard __instance)
        {
            // A missing property yields null, which compares false here and leaves the game's
            // result untouched.
            if (__instance.Info.GetExtendedPropertyAsInt("PrismCost") > 0)
            {
                bool correctGemPrism = CheckPrism(__instance.Info.GetExtendedPropertyAsInt("PrismCost") ?? 0, __instance.Info);
                // The card stays playable only if the game already allowed it and the prism check
                // passes.
                if (__result && correctGemPrism)
                {
                    __result = true;
                }
                else
                {
                    __result = false;
                }
            }
        }

        [HarmonyPatch(typeof(PlayerHand), nameof(PlayerHand.SelectSlotForCard))]
        [HarmonyPostfix]
        public static IEnumerator PayCustomCost(IEnumerator enumerator, PlayerHand __instance, PlayableCard card)
        {
            // Hands back the original coroutine, so slot selection runs as in the base game.
            return enumerator;
        }

        [HarmonyPatch(typeof(HintsHandler), "OnNonplayableCardClicked")]
        [HarmonyPostfix]
        public static void ExampleCostCannotAffordHint(ref PlayableCard card)
        {
            // The hint appears only when the prism requirement is what fails.
            if (card.Info.GetExtendedPropertyAsInt("PrismCost") > 0 && !CheckPrism(card.Info.GetExtendedPropertyAsInt("PrismCost") ?? 0, card.Info))
            {
                CustomCoroutine.Instance.StartCoroutine(TextDisplayer.Instance.ShowUntilInput("You dont have enough Gems on the Board...", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single, null, true));
            }
        }
    }
}
