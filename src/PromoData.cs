/*
 * Keeps one bool per Promo member in a dictionary stored under KEY_LIST_PROMO, loaded with false
 * as the default for each name and written back whole by saveData.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Promo data.
/// </summary>
public class PromoData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_PromoData";
	public const string KEY_LIST_PROMO = "KeyPromoList"+endPrefix;
	
	public Dictionary<string,bool> promoList;

	public enum Promo{
		P2AZEF,
		P44444,
		P81333,
		P7dddd,
	}
	
	protected override void loadData()
	{
		loadDictionaryEnum(KEY_LIST_PROMO,  out promoList, false, Enum.GetNames(typeof(Promo)));
	}
	
	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_PROMO, promoList);
	}
	
	public bool getPromoData(Promo promo){
		
		return getData(promoList,promo.ToString());
	}
	
	/// <summary>
	/// The flag is keyed by the member's name, so renaming a Promo member changes its key.
	/// </summary>
	public void setPromoData(Promo promo, bool used, bool saveDatabaseNow){
		setData(ref promoList, promo.ToString(), used, saveDatabaseNow);
	}
}
