/*
 * Callback type that hands handlers the PriceListEx instance to refresh.
 */
namespace MeridianConfigurator {
	public delegate void RefreshPriceListHandle(PriceListEx priceListEx);
}
