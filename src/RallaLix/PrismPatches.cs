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
            foreach (GemType gem in inf.GemsCost)
            {
                switch (gem)
                {
                    case GemType.Green:
                        foreach (CardSlot slot1 in BoardManager.Instance.PlayerSlotsCopy)
                        {
                            if (slot1.Card != null && slot1.Card.HasAbility(Ability.GainGemGreen))
                            {
                                amount--;
                                break;
                            }
                        }
                        break;
                    case GemType.Orange:
                        foreach (CardSlot slot1 in BoardManager.Instance.PlayerSlotsCopy)
                        {
                            if (slot1.Card != null && slot1.Card.HasAbility(Ability.GainGemOrange))
                            {
                                amount--;
                                break;
                            }
                        }
                        break;
                    case GemType.Blue:
                        foreach (CardSlot slot1 in BoardManager.Instance.PlayerSlotsCopy)
                        {
                            if (slot1.Card != null && slot1.Card.HasAbility(Ability.GainGemBlue))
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
            if (__instance.Info.GetExtendedPropertyAsInt("PrismCost") > 0)
            {
                bool flag = CheckPrism(__instance.Info.GetExtendedPropertyAsInt("PrismCost") ?? 0, __instance.Info);
                if (__result && flag)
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
            return enumerator;
        }

        [HarmonyPatch(typeof(HintsHandler), "OnNonplayableCardClicked")]
        [HarmonyPostfix]
        public static void ExampleCostCannotAffordHint(ref PlayableCard card)
        {
            bool flag;
            if (card.Info.GetExtendedPropertyAsInt("PrismCost") > 0)
            {
                bool flag2 = !CheckPrism(card.Info.GetExtendedPropertyAsInt("PrismCost") ?? 0, card.Info);
                flag = flag2;
            }
            else
            {
                flag = false;
            }
            if (flag)
            {
                CustomCoroutine.Instance.StartCoroutine(Singleton<TextDisplayer>.Instance.ShowUntilInput("You dont have enough Gems on the Board...", -2.5f, 0.5f, Emotion.Neutral, TextDisplayer.LetterAnimation.None, DialogueEvent.Speaker.Single, null, true));
            }
        }
    }
}
