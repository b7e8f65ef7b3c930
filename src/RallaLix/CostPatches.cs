using DiskCardGame;
using GBC;
using HarmonyLib;
using InscryptionAPI.Helpers;
using InscryptionAPI.Card;
using Sirenix.Serialization.Utilities;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;


// Harmony Patch
namespace RallaLix
{
    /// <summary>
    /// Class-level attribute lets Harmony.CreateAndPatchAll in Plugin find the patch methods below.
    /// </summary>
    [HarmonyPatch]
    public class CostPatches
    {
        // Takes in integer cost and card, checks to see if the player has the minimum number energy
        public static bool CheckOvercharge(int amnt, CardInfo inf)
        {
            // Compares against maximum energy, not current energy; e.g. max 4 and cost 3 passes,
            // max 2 fails.
            bool correctMax = ResourcesManager.Instance.PlayerMaxEnergy >= amnt;

            return correctMax;
        }
        // Takes in integer cost and card, checks to see if the player has the correct amount of Gems card on the board
        public static bool CheckPrism(int amnt, CardInfo inf)
        {
            var prism = 0;
            foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy) // searching each slot currently occupied by the player
            {
                // If the cards exist and has the trait for gems, it adds to the count
                if (slot.Card != null)
                {
                    if (slot.Card.HasTrait(Trait.Gem)) { prism++; } // adds to prism for each gem card
                }
            }

