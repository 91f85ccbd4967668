namespace SubscriptionModel
{
    /// <summary>
    /// The handler the event broker calls for a subscription.
    /// </summary>
    public delegate void EventCallback(object sender, System.EventArgs e);

    internal static class Strings
    {
        public const string ErrMissingThreadOption = "The subscription has no known thread option.";
    }
}
