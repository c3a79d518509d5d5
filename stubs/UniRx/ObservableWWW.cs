// Stand-in for UniRx (the Reactive Extensions for Unity): ObservableWWW.Get downloads a text, handed on
// to the served System.Reactive package; System.Reactive's own
// Subscribe(onNext, onError) covers the game's call.
using System;
using System.Net.Http;
using System.Reactive.Linq;

namespace UniRx
{
    public static class ObservableWWW
    {
        private static readonly HttpClient client = new HttpClient();

        public static IObservable<string> Get(string url)
        {
            return Observable.FromAsync(() => client.GetStringAsync(url));
        }
    }
}
