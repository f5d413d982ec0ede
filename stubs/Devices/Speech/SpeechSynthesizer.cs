// Stand-in for System.Speech.Synthesis.SpeechSynthesizer (the host's text-to-speech, absent from Mono), written from
// the scan forms' calls: it keeps Rate and Volume and takes the text to speak without sounding it.
using System;

namespace System.Speech.Synthesis
{
    public sealed class SpeechSynthesizer : IDisposable
    {
        private int rate;
        private int volume = 100;

        /// <summary>-10 … 10</summary>
        public int Rate
        {
            get { return rate; }
            set
            {
                if (value < -10 || value > 10) throw new ArgumentOutOfRangeException("value");
                rate = value;
            }
        }

        /// <summary>0 … 100</summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                if (value < 0 || value > 100) throw new ArgumentOutOfRangeException("value");
                volume = value;
            }
        }

        /// <summary>The last text handed over to be spoken.</summary>
        public string LastText { get; private set; }

        public void SpeakAsync(string textToSpeak)
        {
            if (textToSpeak == null) throw new ArgumentNullException("textToSpeak");
            LastText = textToSpeak;
        }

        public void Speak(string textToSpeak)
        {
            SpeakAsync(textToSpeak);
        }

        public void Dispose()
        {
        }
    }
}
