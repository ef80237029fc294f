// Stand-in for the AdBuddiz ad service's binding: it keeps the publisher key, CacheAds readies an
// ad, and ShowAd prints what a phone would show. No ad network is reached.
using System;

public static class AdBuddizBinding {
	static string publisherKey;
	static bool cached;

	public static void SetAndroidPublisherKey (string key) {
		publisherKey = key;
	}

	public static void CacheAds () {
		cached = true;
	}

	public static void ShowAd () {
		Console.WriteLine(cached ? "Ad shown (publisher key " + publisherKey + ")" : "No ad ready: CacheAds was never called");
	}
}