            // Each gem type listed in the cost removes at most one from the count, because the
            // inner loop breaks on the first matching mana card. E.g. three Gem cards, cost Green,
            // two green mana cards on board: prism is 2. With no gem cost nothing is removed.
            foreach (GemType gemCheck in inf.GemsCost) // check's the requested gems cost
            {
                switch (gemCheck) // opposite of the Gem Guard use case
                {
                    case GemType.Green:
                        foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy) // searching each slot currently occupied by the player
                        {
                            if ((slot.Card != null) && slot.Card.HasAbility(Ability.GreenMana))
                            {
                                prism -= 1;
                                break;
                            }
                        }
                        break;
                    case GemType.Orange:
                        foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy) // searching each slot currently occupied by the player
                        {
                            if ((slot.Card != null) && slot.Card.HasAbility(Ability.OrangeMana))
                            {
                                prism -= 1;
                                break;
                            }
                        }
                        break;
                    case GemType.Blue:
                        foreach (CardSlot slot in BoardManager.Instance.PlayerSlotsCopy) // searching each slot currently occupied by the player
                        {
                            if ((slot.Card != null) && slot.Card.HasAbility(Ability.BlueMana))
                            {
                                prism -= 1;
                                break;
                            }
                        }
                        break;
                }
            }
            // Logged on every call, so it appears each time a prism cost is checked, including
            // from the hint patch.
            Plugin.Log.LogInfo("Prism Amount Calculated: " + prism);

            return (prism >= amnt);
        }



        // Patch into CanPlay Method to check for additonal count costs
        [HarmonyPatch(typeof(PlayableCard), "CanPlay")]
        [HarmonyPostfix]
        public static void IsCustomCostMet(ref bool __result, ref PlayableCard __instance)
        {
            // Checking Prism
            if (__instance.Info.GetExtendedPropertyAsInt("PrismCost") > 0)
            {
                // The cast is safe here because the guard above ensures PrismCost has a value. A
                // missing OverchargeCost defaults to 0.
                bool correctGemPrism = CheckPrism((int)__instance.Info.GetExtendedPropertyAsInt("PrismCost"), __instance.Info);
                bool correctGemOvercharge = CheckOvercharge(__instance.Info.GetExtendedPropertyAsInt("OverchargeCost").GetValueOrDefault(), __instance.Info);

                // This only ever narrows the original result, so a card the game already rejects
                // stays unplayable.
                if (__result == true && correctGemPrism == true && correctGemOvercharge == true)
                {
                    __result = true;
                }
                else
                {
                    __result = false;
                }
            }
            // Checking Overcharge
            if (__instance.Info.GetExtendedPropertyAsInt("OverchargeCost") > 0 && !CheckOvercharge((int)__instance.Info.GetExtendedPropertyAsInt("OverchargeCost"), __instance.Info))
            {
                // The short-circuit above keeps the cast from running when OverchargeCost is
                // missing, since a null compared with > 0 is false.
                __result = false;
            }
        }


        // Patch into PlayCardOnSlot to then Pay for the cost from the added helper
        [HarmonyPatch(typeof(PlayerHand), "PlayCardOnSlot")]
        [HarmonyPostfix]
        public static IEnumerator PayCustomCost(IEnumerator enumerator, PlayerHand __instance, PlayableCard card)
        {
            // Harmony hands the original routine in as enumerator; this wrapper runs first and
            // then yields it.
            if (card.Info.GetExtendedPropertyAsInt("OverchargeCost") > 0)
            {
                // Started on its own coroutine and not waited on, so the energy removal runs
                // alongside the original play routine.
                CustomCoroutine.Instance.StartCoroutine(TakeMaxEnergy(card));
            }

            // Runs the original PlayCardOnSlot
            yield return enumerator;
        }

        // This allows the payment to just taking away the max energy as a delayed coroutine
        private static IEnumerator TakeMaxEnergy(PlayableCard card)
        {
            // Delays the removal by 0.35 seconds after the play begins.
            yield return new WaitForSeconds(0.35f);
            // Value is present because this routine only starts when OverchargeCost is above zero.
            yield return ResourcesManagerHelpers.RemoveMaxEnergy(ResourcesManager.Instance, card.Info.GetExtendedPropertyAsInt("OverchargeCost").Value);
            yield break;
        }


        // Patch into OnNonplayableCardClicked to throw up a Hints about the card
        [HarmonyPatch(typeof(HintsHandler), "OnNonplayableCardClicked")]
        [HarmonyPostfix]
        // Created a Hint Popup to prompt the player to proper actions to take when not being able to play a card
        public static void ExampleCostCannotAffordHint(ref PlayableCard card)
        {
            // checking to see if pulled the prism cost property and its greater than zero
            if (card.Info.GetExtendedPropertyAsInt("PrismCost") > 0 && !CheckPrism((int)card.Info.GetExtendedPropertyAsInt("PrismCost"), card.Info))
            {
                // Without a BoardManager instance the TextDisplayer is used, otherwise the
                // TextBox. If both costs are unmet, both hints are started.
                if (BoardManager.Instance.SafeIsUnityNull())
                {
                    CustomCoroutine.Instance.StartCoroutine(TextDisplayer.Instance.ShowUntilInput("You dont have enough Gems on the Board...", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single, null, true));
                }
                else
                {
                    CustomCoroutine.Instance.StartCoroutine(TextBox.Instance.ShowUntilInput("You dont have enough Gems on the Board", TextBox.Style.Thinking, null, TextBox.ScreenPosition.OffRight, 0f, true, false, null, true, Emotion.Neutral));
                }
            }
            if (card.Info.GetExtendedPropertyAsInt("OverchargeCost") > 0 && !CheckOvercharge((int)card.Info.GetExtendedPropertyAsInt("OverchargeCost"), card.Info))
            {
                if (BoardManager.Instance.SafeIsUnityNull())
                {
                    CustomCoroutine.Instance.StartCoroutine(TextDisplayer.Instance.ShowUntilInput("You dont have enough Gems on the Maximum Energy Cells...", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single, null, true));
                }
                else
                {
                    CustomCoroutine.Instance.StartCoroutine(TextBox.Instance.ShowUntilInput("You dont have enough Maximum Energy Cells", TextBox.Style.Thinking, null, TextBox.ScreenPosition.OffRight, 0f, true, false, null, true, Emotion.Neutral));
                }
            }
        }
    }
}
