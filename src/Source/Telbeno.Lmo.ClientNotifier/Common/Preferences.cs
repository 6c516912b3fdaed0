namespace Telbeno.Lmo.Common
{
    /// <summary>
    /// The user's preferences
    /// </summary>
    public class Preferences
    {
        /// <summary>
        /// Gets or sets the preferences in force
        /// </summary>
        public static Preferences Current { get; set; } = new Preferences();

        /// <summary>
        /// Gets or sets the jurisdiction that searches default to
        /// </summary>
        public Jurisdiction DefaultJurisdiction { get; set; } = new Jurisdiction();
    }
}
