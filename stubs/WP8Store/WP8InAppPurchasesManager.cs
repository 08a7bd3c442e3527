// Stand-in for the Windows Phone store's billing, which can't be had here: nothing is bought, and the product
// list stays empty unless a test's own call fills it.
using System.Collections.Generic;

public class WP8InAppPurchasesManager {
	public static readonly WP8InAppPurchasesManager Instance = new WP8InAppPurchasesManager();
	public List<WP8ProductTemplate> Products = new List<WP8ProductTemplate>();
}
