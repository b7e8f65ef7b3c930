// Stand-in for the game Inscryption's own classes (DiskCardGame, GBC): only the members that RallaLix, its example and its tests call.
// The game's own rules are not modelled; what shows is what the mod's patches decide.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace DiskCardGame
{
    public enum Trait { Gem }
    public enum GemType { Green, Orange, Blue }
    public enum Ability { GreenMana, OrangeMana, BlueMana, GainGemGreen, GainGemOrange, GainGemBlue }
    public enum Emotion { Neutral }

    public class DialogueEvent
    {
        public enum Speaker { Single }
    }

    // The scene sets Instance; it is null where that manager is absent.
    public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        public static T Instance { get; set; }
    }

    public class CustomCoroutine : Singleton<CustomCoroutine> { }

    public class CardInfo : ScriptableObject
    {
        public List<GemType> GemsCost = new List<GemType>();
        public List<Trait> traits = new List<Trait>();
        public List<Ability> abilities = new List<Ability>();
    }

    public class PlayableCard : MonoBehaviour
    {
        public CardInfo Info { get; set; }
        public bool HasTrait(Trait trait) => Info.traits.Contains(trait);
        public bool HasAbility(Ability ability) => Info.abilities.Contains(ability);

        /// <summary>
        /// Always true here; the game's CanPlay checks the card's costs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanPlay() => true;
    }

    public class CardSlot : MonoBehaviour
    {
        public PlayableCard Card { get; set; }
    }

    public class BoardManager : Singleton<BoardManager>
    {
        public List<CardSlot> playerSlots = new List<CardSlot>();
        public List<CardSlot> PlayerSlotsCopy => new List<CardSlot>(playerSlots);
    }

    public class ResourcesManager : Singleton<ResourcesManager>
    {
        public int PlayerEnergy { get; set; }
        public int PlayerMaxEnergy { get; set; }
    }

    public class PlayerHand : MonoBehaviour
    {
        // Plays the card into the first empty player slot.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator SelectSlotForCard(PlayableCard card)
        {
            // The game waits for the player to pick a slot; this stub picks one without input.
            yield return PlayCardOnSlot(card, BoardManager.Instance.PlayerSlotsCopy.First(slot => slot.Card == null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator PlayCardOnSlot(PlayableCard card, CardSlot slot)
        {
            slot.Card = card;
            yield break;
        }
    }

    public static class HintsHandler
    {
        /// <summary>
        /// Empty here; the game's handler shows a hint on why the card can't be played.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OnNonplayableCardClicked(PlayableCard card) { }
    }

    public class TextDisplayer : Singleton<TextDisplayer>
    {
        public enum LetterAnimation { None }

        public IEnumerator ShowUntilInput(string message, float effectFOVOffset, float effectEyelidIntensity, Emotion emotion, LetterAnimation letterAnimation, DialogueEvent.Speaker speaker, string[] variableStrings, bool obeyTimescale)
        {
            // Prints and ends at once; the game shows the text until the player gives input.
            Console.WriteLine($"[TextDisplayer] {message}");
            yield break;
        }
    }
}

namespace GBC
{
    public class TextBox : DiskCardGame.Singleton<TextBox>
    {
        public enum Style { Thinking }
        public enum ScreenPosition { OffRight }

        public IEnumerator ShowUntilInput(string message, Style style, Sprite speakerImage, ScreenPosition screenPosition, float additionalPause, bool clearAfter, bool hideAfter, string[] variableStrings, bool obeyTimescale, DiskCardGame.Emotion emotion)
        {
            Console.WriteLine($"[TextBox] {message}");
            yield break;
        }
    }
}
