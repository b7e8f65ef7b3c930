using DiskCardGame;
using InscryptionAPI.Card;
using InscryptionCommunityPatch.Card;
using System.Collections.Generic;
using UnityEngine;

namespace RallaLix
{
    public class Prism
    {
        /// <summary>
        /// Called once from Plugin.Awake; a second call would add duplicate handlers.
        /// </summary>
        public static void AddPrism()
        {
            Part1CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? prismCostProperty = card.GetExtendedPropertyAsInt("PrismCost"); // checks to see if extend property exists
                int prismCost = prismCostProperty.GetValueOrDefault(); // pulls default value from the extend portion if empty
                // Cost 3 loads embedded "3Prism.png"; a cost of 0 or a missing property adds no
                // icon.
                if (prismCost > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{prismCost}Prism.png")); // renders cost at the end of card info
            };
            Part2CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? prismCostProperty = card.GetExtendedPropertyAsInt("PrismCost"); // checks to see if extend property exists
                int prismCost = prismCostProperty.GetValueOrDefault(); // pulls default value from the extend portion if empty
                // Part 2 uses the pixel variant, e.g. "3PrismPixel.png".
                if (prismCost > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{prismCost}PrismPixel.png")); // renders cost at the end of card info 
            };
        }
    }
}
