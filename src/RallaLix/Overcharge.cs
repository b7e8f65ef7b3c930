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
                int? ObdataString = card.GetExtendedPropertyAsInt("OverchargeCost");
                int Obdata = ObdataString.GetValueOrDefault();
                if (Obdata > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{Obdata}Overcharge.png"));
            };
            // Render Overcharge Part 2
            Part2CardCostRender.UpdateCardCost += (CardInfo card, List<Texture2D> costs) =>
            {
                int? ObdataString = card.GetExtendedPropertyAsInt("OverchargeCost");
                int Obdata = ObdataString.GetValueOrDefault();
                if (Obdata > 0) costs.Add(Tools.LoadTex($"RallaLix/Artwork/Cards/Costs/{Obdata}OverchargePixel.png"));
            };
        }
    }
}
