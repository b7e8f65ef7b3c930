// Small working replacement for the Inscryption API mod (cyantist.inscryption.api): the members RallaLix calls.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DiskCardGame;

namespace InscryptionAPI.Card
{
    public static class CardExtensions
    {
        private static readonly ConditionalWeakTable<CardInfo, Dictionary<string, object>> extendedProperties = new ConditionalWeakTable<CardInfo, Dictionary<string, object>>();

        public static CardInfo SetExtendedProperty(this CardInfo info, string propertyName, object value)
        {
            extendedProperties.GetOrCreateValue(info)[propertyName] = value;
            return info;
        }

        // The value stored under that name as an int; null where there is none or it is no integer.
        public static int? GetExtendedPropertyAsInt(this CardInfo info, string propertyName)
        {
            return extendedProperties.TryGetValue(info, out var properties) && properties.TryGetValue(propertyName, out object value)
                && int.TryParse(value?.ToString(), out int result) ? result : null;
        }
    }

    public static class CardManager
    {
        private static readonly List<CardInfo> cards = new List<CardInfo>();
        public static List<CardInfo> AllCardsCopy => new List<CardInfo>(cards);
        public static void Add(CardInfo info) => cards.Add(info);
    }
}

namespace InscryptionAPI.Helpers
{
    public static class ResourcesManagerHelpers
    {
        // Lowers the maximum energy by the amount, not under 0, and the energy to at most the new maximum.
        public static IEnumerator RemoveMaxEnergy(this ResourcesManager manager, int amount)
        {
            manager.PlayerMaxEnergy = System.Math.Max(0, manager.PlayerMaxEnergy - amount);
            manager.PlayerEnergy = System.Math.Min(manager.PlayerEnergy, manager.PlayerMaxEnergy);
            yield break;
        }
    }
}
