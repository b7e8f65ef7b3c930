/*
 * Checks the cost icons and the Tools helpers. A card with both costs set gets two icons from each
 * act's renderer, sized for that act, and a card with neither gets none. The sprite helpers are
 * checked for size and pivot, and a name lookup must return the very CardInfo added to
 * CardManager.
 */
using System.Collections.Generic;
using DiskCardGame;
using InscryptionAPI.Card;
using InscryptionCommunityPatch.Card;
using UnityEngine;
using Xunit;

namespace RallaLix.Tests
{
    public class CostIconTests
    {
        private static void AssertIcons(List<Texture2D> icons, int count, int width, int height)
        {
            Assert.Equal(count, icons.Count);
            // Every icon must match the one given size, so for a card with both costs the prism
            // and overcharge icons of an act are equally big: 64x28 in Act 1 and 30x8 in Act 2.
            Assert.All(icons, icon => Assert.Equal((width, height), (icon.width, icon.height)));
        }

        [Fact]
        public void PrismAndOverchargeCostsDrawTheirIconsInBothActs()
        {
            Battle.Start();
            CardInfo card = Battle.Card(prismCost: 2, overchargeCost: 3).Info;
            AssertIcons(Part1CardCostRender.GetCostTextures(card), 2, 64, 28);
            AssertIcons(Part2CardCostRender.GetCostTextures(card), 2, 30, 8);
            CardInfo plain = Battle.Card().Info;
            Assert.Empty(Part1CardCostRender.GetCostTextures(plain));
            Assert.Empty(Part2CardCostRender.GetCostTextures(plain));
        }

        [Fact]
        public void ToolsMakeSpritesFromTheArtAndFindCardsByName()
        {
            Sprite sprite = Tools.LoadSprite("RallaLix/Artwork/Cards/Costs/4Prism.png");
            // LoadSprite gets no pivot here, and the sprite is expected to be centred at 0.5, 0.5.
            Assert.Equal((64f, 28f, 0.5f, 0.5f), (sprite.rect.width, sprite.rect.height, sprite.pivot.x, sprite.pivot.y));
            Sprite portrait = Tools.GenerateAct2Portrait(Tools.LoadTex("RallaLix/Artwork/Cards/Costs/6OverchargePixel.png"));
            Assert.Equal((30f, 8f), (portrait.rect.width, portrait.rect.height));
            Sprite pivoted = Tools.ConvertTexToSprite(new Texture2D(2, 2), new Vector2(0.2f, 0.5f));
            Assert.Equal((0.2f, 0.5f), (pivoted.pivot.x, pivoted.pivot.y));

            CardInfo card = new CardInfo { name = "RallaLix_Tester" };
            CardManager.Add(card);
            // Same checks that it is the very object added, not just one with the same name.
            Assert.Same(card, "RallaLix_Tester".GetCardInfo());
        }
    }
}
