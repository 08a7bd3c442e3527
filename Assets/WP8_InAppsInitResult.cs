/*
 * Holds an in-app initialisation result, where status 0 means success. Products are read live from
 * the purchases manager singleton instead of being stored.
 */
using System.Collections.Generic;

public class WP8_InAppsInitResult : WP8_Result {


	public WP8_InAppsInitResult(int statusCode) : base(statusCode == 0) {
	}
	

	[System.Obsolete("This property is deprecated. Use 'Products' property instead")]
	public List<WP8ProductTemplate> products {get{return Products;}}

	public List<WP8ProductTemplate> Products {
		get {
			return WP8InAppPurchasesManager.Instance.Products;
		}
	}
}
