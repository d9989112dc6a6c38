// A stand-in for the Nice Vibrations haptics plug-in: there is no device here, so a haptic is one line
// naming its type.
using System;

namespace MoreMountains.NiceVibrations {

	public enum HapticTypes {
		Selection,
		Success
	}

	public static class MMVibrationManager {

		public static void Haptic (HapticTypes type) {

			Console.WriteLine ("[Haptic] " + type);
		}
	}
}
