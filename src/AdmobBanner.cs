/*
 * Passes the inspector-set ad unit ID, test device code and refresh interval to AdBannerObserver
 * once, on Start.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobBanner : MonoBehaviour
{
	public string publisherId = "YOUR_ADMOB_AD_UNIT_ID";

	public float refreshRate = 30f;

	public string testDevice = "test_device_code_here";

	public virtual void Start()
	{
		AdBannerObserver.Initialize(publisherId, testDevice, refreshRate);
	}
}
