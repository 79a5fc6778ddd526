namespace GoogleMobileAds.Api
{
    // Represent a user's gender.
    public enum Gender
    {
        // Unknown user's gender.
        Unknown,
        
        // Male gender.
        Male,
        
        // Female gender.
        Female,
    }
}
