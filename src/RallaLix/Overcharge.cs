/*
 * Hooks into the Part 1 and Part 2 card cost renderers so that any card with a positive
 * "OverchargeCost" extended property gets an overcharge icon added to its cost textures.
 * AddOvercharge must run once at startup, as Plugin.Awake does.
 */
using DiskCardGame;
using InscryptionAPI.Card;
using InscryptionCommunityPatch.Card;
using System.Collections.Generic;
using UnityEngine;

namespace RallaLix
{
    public class Overcharge
    {
        public static void AddOvercharge()
        {
            // Render Overcharge Part 1
            Part1CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? overchargeCostProperty = card.GetExtendedPropertyAsInt("OverchargeCost");
                // A missing property becomes 0, so no icon is added.
                int overchargeCost = overchargeCostProperty.GetValueOrDefault();
                // For example, a cost of 3 loads the embedded image "3Overcharge.png".
                if (overchargeCost > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{overchargeCost}Overcharge.png"));
            };
            // Render Overcharge Part 2
            Part2CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? overchargeCostProperty = card.GetExtendedPropertyAsInt("OverchargeCost");
                int overchargeCost = overchargeCostProperty.GetValueOrDefault();
                // Same rule, but it uses the pixel-art "Pixel" image variant.
                if (overchargeCost > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{overchargeCost}OverchargePixel.png"));
            };
        }
    }
}
