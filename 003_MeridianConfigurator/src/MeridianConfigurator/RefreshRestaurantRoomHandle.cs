/*
 * Callback type that hands handlers the RestaurantRoomEx instance to refresh.
 */
namespace MeridianConfigurator {
	public delegate void RefreshRestaurantRoomHandle(RestaurantRoomEx restaurantRoomEx);
}
