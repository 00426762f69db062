using UnityEngine;
using Xunit;

// Tests that run frames share the engine stand-in's one player loop, so they run one at a time.
[CollectionDefinition("player loop", DisableParallelization = true)]
public class PlayerLoopCollection { }

[Collection("player loop")]
public class PlayerLoopTests
{
    [Fact]
    public void AutoDisposeDestroysItsObjectDelaySecondsAfterStart()
    {
        var effect = new GameObject("effect");
        var dispose = effect.AddComponent<AutoDispose>();
        dispose.delay = 0.5f;

        PlayerLoop.RunFrame(0.1f);
        float started = Time.time;
        Assert.True(PlayerLoop.RunUntil(() => effect == null, 20, 0.1f));

        Assert.InRange(Time.time - started, 0.45f, 0.65f);
        Assert.True(dispose == null);
    }
}
