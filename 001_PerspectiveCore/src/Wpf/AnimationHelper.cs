/*
 * Finds the clock controller for a media element's playback by walking up from its clock to the
 * first ancestor that has one.
 */
namespace Perspective.Core.Wpf {
	using System.Windows.Controls;
	using System.Windows.Media.Animation;
	public static class AnimationHelper {
		public static ClockController GetController(MediaElement player) {
			ClockController result = null;
			Clock curClock = player.Clock;
			// Without a clock or a controllable root, the result stays null.
			if (curClock != null && curClock.HasControllableRoot) {
				for (; curClock != null; curClock = curClock.Parent) {
					if (curClock.Controller == null) continue;
					result = curClock.Controller;
					break;
				}
			}
			return result;
		}
	}
}
