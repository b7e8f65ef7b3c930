// Small working replacement for the Community Patch mod (community.inscryption.patch): the cost render events RallaLix adds its icons through.
using System;
using System.Collections.Generic;
using DiskCardGame;
using UnityEngine;

namespace InscryptionCommunityPatch.Card
{
    public static class Part1CardCostRender
    {
        public static event Action<CardInfo, List<Texture2D>> UpdateCardCost;

        // Gathers the card's Act 1 cost textures for drawing.
        public static List<Texture2D> GetCostTextures(CardInfo card)
        {
            List<Texture2D> costs = new List<Texture2D>();
            UpdateCardCost?.Invoke(card, costs);
            return costs;
        }
    }

    public static class Part2CardCostRender
    {
        public static event Action<CardInfo, List<Texture2D>> UpdateCardCost;

        // Gathers the card's Act 2 cost textures for drawing.
        public static List<Texture2D> GetCostTextures(CardInfo card)
        {
            List<Texture2D> costs = new List<Texture2D>();
            UpdateCardCost?.Invoke(card, costs);
            return costs;
        }
    }
}
