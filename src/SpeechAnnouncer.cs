/*
 * One synthesizer, built once by the static constructor and sent to the default audio device, is
 * shared by every call to queue asynchronous speech, cancel it, pick voice and rate, or dispose
 * it.
 */
namespace RadioControl
{
	internal static class SpeechAnnouncer
	{
		private static System.Speech.Synthesis.SpeechSynthesizer synthesizer;

		static SpeechAnnouncer()
		{
			synthesizer = new System.Speech.Synthesis.SpeechSynthesizer();
			synthesizer.SetOutputToDefaultAudioDevice();
		}

		public static void CancelSpeech()
		{
			synthesizer.SpeakAsyncCancelAll();
		}

		public static void Speak( string text )
		{
			// Returns at once and queues the text behind any speech still playing, which
			// CancelSpeech clears.
			synthesizer.SpeakAsync(text);
		}

		public static void SetVoice( string voiceName )
		{
			synthesizer.SelectVoice(voiceName);
		}

		public static void SetRate( int rate )
		{
			synthesizer.Rate = rate;
		}

		public static void Shutdown()
		{
			synthesizer.Dispose();
		}
	}
}
