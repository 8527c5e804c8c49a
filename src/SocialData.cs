/*
 * Records one bool per SocialItems name, including NONE, in a dictionary loaded under
 * KEY_LIST_SOCIAL_ITEMS with false as the default and written back whole by saveData. The getter
 * and setter both reach it through the item's name, so they use the same key.
 */
using System;
using System.Collections.Generic;

public class SocialData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_SocialData";
	public const string KEY_LIST_SOCIAL_ITEMS = "KeySocialItems"+endPrefix;
	
	public Dictionary<string,bool> socialItemsList;
	
	public enum SocialItems{
		NONE,
		RATE,
		WEB_SITE,
		PRIVACY_POLICY,
		PROMO_GAME,
		FACEBOOK_PAGE,
		GOOGLE_PLUS_PAGE,
		TWITTER,
		TUMBLR,
		PINTEREST,
		MORE_GAMES,
	}

	protected override void loadData()
	{
		loadDictionaryEnum(KEY_LIST_SOCIAL_ITEMS,  out socialItemsList, false, Enum.GetNames(typeof(SocialItems)));
	}
	
	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_SOCIAL_ITEMS, socialItemsList);
	}
	
	public bool getSocialItemClicked(SocialItems si){
		
		return getData(socialItemsList, si.ToString());
	}

	public void setSocialItemClicked(SocialItems si, bool clicked, bool saveDatabaseNow){
		setData(ref socialItemsList, si.ToString(), clicked, saveDatabaseNow);
	}
}
