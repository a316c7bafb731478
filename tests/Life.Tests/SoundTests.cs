/*
 * Plays the oriental cue through Sound after Initialize and checks that it is playing, then
 * stopped after Stop. The assembly attribute stops tests from running in parallel.
 */
using Microsoft.Xna.Framework.Audio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Life.Tests
{
    public class SoundTests
    {
        [Fact]
        public void Oriental_plays_from_the_shipped_banks_until_stopped()
        {
            Sound.Initialize();

            Cue cue = Sound.Play("oriental");
            Assert.True(cue.IsPlaying);

            Sound.Stop(cue);
            Assert.False(cue.IsPlaying);
            Assert.True(cue.IsStopped);
        }
    }
}
