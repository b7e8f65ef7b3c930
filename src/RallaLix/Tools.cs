using DiskCardGame;
using InscryptionAPI.Card;
using System.Linq;
using System.Reflection;
using System.IO;
using Logger = UnityEngine.Logger;
using Object = UnityEngine.Object;
using UnityEngine;


namespace RallaLix
{
    public static class Tools
    {
        public static CardInfo GetCardInfo(this string self)
        {
            // Single throws if no card or more than one card has this name.
            return CardManager.AllCardsCopy.Single(info => info.name == self);
        }
        /// <summary>
        /// This loads in a texture from an embedded resource and returns the texture
        /// so it can immediately be examined.
        /// </summary>
        public static Texture2D LoadTex(string path)
        {
            // Null when the resource is not embedded.
            byte[] ba = ExtractEmbeddedResource(path);
            // The 2x2 size is a placeholder; LoadImage replaces it with the image's own size.
            Texture2D atlas = new Texture2D(2, 2);
            atlas.LoadImage(ba);
            // Point filtering keeps pixel art edges sharp when scaled.
            atlas.filterMode = FilterMode.Point;
            return atlas;
        }
        /// <summary>
        /// This loads in a sprite from an atlas, and returns the sprite. It uses LoadTex, followed by ConvertTexToSprite.
        /// </summary>
        public static Sprite LoadSprite(string path)
        {
            Texture2D texture = LoadTex(path);
            return ConvertTexToSprite(texture);
        }

        /// <summary>
        /// Dynamically generates a sprite from a texture using the bounds of the texture. Can be given a position, though it defaults to the center.
        /// </summary>
        public static Sprite ConvertTexToSprite(Texture2D tex, Vector2? pivot = null)
        {
            // This basically just means the pivot is the center of the sprite, though, for example, each of the ruler's eyebrows has a sprite, and each of the eyebrow sprites have a pivot of 0.2, 0.5.
            Vector2 pivotpoint = new Vector2(0.5f, 0.5f);
            // If there is somehow a pivot, the pivot defaults to the position.
            if (pivot != null)
            {
                pivotpoint = new Vector2(pivot.Value.x, pivot.Value.y);
            }
            tex.filterMode = FilterMode.Point;
            // this creates the sprite at the bounds of the texture, with the pivot, and 100 units of magnification
            Sprite sprite = Sprite.Create(tex, new UnityEngine.Rect(0, 0, tex.width, tex.height), pivotpoint, 100f);
            return sprite;
        }

        /// <summary>
        /// This generates the expression portrait from a texture, so that it displays large on Act2.
        /// </summary>
        public static Sprite GenerateAct2Portrait(Texture2D tex)
        {
            tex.filterMode = FilterMode.Point;
            // Always centred at 100 pixels per unit, matching ConvertTexToSprite's default.
            Sprite s = UnityEngine.Sprite.Create(tex, new UnityEngine.Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f), 100f);

            return s;
        }

        public static byte[] ExtractEmbeddedResource(string filePath)
        {
            // Manifest resource names use dots, e.g. "RallaLix/Artwork/Cards/Costs/3Prism.png"
            // becomes "RallaLix.Artwork.Cards.Costs.3Prism.png".
            filePath = filePath.Replace("/", ".");
            filePath = filePath.Replace("\\", ".");
            // The calling assembly is the one searched; LoadTex calls from this assembly, so its
            // embedded resources are used.
            Assembly resource = Assembly.GetCallingAssembly();
            using (Stream resFilestream = resource.GetManifestResourceStream($"{filePath}"))
            {
                if (resFilestream == null) return null;
                byte[] ba = new byte[resFilestream.Length];
                resFilestream.Read(ba, 0, ba.Length);
                return ba;
            }

        }
    }
}
