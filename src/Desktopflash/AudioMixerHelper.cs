using System;
using System.Runtime.InteropServices;

namespace Desktopflash
{
	/// <summary>
	/// The wave-out volume, both channels in one value (left in the low word, right in the high
	/// word), so a value read can be set back as it was.
	/// </summary>
	public class AudioMixerHelper
	{
		[DllImport("winmm.dll")]
		static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);

		[DllImport("winmm.dll")]
		static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);

		public static int GetVolume()
		{
			uint volume;
			waveOutGetVolume(IntPtr.Zero, out volume);
			return (int)volume;
		}

		public static void SetVolume(int volume)
		{
			waveOutSetVolume(IntPtr.Zero, (uint)volume);
		}
	}
}
