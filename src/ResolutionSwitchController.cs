using UnityEngine;

namespace GameData
{
    public class ResolutionSwitchController
    {
        /// <summary>
        /// Loads the texture at the path from the game's resources.
        /// </summary>
        public static Texture2D LoadTexture(string path)
        {
            return Resources.Load<Texture2D>(path);
        }
    }
}
