using UnityEngine;

public class ads: MonoBehaviour {
	public float count;
	public float tick;
	// Use this for initialization
	void Start(){
		// Ads are cached at start so that ShowAd has something ready when the first interval runs
		// out.
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
	}
	// Update is called once per frame
	void Update () {
		// The counter resets to zero, so with tick at 30 an ad shows about every 30 seconds of
		// play.
		count+=Time.deltaTime;
		if (count >= tick) {
			count = 0;
			AdBuddizBinding.ShowAd ();
			}
	}

}
