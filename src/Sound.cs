/*
 * Wraps an XACT audio engine, wave bank and sound bank held in static fields. Initialize must run
 * before the other methods, Update is called every frame, and Shutdown disposes the banks before
 * the engine.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Life
{
    public static class Sound
    {
        private static AudioEngine engine;
        private static WaveBank wavebank;
        private static SoundBank soundbank;

        /// <summary>
        /// Looks up a cue by name and starts it, then returns it so it can later be passed to Stop.
        /// </summary>
        public static Cue Play(string name)
        {
            Cue sound= soundbank.GetCue(name);
            sound.Play();
            return sound;
        }

        public static void Stop(Cue cue)
        {
            cue.Stop(AudioStopOptions.Immediate);
        }

        public static void Initialize()
        {
            engine = new AudioEngine("lifeSound.xgs");
            wavebank = new WaveBank(engine, "WaveBank.xwb");
            soundbank = new SoundBank(engine, "SoundBank.xsb");
        }

        public static void Update()
        {
            engine.Update();
        }

        public static void Shutdown()
        {
            soundbank.Dispose();
            wavebank.Dispose();
            engine.Dispose();
        }
    }
}
