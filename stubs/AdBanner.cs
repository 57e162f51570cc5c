// Stand-in for the ad service's script on the ad object: it only remembers that the ad was hidden.
using UnityEngine;
public class AdBanner : MonoBehaviour
{
	public bool hidden;
	public virtual void HideAd()
	{
		hidden = true;
	}
}
