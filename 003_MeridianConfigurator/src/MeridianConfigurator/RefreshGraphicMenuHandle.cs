/*
 * Callback type that hands handlers the GraphicMenuEx instance to refresh.
 */
namespace MeridianConfigurator {
	public delegate void RefreshGraphicMenuHandle(GraphicMenuEx priceListEx);
}
