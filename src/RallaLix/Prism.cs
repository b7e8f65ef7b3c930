using DiskCardGame;
using InscryptionAPI.Card;
using InscryptionCommunityPatch.Card;
using System.Collections.Generic;
using UnityEngine;

namespace RallaLix
{
    public class Prism
    {
        public static void AddPrism()
        {
            Part1CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? PrdataString = card.GetExtendedPropertyAsInt("PrismCost"); // checks to see if extend property exists
                int Prdata = PrdataString.GetValueOrDefault(); // pulls default value from the extend portion if empty
                if (Prdata > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{Prdata}Prism.png")); // renders cost at the end of card info
            };
            Part2CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? PrdataString = card.GetExtendedPropertyAsInt("PrismCost"); // checks to see if extend property exists
                int Prdata = PrdataString.GetValueOrDefault(); // pulls default value from the extend portion if empty
                if (Prdata > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{Prdata}PrismPixel.png")); // renders cost at the end of card info 
            };
        }
    }
}
