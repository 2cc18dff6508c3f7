/*
 * Reads the WPF rendering tier once, when the class is first used, and exposes it read-only.
 */
namespace Perspective.Core
{
    public class RenderingHelper
    {
        private static int _renderingTier;

        public static int RenderingTier
        {
            get
            {
                return _renderingTier;
            }
        }

        static RenderingHelper()
        {
            // Tier stores the level in its high word, so 0x00020000 shifted right by 16 gives 2.
            _renderingTier = System.Windows.Media.RenderCapability.Tier >> 16;
        }
    }
}
