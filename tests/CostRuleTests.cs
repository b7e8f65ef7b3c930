/*
 * Checks the play rules the cost properties add and the hints shown for cards that can't be
 * played. Prism cost counts gem cards on the board, leaving out gems that pay the card's own mox
 * cost. Overcharge cost is compared against maximum energy and, once the card is played, lowers
 * it. The click checks capture console output, since the text boxes print their messages there.
 */
using System;
using System.IO;
using DiskCardGame;
using Xunit;

namespace RallaLix.Tests
{
    public class CostRuleTests
    {
        [Fact]
        public void PrismCostNeedsGemsThatDontPayTheCardsOwnMoxCost()
        {
            Battle.Start();
            PlayableCard card = Battle.Card(prismCost: 2);
            Battle.AddGem();
            // One gem for a prism cost of 2 is too few; a second one makes the card playable.
            Assert.False(card.CanPlay());
            Battle.AddGem();
            Assert.True(card.CanPlay());

            // The same card now also needs a Green mox, and each Start below clears the board for
            // the next case.
            card.Info.GemsCost.Add(GemType.Green);
            Battle.Start();
            Battle.AddGem(Ability.GreenMana);
            Battle.AddGem();
            Assert.False(card.CanPlay()); // CostPatches: the GreenMana gem pays the Green cost
            Battle.Start();
            Battle.AddGem(Ability.GainGemGreen);
            Battle.AddGem();
            Assert.False(card.CanPlay()); // PrismPatches: the GainGemGreen gem pays the Green cost
            Battle.Start();
            Battle.AddGem(Ability.GainGemGreen);
            Battle.AddGem(Ability.GainGemGreen);
            Battle.AddGem();
            Assert.True(card.CanPlay()); // PrismPatches: one GainGemGreen gem pays the Green cost, once
        }

        [Fact]
        public void OverchargeCostNeedsThatManyMaximumEnergyCells()
        {
            // Card reads no manager, so it can be built before Start.
            PlayableCard card = Battle.Card(overchargeCost: 3);
            Battle.Start(maxEnergy: 2);
            Assert.False(card.CanPlay());
            Battle.Start(maxEnergy: 3);
            Assert.True(card.CanPlay());
        }

        [Fact]
        public void PlayingAnOverchargeCardTakesItsCellsAway()
        {
            Battle.Start(maxEnergy: 3);
            PlayableCard card = Battle.Card(overchargeCost: 2);
            CustomCoroutine.Instance.StartCoroutine(new PlayerHand().SelectSlotForCard(card));
            Assert.Same(card, BoardManager.Instance.playerSlots[0].Card);
            // 3 cells less a cost of 2 leaves 1, and the current energy is expected to drop with
            // it from 3 to 1.
            Assert.Equal((1, 1), (ResourcesManager.Instance.PlayerMaxEnergy, ResourcesManager.Instance.PlayerEnergy));

            // A card with no overcharge cost must leave the maximum at 1.
            CustomCoroutine.Instance.StartCoroutine(new PlayerHand().SelectSlotForCard(Battle.Card()));
            Assert.Equal(1, ResourcesManager.Instance.PlayerMaxEnergy);
        }

        private static string Click(PlayableCard card)
        {
            // Output is redirected and restored in finally, so a throwing handler still leaves the
            // console as it was.
            TextWriter console = Console.Out;
            StringWriter shown = new StringWriter();
            Console.SetOut(shown);
            try { HintsHandler.OnNonplayableCardClicked(card); }
            finally { Console.SetOut(console); }
            return shown.ToString();
        }

        [Fact]
        public void ClickingAnUnplayableCardShowsWhy()
        {
            Battle.Start(maxEnergy: 3);
            string shown = Click(Battle.Card(prismCost: 2));
            Assert.Contains("[TextBox] You dont have enough Gems on the Board", shown);
            Assert.Contains("[TextDisplayer] You dont have enough Gems on the Board...", shown);
            Assert.Contains("[TextBox] You dont have enough Maximum Energy Cells", Click(Battle.Card(overchargeCost: 5)));

            Battle.AddGem();
            // With one gem placed and three cells of maximum energy, both costs of this card are
            // met, so no message of either kind is expected.
            Assert.DoesNotContain("[Text", Click(Battle.Card(prismCost: 1, overchargeCost: 3)));

            // With no board manager, the TextBox message is expected to be missing while a
            // TextDisplayer message still shows.
            BoardManager.Instance = null;
            shown = Click(Battle.Card(overchargeCost: 5));
            Assert.Contains("[TextDisplayer] You dont have enough Gems on the Maximum Energy Cells...", shown);
            Assert.DoesNotContain("[TextBox]", shown);
        }
    }
}
