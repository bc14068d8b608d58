namespace MeridianConfigurator
{
    /// <summary>
    /// When a category discount applies: always, between two times of each day, or between two
    /// moments of the week. Stored by name in the discount element's Period attribute.
    /// </summary>
    public enum DiscountsPeriod
    {
        None,
        Daily,
        Weekly
    }
}
