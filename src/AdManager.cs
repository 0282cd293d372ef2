/*
 * Enums for banner size, banner screen position and a three-state consent setting.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public enum BannerType
{
	Banner,
	SmartBanner
}

public enum BannerPosition
{
	TOP,
	BOTTOM
}

public enum GDPRConsent
{
	Unset,
	Accept,
	Deny
}
