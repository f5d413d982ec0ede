/*
 * Speaks text through System.Speech and maps bill codes to sound file names using configured regex
 * patterns. SpeakAsync logs each call and then speaks synchronously with a new synthesizer, but
 * once more than 20 failures have been counted every call returns silently. GetSpeakFile parses
 * the pattern JSON once and reuses it.
 */
using System.Collections.Generic;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Common;

namespace System
{
    /// <summary>
    /// 语言播报
    /// </summary>
    public class SpeakProvider
    {
        static bool exceptionFlag = false;
        static int exceptionTimes = 0;

        public static void SpeakAsync(string value, bool isAsyncSpeak = false)
        {
            XTrace.WriteLine($"sapi报错：{exceptionFlag} {value}");
            // exceptionFlag is set on every failure, so in effect this tests exceptionTimes > 20,
            // and the 21st failure silences speech for the rest of the process.
            if (exceptionFlag && exceptionTimes > 20)
            {
                return;
            }
            try
            {
                SpeakText(value);
            }
            catch
            {

            }
        }

        private static Dictionary<string, string> otherPattern;
        public static string GetSpeakFile(string billCode)
        {
            if (GlobalCfg.Regex.IsNull() || GlobalCfg.Regex.OtherCompanyPattern.IsNull())
            {
                return string.Empty;
            }

            // The patterns are parsed only once, so later changes to OtherCompanyPattern are not
            // seen.
            if (otherPattern.IsNull())
            {
                otherPattern = JsonNetHelper.DeserializeObject<Dictionary<string, string>>(GlobalCfg.Regex.OtherCompanyPattern);
            }

            // The first key that matches, in dictionary enumeration order, wins, and its value is
            // lowercased, so "ABC" gives "abc.wav".
            foreach (var item in otherPattern)
            {
                var isMatch = Regex.IsMatch(billCode, item.Key);
                if (isMatch)
                {
                    return item.Value.ToLower() + ".wav";
                }
            }

            return string.Empty;
        }

        static void SpeakText(string value)
        {
            try
            {
                using (SpeechSynthesizer synthesizer = new SpeechSynthesizer())
                {
                    synthesizer.Volume = 100;
                    synthesizer.Rate = 2;
                    synthesizer.Speak(value);
                }
            }
            catch (Exception ex)
            {
                exceptionFlag = true;
                exceptionTimes++;
                XTrace.WriteException(ex);
            }
          
        }

    }//end class
}
