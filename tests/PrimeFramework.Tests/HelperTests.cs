/*
 * Pins down the behaviour of the small utility helpers: the completion commander, the frame-driven
 * timer and stopwatch, and the parsing and casting extensions. It also covers the number and list
 * helpers, colour parsing, the GameObject and scene helpers, sliced sprite lookup and the
 * caller-naming debug log. Cases that depend on frames advance time with explicit steps. That way
 * each expected value can be traced from the step sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PrimeFramework.Utilities;
using PrimeFramework.Utilities.Debugging;
using PrimeFramework.Utilities.Extends;
using PrimeFramework.Utilities.Randomize;
using PrimeFramework.Utilities.StopWatch;
using PrimeFramework.Utilities.Texture;
using UniRx;
using UnityEngine;
using Xunit;
using SceneFiles = PrimeFramework.Utilities.Scene.SceneUtility;

namespace PrimeFramework.Tests
{
    public class HelperTests
    {
        [Fact]
        public void CommanderGivesOneValueToEarlyAndLateSubscribers()
        {
            var commander = new Commander();
            var seen = new List<string>();
            commander.Subscribe(_ => seen.Add("early"));
            ReadOnlyReactiveProperty<bool> isCompleted = commander.IsCompleted;
            Assert.False(isCompleted.Value);

            commander.Done();
            // A second Done adds nothing, so "early" appears only once.
            commander.Done();
            commander.Subscribe(_ => seen.Add("late"));

            // The late subscriber still receives the value right away, since the commander is
            // already done.
            Assert.Equal(new[] { "early", "late" }, seen);
            Assert.True(isCompleted.Value);
        }

        [Fact]
        public void TimerAndStopWatchFollowTheFrames()
        {
            int fired = 0;
            var timer = new Timer { LimitTime = 0.09f, FireDelegate = () => fired++ };
            var stopWatch = new TimeScaleStopWatch();
            stopWatch.Start();
            var completedAt = new List<bool>();
            for (int i = 0; i < 3; i++)
            {
                EngineHost.Step(0.05f);
                completedAt.Add(timer.Update());
            }

            // Steps of 0.05 s reach 0.05, 0.10 and 0.15. The timer completes and fires once it
            // passes 0.09, and the third update reports false again.
            Assert.Equal(new[] { false, true, false }, completedAt);
            Assert.Equal(1, fired);
            Assert.Equal(0.15f, stopWatch.Stop(), 4);
            EngineHost.Step(0.05f);
            // Stop keeps returning the 0.15 s measured when it was first stopped; later frames add
            // nothing.
            Assert.Equal(0.15f, stopWatch.Stop(), 4);
        }

        [Fact]
        public void ObjectExtendsParseAndCast()
        {
            Assert.Equal(Direction.HorizontalDirectionEnum.Left, "left".ToEnum<Direction.HorizontalDirectionEnum>());
            Assert.True(((object)"").IsNullOrEmpty());
            Assert.False(((object)0).IsNullOrEmpty());
            // The thousands separator is accepted, so "1,234" parses to 1234.
            Assert.Equal((true, 1234), ("1,234".ToInt().IsSuccess, "1,234".ToInt().Result));
            // A negative float string reports failure.
            Assert.False("-1".ToFloat().IsSuccess);
            Assert.Equal(2.5m, "2.5".ToDecimal().Result);
            Assert.True(" TRUE ".ToBool().Result);
            Assert.True("yes".ToBoolOriginalList(new List<string> { "yes" }));
            Assert.Null(5.ToCast<string>().Result);
            Assert.True("abc".ToConditionalCast<string>(text => text.Length == 3));
            Assert.False(5.ToConditionalCast<string>(text => true));
            // IsRange includes its upper bound.
            Assert.True(5.IsRange(1, 5));
            // 0.5 and 0.502 differ by more than the tolerance.
            Assert.False(0.5f.EqualsTolerance(0.502f));
            var merged = new Dictionary<string, int> { ["a"] = 1 };
            merged.Merge<string, int, Dictionary<string, int>>(new Dictionary<string, int> { ["b"] = 2 });
            // Merge adds the other dictionary's pair. ToStringKeyValue joins the pairs with "="
            // and "," inside braces.
            Assert.Equal("{a=1,b=2}", merged.ToStringKeyValue());
        }

        [Fact]
        public void NumberAndListHelpers()
        {
            Assert.Equal(15, MathUtility.MultipleFloor(17, 5));
            Assert.Equal((15d, 20d), (MathUtility.MultipleRound(17, 5), MathUtility.MultipleRound(18, 5)));
            // Splitting 10 three ways gives 3, 3 and 4; the remainder of 1 goes to the last share.
            Assert.Equal(new[] { 3, 3, 4 }, MathUtility.EqualityShare(3, 10));
            Assert.Equal(4, MathUtility.EqualityShareAt(3, 10, 2));
            Assert.Equal((1, 5, 1), (0.Digit(), 12345.Digit(), 9.Digit()));
            // The sign is not counted as a digit.
            Assert.Equal((5, 9), ((-12345).Digit(), 999999999.Digit()));
            // Mask 0b101 has bits 0 and 2 set, so it contains layer 2 but not layer 1.
            Assert.True(new LayerMask { value = 0b101 }.Contains(2));
            Assert.False(new LayerMask { value = 0b101 }.Contains(1));
            // Pins the hash of (0, 0) to a fixed value, and checks that changing the second
            // argument changes the result.
            Assert.Equal(148298089, XxHash.GetHash(0, 0));
            Assert.NotEqual(XxHash.GetHash(1, 0), XxHash.GetHash(1, 1));

            var list = new List<string> { "a", "b", "c" };
            list.MoveTail("a");
            list.MoveHead("c");
            list.AddHead("z");
            // [a,b,c] becomes [b,c,a] after MoveTail, [c,b,a] after MoveHead and [z,c,b,a] after
            // AddHead.
            Assert.Equal(new[] { "z", "c", "b", "a" }, list);
            Assert.Equal(("z", "a"), (list.DeleteHead(), list.DeleteTail()));
            Assert.Equal(("c", "b"), (list.Peek(), list.Tail()));
        }

        [Fact]
        public void TimesCountsFromOneAndTimesAsyncWaitsForEachObservable()
        {
            var counts = new List<int>();
            3.Times(counts.Add);
            Assert.Equal(new[] { 1, 2, 3 }, counts);

            var frames = new List<int>();
            3.TimesAsync(i => Observable.NextFrame().Select(_ =>
            {
                frames.Add(i);
                return i;
            }));
            EngineHost.Step();
            // TimesAsync subscribes to the next observable only after the previous one finishes.
            // So one frame yields only the first call, and two more frames yield the rest.
            Assert.Equal(new[] { 1 }, frames);
            Engine.Steps(2);
            Assert.Equal(new[] { 1, 2, 3 }, frames);
        }

        [Fact]
        public void ColorFromHexWithOrWithoutHash()
        {
            Color red = new Color().Rgb("FF0000");
            Color half = new Color().Rgb("#00FF0080");
            Assert.Equal((1f, 0f, 1f), (red.r, red.g, red.a));
            // Six digits leave alpha at 1. With eight digits the last pair is the alpha, here
            // 128/255.
            Assert.Equal((1f, 128 / 255f), (half.g, half.a));
            Assert.Equal(0.5f, red.ChangeA(0.5f).a);
        }

        [Fact]
        public void GameObjectExtensionsBuildAndLoad()
        {
            var parent = new GameObject("parent(Clone)(Clone)");
            parent.transform.position = new Vector3(5, 0, 0);
            GameObject child = parent.CreateChild("child", new Vector3(1, 0, 0));

            Assert.Same(parent.transform, child.transform.parent);
            // The offset is local, so the child's world x is 5 + 1 = 6.
            Assert.Equal(6f, child.transform.position.x);
            Assert.Equal(Quaternion.identity, child.transform.localRotation);
            // A second call returns the existing component instead of adding another.
            Assert.Same(parent.AddDisallowMultipleComponent<Renderer>(), parent.AddDisallowMultipleComponent<Renderer>());
            // Every "(Clone)" suffix is removed, not just one.
            Assert.Equal("parent", parent.RemoveCloneName());
            Assert.Throws<ArgumentNullException>(() => parent.ResourceLoad<Camera>("Missing"));
        }

        [Fact]
        public void SceneHelpers()
        {
            // The alias separates this path-based SceneUtility from the loading one used below.
            Assert.True(SceneFiles.IsScenePath("Assets/Scenes/Title.unity"));
            Assert.Equal("Title", SceneFiles.FileName("Assets/Scenes/Title.unity"));

            // SingularLoadScene returns false once the scene has been loaded a frame earlier.
            Assert.True(SceneUtility.SingularLoadScene("Stage"));
            EngineHost.Step();
            Assert.False(SceneUtility.SingularLoadScene("Stage"));
        }

        [Fact]
        public void MultipleSpriterPicksFromASlicedSheet()
        {
            var first = new Sprite { name = "first" };
            var second = new Sprite { name = "second" };
            EngineHost.AddResource("Sprites/Sheet", first);
            EngineHost.AddResource("Sprites/Sheet", second);
            var spriter = new MultipleSpriter();

            Sprite[] sprites = spriter.GetSprite("Sprites/Sheet");

            // Both sprites added under one path come back in the order they were added.
            Assert.Equal(new[] { first, second }, sprites);
            Assert.Same(second, spriter.EqualSprite(sprites, "second"));
            Assert.Same(first, spriter.AtIndex(sprites, 0));
            Assert.Contains(spriter.RandomSprite(sprites), sprites);
            // An empty array gives null, and an unknown path gives an empty array.
            Assert.Null(spriter.RandomSprite(new Sprite[0]));
            Assert.Empty(spriter.GetSprite("Sprites/None"));
        }

        [Fact]
        public void DebugRuntimeNamesTheCallerOfItsFrame()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            DebugRuntime.Log("hello");
            // The console is restored before asserting, so a failed assert cannot leave output
            // redirected.
            Console.SetOut(console);

            Assert.StartsWith("hello", output.ToString());
            Assert.Contains($"Caller : {typeof(HelperTests)}/{nameof(DebugRuntimeNamesTheCallerOfItsFrame)}", output.ToString());
            Assert.Contains("FileName : HelperTests.cs", output.ToString());
        }
    }
}
