/*
 * Checks three MyDotween helpers against the frame-driven Engine clock: a CanvasGroup fade that
 * keeps running while Time.timeScale is zero, an endless yoyo whose callback fires at the end of
 * each leg until its tweener is killed, and a plain delayed callback. Each test calls Engine.Reset
 * first, so no tween left by an earlier test keeps running.
 */
using DG.Tweening;
using UnityEngine;
using Xunit;

public class MyDotweenTests
{
    [Fact]
    public void FadeRunsOnUnscaledTimeWhileGameIsStopped()
    {
        Engine.Reset();
        var group = new GameObject("fade").AddComponent<CanvasGroup>();
        Time.timeScale = 0;
        bool done = false;
        MyDotween.FloatOut(group, 0.5f, () => done = true);
        Engine.Run(0.25f);
        Assert.InRange(group.alpha, 0.1f, 0.99f);
        Assert.False(done);
        Engine.Run(0.3f);
        Assert.True(done);
        Assert.Equal(1f, group.alpha);
    }

    [Fact]
    public void EndlessYoyoCallsEachLegUntilKilled()
    {
        Engine.Reset();
        var group = new GameObject("pulse").AddComponent<CanvasGroup>();
        Tweener tweener = null;
        int legs = 0;
        // Each leg lasts 0.5 s. Alpha is 1 after the first leg and 0.5 after the second, and the
        // count goes on to 4 after another 60 frames.
        MyDotween.FloatCircle(ref tweener, group, 0.5f, () => legs++);
        Engine.Steps(30); // 30 frames of 1/60 s: one leg
        Assert.Equal(1, legs);
        Assert.Equal(1f, group.alpha);
        Engine.Steps(30);
        Assert.Equal(2, legs);
        Assert.Equal(0.5f, group.alpha);
        Engine.Steps(60);
        Assert.Equal(4, legs);
        tweener.Kill();
        // One more second would be two legs, but after Kill no callback comes.
        Engine.Run(1f);
        Assert.Equal(4, legs);
    }

    [Fact]
    public void TimerCallsBackAfterItsSeconds()
    {
        Engine.Reset();
        bool called = false;
        MyDotween.Timer(2f, () => called = true);
        Engine.Run(1.9f);
        Assert.False(called);
        Engine.Run(0.2f);
        Assert.True(called);
    }
}
