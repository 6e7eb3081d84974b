namespace CG.Client.Ship.Views
{
    /// <summary>
    /// Whether the diode's lights are on, and their colour mode
    /// </summary>
    public class DiodeLightsController
    {
        public bool IsActive;
        public float colorMode;
    }
}
