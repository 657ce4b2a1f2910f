/*
 * Covers the manager binding that ties subscriptions to a manager's lifetime, and the reactive
 * helpers: anchored events, the views of a SubjectProperty, and a dictionary holding several
 * values per key. Subscriptions are made before or after publishing. That order shows which values
 * a late subscriber still receives.
 */
using System.Collections.Generic;
using PrimeFramework.DI;
using PrimeFramework.Event;
using PrimeFramework.Utilities;
using UniRx;
using UnityEngine;
using Xunit;

namespace PrimeFramework.Tests
{
    public class EventTests
    {
        private class Probe : BaseManager
        {
        }

        [Fact]
        public void GetManagerBindsOneInstanceWhoseDisposablesEndWithIt()
        {
            Engine.Start();
            var user = new GameObject("user").AddComponent<Renderer>();
            // GetManager creates the Probe manager on a GameObject named after its type, and a
            // second call returns the same one.
            var probe = user.GetManager<Probe>();
            var subject = new Subject<int>();
            int seen = 0;
            subject.Subscribe(_ => seen++).AddTo(probe);
            probe.CompositeDisposable.Add(subject.Subscribe(_ => seen++));

            Assert.Same(probe, user.GetManager<Probe>());
            Assert.Equal("Probe", probe.gameObject.name);
            subject.OnNext(1);
            Object.Destroy(probe.gameObject);
            EngineHost.Step();
            subject.OnNext(2);

            // Value 1 reached both subscriptions. After the manager is destroyed, value 2 reaches
            // neither, so the count stays at 2.
            Assert.Equal(2, seen);
            // Binding again after the destroy creates a new manager.
            Assert.NotSame(probe, Container.BindToManager<Probe>());
        }

        [Fact]
        public void AnchorsAreKeptForLaterSubscribersOnlyWhenAsked()
        {
            var anchorEvent = new AnchorEvent<string, int>("key");
            var seen = new List<(string, int)>();
            // Published without keeping, 1 is lost because nobody has subscribed yet.
            anchorEvent.Publish(1, false);
            anchorEvent.ReceiveAsObservable.Subscribe(anchor => seen.Add((anchor.Key, anchor.Argument)));
            anchorEvent.Publish(2, true);
            anchorEvent.ReceiveAsObservable.Subscribe(anchor => seen.Add((anchor.Key, anchor.Argument)));

            // Value 2 was kept, so the subscriber that came after it still receives ("key", 2).
            Assert.Equal(new[] { ("key", 2), ("key", 2) }, seen);

            var result = new AnchorEventResult<string, string, int>("length", text => text.Length);
            // Publish returns the function's result for its argument, the length of "abc", which
            // is 3.
            Assert.Equal(3, result.Publish("abc", false));
        }

        [Fact]
        public void SubjectPropertyViewsDifferInHowLongAndFromWhenTheyEmit()
        {
            var property = new SubjectProperty<int>();
            var all = new List<int>();
            var once = new List<int>();
            property.AsObservable.Subscribe(all.Add);
            property.TakeOnceAsObservable.Subscribe(once.Add);
            property.Observer().OnNext(1);
            property.Observer().OnNext(2);
            var hot = new List<int>();
            property.ToHotAsObservable.Subscribe(hot.Add);
            property.Observer().OnNext(3);

            Assert.Equal(new[] { 1, 2, 3 }, all);
            Assert.Equal(new[] { 1 }, once);
            // TakeOnce stops after the first value. The hot view, subscribed after 2, starts with
            // that latest value and then follows.
            Assert.Equal(new[] { 2, 3 }, hot);
        }

        [Fact]
        public void MultiDictionaryDropsAKeyWhoseListEmpties()
        {
            var dictionary = new MultiDictionary<string, int>();
            dictionary.Add("a", 1);
            dictionary.Add("a", 2);
            dictionary.Add("b", 3);

            Assert.Equal("a", dictionary.FirstUsedKey(2));
            Assert.Equal(new[] { 1, 2, 3 }, dictionary.ValueSelectMany());
            Assert.True(dictionary.Remove("a", 1));
            Assert.False(dictionary.Remove("a", 1));
            // With 1 removed, the reactive view shows the remaining 2 for "a".
            Assert.Equal(2, dictionary.ReadOnlyReactiveDictionary["a"]);
            Assert.True(dictionary.Remove("a", 2));

            // Removing the last value drops the key from both the dictionary and its reactive
            // view, leaving only "b".
            Assert.False(dictionary.ContainsKey("a"));
            Assert.False(dictionary.ReadOnlyReactiveDictionary.ContainsKey("a"));
            Assert.Equal(1, dictionary.Count);
        }
    }
}
