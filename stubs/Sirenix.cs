// Small replacement for the Odin serializer's Unity helpers: the one member RallaLix calls.
namespace Sirenix.Serialization.Utilities
{
    public static class UnityExtensions
    {
        /// <summary>
        /// Only a null reference counts here; Sirenix also counts a destroyed Unity object as null.
        /// </summary>
        public static bool SafeIsUnityNull(this UnityEngine.Object obj) => obj == null;
    }
}
