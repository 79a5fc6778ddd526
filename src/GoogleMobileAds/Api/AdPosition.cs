namespace GoogleMobileAds.Api
{
    // Enum for where to display the banner ad.
    public enum AdPosition
    {
        // Positions the ad at the top center of the screen.
        Top,
        
        // Positions the ad at the bottom center of the screen.
        Bottom, 
        
        // Positions the ad at the top left of the screen.
        TopLeft,
        
        //Positions the ad at the top right of the screen.
        TopRight,
        
        // Positions the ad at the bottom left of the screen.
        BottomLeft,
        
        // Positions the ad at the bottom right of the screen.
        BottomRight,
        
        // Positions the ad in the center of the screen.
        Center
    }
}
